// Stands in for Unity's engine: WWW and WWWForm (real: HTTP over System.Net on a worker thread).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	// One HTTP exchange, run on a worker thread; the frame loop polls isDone.
	internal sealed class WebTransfer
	{
		public string method;
		public string url;
		public byte[] body;
		public Dictionary<string, string> requestHeaders = new Dictionary<string, string>();
		public int timeoutSeconds;

		public volatile bool done;
		public volatile bool aborted;
		public long responseCode;
		public string error;
		public bool networkError;
		public byte[] data;
		public Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
		public float downloadProgress;
		public ulong downloadedBytes;
		public Action onDone;

		public void Start()
		{
			Thread t = new Thread(Run);
			t.IsBackground = true;
			t.Start();
		}

		void Run()
		{
			try
			{
				WebRequest req = WebRequest.Create(url);
				req.Method = method ?? (body != null ? "POST" : "GET");
				if (timeoutSeconds > 0) req.Timeout = timeoutSeconds * 1000;
				HttpWebRequest http = req as HttpWebRequest;
				foreach (KeyValuePair<string, string> h in requestHeaders)
				{
					if (http == null) break;
					switch (h.Key.ToLowerInvariant())
					{
						case "content-type": http.ContentType = h.Value; break;
						case "user-agent": http.UserAgent = h.Value; break;
						case "accept": http.Accept = h.Value; break;
						case "range": AddRange(http, h.Value); break;
						case "content-length": break;
						default: http.Headers[h.Key] = h.Value; break;
					}
				}
				if (body != null && req.Method != "GET")
				{
					if (http != null && string.IsNullOrEmpty(http.ContentType)) http.ContentType = "application/x-www-form-urlencoded";
					using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
				}
				WebResponse resp;
				try
				{
					resp = req.GetResponse();
				}
				catch (WebException e) when (e.Response != null)
				{
					resp = e.Response;
				}
				using (resp)
				{
					HttpWebResponse hr = resp as HttpWebResponse;
					responseCode = hr != null ? (long)hr.StatusCode : 200;
					foreach (string key in resp.Headers.AllKeys) responseHeaders[key.ToUpperInvariant()] = resp.Headers[key];
					if (hr != null) responseHeaders["STATUS"] = "HTTP/" + hr.ProtocolVersion + " " + (int)hr.StatusCode + " " + hr.StatusDescription;
					long total = resp.ContentLength;
					MemoryStream ms = new MemoryStream();
					using (Stream rs = resp.GetResponseStream())
					{
						byte[] buf = new byte[16384];
						int n;
						while (!aborted && (n = rs.Read(buf, 0, buf.Length)) > 0)
						{
							ms.Write(buf, 0, n);
							downloadedBytes = (ulong)ms.Length;
							if (total > 0) downloadProgress = (float)ms.Length / total;
						}
					}
					data = ms.ToArray();
					if (hr != null && (int)hr.StatusCode >= 400) error = (int)hr.StatusCode + " " + hr.StatusDescription;
				}
			}
			catch (Exception e)
			{
				networkError = true;
				error = aborted ? "Request aborted" : e.Message;
				data = data ?? new byte[0];
			}
			downloadProgress = 1f;
			done = true;
			if (onDone != null) onDone();
		}

		// A Range header as the game writes it ("bytes=N-"), which HttpWebRequest takes only through AddRange.
		static void AddRange(HttpWebRequest http, string value)
		{
			int eq = value.IndexOf('=');
			http.AddRange(value.Substring(0, eq).Trim(), long.Parse(value.Substring(eq + 1).TrimEnd('-', ' ')));
		}
	}

	public class WWW : CustomYieldInstruction, IDisposable
	{
		readonly WebTransfer m_Transfer;
		readonly string m_Url;

		public WWW(string url) : this(url, (byte[])null, null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			m_Url = url;
			m_Transfer = new WebTransfer { url = url, body = postData, method = postData != null ? "POST" : "GET" };
			if (headers != null)
				foreach (KeyValuePair<string, string> h in headers) m_Transfer.requestHeaders[h.Key] = h.Value;
			m_Transfer.Start();
		}

		public override bool keepWaiting { get { return !m_Transfer.done; } }
		public bool isDone { get { return m_Transfer.done; } }
		public float progress { get { return m_Transfer.downloadProgress; } }
		public int bytesDownloaded { get { return (int)m_Transfer.downloadedBytes; } }
		public string url { get { return m_Url; } }
		public string error { get { return m_Transfer.done ? m_Transfer.error : null; } }
		public byte[] bytes { get { return m_Transfer.done ? m_Transfer.data ?? new byte[0] : new byte[0]; } }
		/// <summary>
		/// Always UTF-8 here; Unity's WWW uses a charset named in the response Content-Type.
		/// </summary>
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Dictionary<string, string> responseHeaders { get { return m_Transfer.done ? m_Transfer.responseHeaders : new Dictionary<string, string>(); } }

		public void Dispose() { m_Transfer.aborted = true; }

	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = "application/x-www-form-urlencoded";
				return h;
			}
		}
		public byte[] data
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> f in m_Fields)
				{
					if (sb.Length > 0) sb.Append('&');
					sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value));
				}
				return Encoding.UTF8.GetBytes(sb.ToString());
			}
		}
	}
}
