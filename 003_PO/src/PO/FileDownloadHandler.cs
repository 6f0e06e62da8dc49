using System;
using System.IO;
using UnityEngine.Networking;

namespace PO
{
    /// <summary>
    /// Writes a download straight into a file: a new file when newCreate, else the bytes go after what
    /// the file already holds (a resumed range request). LastStreamSize is the file's length so far, the
    /// offset to resume from. A write failure reports (path, error) and cancels the rest.
    /// </summary>
    public class FileDownloadHandler : DownloadHandlerScript
    {
        readonly string _path;
        readonly bool _flushEachWrite;
        readonly Action<string, string> _onError;
        FileStream _stream;

        public long LastStreamSize { get; private set; }

        public FileDownloadHandler(byte[] buffer, string path, bool flushEachWrite, bool newCreate, Action<string, string> onError)
            : base(buffer)
        {
            _path = path;
            _flushEachWrite = flushEachWrite;
            _onError = onError;
            try
            {
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                _stream = new FileStream(path, newCreate ? FileMode.Create : FileMode.Append, FileAccess.Write);
                LastStreamSize = _stream.Length;
            }
            catch (Exception e)
            {
                _fail(e);
            }
        }

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            if (_stream == null)
                return false;
            try
            {
                _stream.Write(data, 0, dataLength);
                if (_flushEachWrite)
                    _stream.Flush();
                LastStreamSize = _stream.Length;
                return true;
            }
            catch (Exception e)
            {
                _fail(e);
                return false;
            }
        }

        protected override void CompleteContent()
        {
            Cancel();
        }

        /// <summary>Closes the file; bytes written so far stay.</summary>
        public void Cancel()
        {
            if (_stream == null)
                return;
            _stream.Dispose();
            _stream = null;
        }

        void _fail(Exception e)
        {
            Cancel();
            if (_onError != null)
                _onError(_path, e.Message);
        }
    }
}
