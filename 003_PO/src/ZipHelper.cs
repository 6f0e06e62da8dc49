/*
 * Extracts a zip archive into a target folder on a worker thread and reports through caller
 * callbacks. UnZip stores the paths, wraps the callbacks in a FastZipEvents object and starts
 * _ZipExtract with it. _ZipExtract writes each file entry, updating the counters that ProgressRate
 * reads. Every callback runs on that worker thread, not on Unity's main thread.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using ICSharpCode.SharpZipLib.Core;
public class ZipHelper
{
    Thread          _unzipThread;
    string          _zipFileName;
    string          _targetFolder;
    long            _completeFileCount;
    long            _totalFileCount;
    /// <summary>
    /// Example: with 3 of 4 entries written this gives 0.75.
    /// </summary>
    float ProgressRate { get { return (float)_completeFileCount / (float)(_totalFileCount); } }
    Action<string>  _callbackUnZipDone;

    bool _aborted = false;
    public void UnZip(string zipFileName, string targetFolder, Action<float> callbackProgress, Action<string> callbackCompleteFile, Action<string> callbackUnZipDone, Action<string, string> callbackFailure)
    {
        _zipFileName        = zipFileName;
        _targetFolder       = targetFolder;

        FastZipEvents	fastZipEvents		= new FastZipEvents();
        // Fires from StreamUtils.Copy during one file, but the rate counts whole files, so it
        // stays the same until that file finishes.
        fastZipEvents.Progress = (o, argu) =>
        {
            if (callbackProgress != null)
                callbackProgress(ProgressRate);
        };
        fastZipEvents.CompletedFile = (o, argu) =>
        {
            if (callbackProgress != null)
                callbackProgress(ProgressRate);

            if (callbackCompleteFile != null)
                callbackCompleteFile(argu.Name);
        };
        // Invoked once for the first exception, which ends the whole extraction; the name is the
        // last entry that was started.
        fastZipEvents.FileFailure = (o, argu) =>
        {
            if (callbackFailure != null)
                callbackFailure(argu.Name, argu.Exception.Message);
        };
        _callbackUnZipDone = callbackUnZipDone;
        _unzipThread    = new Thread(_ZipExtract);
        _unzipThread.Start(fastZipEvents);
    }

    public bool IsThreadAlive()
    {
        if (_unzipThread == null)
            return false;
        return _unzipThread.IsAlive;
    }

    public void ApplicationQuit()
    {
        if (_unzipThread != null && _unzipThread.IsAlive)
        {
            _unzipThread.Abort();
            _aborted = true;
        }
    }

    /// <summary>
    /// Both paths are resolved to absolute form, and a trailing separator is added so that a base
    /// of "out" does not match "output". An entry such as "../x.txt" resolves outside and returns
    /// false. An empty base means the current directory, and the comparison is case-sensitive.
    /// </summary>
    private static bool _IsInsideFolder(string baseFolder, string path)
    {
        string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
        if (root.EndsWith(Path.DirectorySeparatorChar.ToString()) == false && root.EndsWith(Path.AltDirectorySeparatorChar.ToString()) == false)
            root += Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.Ordinal);
    }

    private void _ZipExtract(object extractEvent)
    {
        ZipFile zipFile = null;
        FastZipEvents evt = (FastZipEvents)extractEvent;

        string fileName = string.Empty;
        try
        {
            // CodePage is a static setting, so it also affects other archives opened later in the
            // process.
            ZipStrings.CodePage = 0; // 한글 인코딩 문제로 ZipFile 생성자 대신 아래 형태로 초기화해야 함.
            zipFile = new ZipFile(_zipFileName);
            // This total includes directory entries, which are skipped and never counted as
            // complete. With one directory and three files the rate peaks at 0.75.
            _totalFileCount = zipFile.Count;
            for (int i = 0; i < zipFile.Count; ++i)
            {
                ZipEntry entry = zipFile[i];

                if (entry.IsDirectory)
                    continue;
                string entryFileName = entry.Name;

                fileName = entry.Name;
                byte[] buffer = new byte[4096];     // 4K is optimum
                Stream zipStream = zipFile.GetInputStream(entry);
                string fullZipToPath = Path.Combine(_targetFolder, entryFileName);
                // The exception stops the whole extraction; files already written stay on disk.
                if (_IsInsideFolder(_targetFolder, fullZipToPath) == false)
                    throw new IOException("Zip entry is outside the target folder: " + entryFileName);
                string directoryName = Path.GetDirectoryName(fullZipToPath);
                if (directoryName.Length > 0 && Directory.Exists(directoryName) == false)
                    Directory.CreateDirectory(directoryName);

                try
                {
                    // A failure here is only logged, and the entry is still written by File.Create
                    // below.
                    File.WriteAllText(fullZipToPath, "");   // iOS 파일 권한 문제 해결을 위해 추가
                }
                catch (Exception e)
                {
                    PO.Logger.error("@@ File.WriteAllText, {0}", e.Message);
                }

                using (FileStream streamWriter = File.Create(fullZipToPath))
                {
                    StreamUtils.Copy(zipStream, streamWriter, buffer, evt.Progress, new TimeSpan(0, 0, 0, 0, 50), this, entryFileName);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
                buffer = null;
                zipStream.Flush();
                zipStream.Close();

                // The counter rises before CompletedFile fires, so that callback's progress
                // already includes this file.
                _completeFileCount++;
                if (evt != null && evt.CompletedFile != null)
                {
                    evt.CompletedFile(this, new ScanEventArgs(entryFileName));
                }
            }
        }
        catch (Exception e)
        {
            if (evt != null && evt.FileFailure != null)
            {
                evt.FileFailure(this, new ScanFailureEventArgs(fileName, e));
            }
        }
        finally
        {
            if (zipFile != null)
            {
                // Setting IsStreamOwner makes Close also close the underlying archive file.
                zipFile.IsStreamOwner = true;
                zipFile.Close();
                zipFile = null;
            }
        }

        // Runs after success and after a reported failure alike, passing only the archive's file
        // name, so "/data/pack.zip" gives "pack.zip". It is then cleared so it fires once per
        // UnZip.
        if (_callbackUnZipDone != null)
        {
            FileInfo fileInfo = new FileInfo(_zipFileName);
            _callbackUnZipDone(fileInfo.Name);
            _callbackUnZipDone = null;
        }
    }
}
