// Stand-in for the GPM WebView plug-in (Gpm.WebView): ShowUrl opens a web view (reported to the callback as opened)
// and Close closes it (reported as closed); no page is loaded or shown.
using System.Collections.Generic;

namespace Gpm.WebView
{
	public enum GpmWebViewStyle { POPUP, FULLSCREEN }

	public enum GpmOrientation { UNSPECIFIED }

	public class GpmWebViewError
	{
	}

	public static class GpmWebViewCallback
	{
		public enum CallbackType { Open, Close }

		public delegate void GpmWebViewDelegate(CallbackType callbackType, string data, GpmWebViewError error);
	}

	public static class GpmWebViewRequest
	{
		public class Position
		{
			public bool hasValue;
			public int x;
			public int y;
		}

		public class Size
		{
			public bool hasValue;
			public int width;
			public int height;
		}

		public class Margins
		{
			public bool hasValue;
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		public class Configuration
		{
			public GpmWebViewStyle style;
			public GpmOrientation orientation;
			public bool isClearCookie;
			public bool isClearCache;
			public bool isNavigationBarVisible;
			public bool isCloseButtonVisible;
			public bool supportMultipleWindows;
			public string title;
			public string navigationBarColor;
			public Position position;
			public Size size;
			public Margins margins;
		}
	}

	public static class GpmWebView
	{
		static bool sActive;
		static GpmWebViewCallback.GpmWebViewDelegate sCallback;

		public static bool IsActive() { return sActive; }

		public static void ShowUrl(string url, GpmWebViewRequest.Configuration configuration, GpmWebViewCallback.GpmWebViewDelegate callback, List<string> schemeList)
		{
			sActive = true;
			sCallback = callback;
			if (callback != null) callback(GpmWebViewCallback.CallbackType.Open, url, null);
		}

		public static void Close()
		{
			if (!sActive) return;
			sActive = false;
			GpmWebViewCallback.GpmWebViewDelegate callback = sCallback;
			sCallback = null;
			if (callback != null) callback(GpmWebViewCallback.CallbackType.Close, null, null);
		}
	}
}
