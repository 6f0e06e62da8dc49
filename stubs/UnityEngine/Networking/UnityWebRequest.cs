// Stands in for Unity's engine: UnityWebRequest and its handlers (real: HTTP over System.Net on a worker thread).
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Networking
{
	public class DownloadHandler : IDisposable
	{
		internal byte[] m_Data;
		public byte[] data { get { return m_Data; } }
		/// <summary>
		/// Always decodes as UTF-8, whereas Unity takes the charset from the response Content-Type.
		/// </summary>
		public string text { get { return m_Data == null ? null : Encoding.UTF8.GetString(m_Data); } }
		public bool isDone { get; internal set; }
		public void Dispose() { }
	}

	public sealed class DownloadHandlerBuffer : DownloadHandler
	{
	}

	// A handler that takes the body itself: ReceiveData gets the bytes, CompleteContent the end.
	public abstract class DownloadHandlerScript : DownloadHandler
	{
		protected DownloadHandlerScript() { }
		/// <summary>
		/// The buffer is ignored and ReceiveData gets the whole body in one call; Unity passes it
		/// in chunks, possibly in that buffer.
		/// </summary>
		protected DownloadHandlerScript(byte[] preallocatedBuffer) { }
		protected virtual bool ReceiveData(byte[] data, int dataLength) { return true; }
		protected virtual void CompleteContent() { }
		internal void Deliver(byte[] body)
		{
			if (body != null && body.Length > 0 && !ReceiveData(body, body.Length))
				return;
			CompleteContent();
		}
	}

	public class UploadHandler : IDisposable
	{
		internal byte[] m_Data;
		public byte[] data { get { return m_Data; } }
		public string contentType { get; set; }
		public void Dispose() { }
	}

	public sealed class UploadHandlerRaw : UploadHandler
	{
		public UploadHandlerRaw(byte[] data) { m_Data = data; }
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		public UnityWebRequest webRequest { get; internal set; }
	}

	public class UnityWebRequest : IDisposable
	{
		public const string kHttpVerbGET = "GET";
		public const string kHttpVerbPOST = "POST";
		public const string kHttpVerbPUT = "PUT";

		readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
		WebTransfer m_Transfer;
		UnityWebRequestAsyncOperation m_Op;

		public UnityWebRequest() { method = kHttpVerbGET; }
		public UnityWebRequest(string url) : this() { this.url = url; }
		public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
		public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
		{
			this.url = url;
			this.method = method;
			this.downloadHandler = downloadHandler;
			this.uploadHandler = uploadHandler;
		}

		public string url { get; set; }
		public string method { get; set; }
		public int timeout { get; set; }
		public DownloadHandler downloadHandler { get; set; }
		public UploadHandler uploadHandler { get; set; }

		public bool isDone { get { return m_Transfer != null && m_Transfer.done; } }
		public bool isNetworkError { get { return isDone && m_Transfer.networkError; } }
		public bool isHttpError { get { return isDone && !m_Transfer.networkError && m_Transfer.responseCode >= 400; } }
		public string error { get { return isDone ? m_Transfer.error : null; } }
		public long responseCode { get { return isDone ? m_Transfer.responseCode : -1; } }
		public float downloadProgress { get { return m_Transfer == null ? -1f : m_Transfer.downloadProgress; } }
		public ulong downloadedBytes { get { return m_Transfer == null ? 0 : m_Transfer.downloadedBytes; } }

		public void SetRequestHeader(string name, string value) { m_Headers[name] = value; }

		// The request runs on a worker thread; the returned operation completes on the frame loop.
		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			// A second send returns the first operation; Unity throws InvalidOperationException.
			if (m_Op != null) return m_Op;
			m_Op = new UnityWebRequestAsyncOperation { webRequest = this };
			m_Transfer = new WebTransfer { url = url, method = method, timeoutSeconds = timeout, body = uploadHandler != null ? uploadHandler.data : null };
			foreach (KeyValuePair<string, string> h in m_Headers) m_Transfer.requestHeaders[h.Key] = h.Value;
			if (uploadHandler != null && !string.IsNullOrEmpty(uploadHandler.contentType) && !m_Headers.ContainsKey("Content-Type"))
				m_Transfer.requestHeaders["Content-Type"] = uploadHandler.contentType;
			WebTransfer t = m_Transfer;
			UnityWebRequestAsyncOperation op = m_Op;
			t.onDone = () => EngineLoop.Post(() =>
			{
				if (downloadHandler is DownloadHandlerScript)
				{
					((DownloadHandlerScript)downloadHandler).Deliver(t.data);
					downloadHandler.isDone = true;
				}
				else if (downloadHandler != null)
				{
					downloadHandler.m_Data = t.data;
					downloadHandler.isDone = true;
				}
				op.Complete();
			});
			t.Start();
			return m_Op;
		}
		public UnityWebRequestAsyncOperation Send() { return SendWebRequest(); }
		public void Abort()
		{
			if (m_Transfer != null) m_Transfer.aborted = true;
		}
		public void Dispose() { Abort(); }

		public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
		public static UnityWebRequest Post(string uri, string postData)
		{
			byte[] body = string.IsNullOrEmpty(postData) ? null : Encoding.UTF8.GetBytes(Uri.EscapeDataString(postData));
			UnityWebRequest r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), body == null ? null : new UploadHandlerRaw(body));
			if (body != null) r.uploadHandler.contentType = "application/x-www-form-urlencoded";
			return r;
		}
		public static UnityWebRequest Post(string uri, WWWForm formData)
		{
			UnityWebRequest r = new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data));
			foreach (KeyValuePair<string, string> h in formData.headers) r.SetRequestHeader(h.Key, h.Value);
			return r;
		}
		public static UnityWebRequest Put(string uri, byte[] bodyData) { return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData)); }
		public static UnityWebRequest Put(string uri, string bodyData) { return Put(uri, Encoding.UTF8.GetBytes(bodyData)); }
	}
}
