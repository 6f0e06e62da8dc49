using UnityEngine;
using Gpm.WebView;

namespace PO
{
    /// <summary>
    /// Web view management class → WebView processing
    /// </summary>
    static public class WebviewManager
    {
        /// <summary>
        /// These handlers are shared by every web view opened through this class. Assigning one
        /// replaces the handler used for all later views.
        /// </summary>
        public
            static System.Action<bool> OpenCallback;
        public
            static System.Action CloseCallback;

        /// <summary>
        /// Cookies and cache are cleared on every open, so no session state carries over between
        /// views.
        /// </summary>
        static public void ShowUrlFullScreen(string url, string title, string naviBarColor = "#1E140C")
        {
            GpmWebView.ShowUrl(url,

            new GpmWebViewRequest.Configuration()
            {              
                style = GpmWebViewStyle.FULLSCREEN,
                orientation = GpmOrientation.UNSPECIFIED,
                isClearCookie = true,
                isClearCache = true, 
                isNavigationBarVisible = true,
                isCloseButtonVisible = true,
                supportMultipleWindows = true,
                title = title,
                navigationBarColor = naviBarColor
            }, OnCallback, null);
        }

        static public void ShowUrlPopupDefault(string url, string title, string naviBarColor = "#1E140C")
        {
            GpmWebView.ShowUrl(url,

            new GpmWebViewRequest.Configuration()
            {
                style = GpmWebViewStyle.POPUP,
                orientation = GpmOrientation.UNSPECIFIED,
                isClearCookie = true,
                isClearCache = true,
                isNavigationBarVisible = true,
                isCloseButtonVisible = true,
                supportMultipleWindows = true,
                title = title,
                navigationBarColor = naviBarColor
            }, OnCallback, new System.Collections.Generic.List<string>() { "USER_ CUSTOM_SCHEME" });

        }

        /// <summary>
        /// size_ratio is clamped to 0.5–0.9 and the popup is centred. On 1920x1080 at 0.8 it is
        /// 1536x864 at (192, 108). This variant passes no callback, so OpenCallback and
        /// CloseCallback never fire for it.
        /// </summary>
        static public void ShowUrlPopupPositionSize(string url, string title, float size_ratio, string naviBarColor = "#1E140C")
        {
            size_ratio = Mathf.Clamp(size_ratio, 0.5f, 0.9f);
            GpmWebView.ShowUrl(url,
            new GpmWebViewRequest.Configuration()
            {
                style = GpmWebViewStyle.POPUP,
                orientation = GpmOrientation.UNSPECIFIED,
                
                isClearCookie = true,
                isClearCache = true,
                isNavigationBarVisible = true,
                isCloseButtonVisible = true,
                position = new GpmWebViewRequest.Position()
                {
                    hasValue = true,
                    x = Screen.width / 2 - (int)(Screen.width * size_ratio / 2),
                    y = Screen.height / 2 - (int)(Screen.height * size_ratio / 2)
                },
                size = new GpmWebViewRequest.Size()
                {
                    hasValue = true,
                    width = (int)(Screen.width * size_ratio),
                    height = (int)(Screen.height * size_ratio)
                },
                supportMultipleWindows = true,
                title = title,
                navigationBarColor = naviBarColor
            }, null, null);
        }

        /// <summary>
        /// Each margin is clamped to 0–0.5 of its screen side. For example, a left_ratio of 0.1 on
        /// a 1920-wide screen gives a 192 px left margin.
        /// </summary>
        static public void ShowUrlPopupMargins(string url, string title, float left_ratio, float right_ratio, float top_ratio, float bottom_ratio, bool closeButtonVisible, string naviBarColor = "#1E140C")
        {
            left_ratio = Mathf.Clamp(left_ratio, 0, 0.5f);
            top_ratio = Mathf.Clamp(top_ratio, 0, 0.5f);
            right_ratio = Mathf.Clamp(right_ratio, 0f, 0.5f);
            bottom_ratio = Mathf.Clamp(bottom_ratio, 0, 0.5f);

            GpmWebView.ShowUrl(url, new GpmWebViewRequest.Configuration()
            {
                style = GpmWebViewStyle.POPUP,
                orientation = GpmOrientation.UNSPECIFIED,
                
                isClearCookie = true,
                isClearCache = true,
                isNavigationBarVisible = true,
                isCloseButtonVisible = closeButtonVisible,
                margins = new GpmWebViewRequest.Margins()
                {
                    hasValue = true,
                    left = (int)(Screen.width * left_ratio),
                    top = (int)(Screen.height * top_ratio),
                    right = (int)(Screen.width * right_ratio),
                    bottom = (int)(Screen.height * bottom_ratio),
                },
                supportMultipleWindows = true,
                title = title,
                navigationBarColor = naviBarColor
            }, OnCallback, null);
        }

        /// <summary>
        /// Open reports true only when there is no error. Close fires CloseCallback only on an
        /// error-free close, and every other callback type is ignored.
        /// </summary>
        static void OnCallback(GpmWebViewCallback.CallbackType callbackType, string data, GpmWebViewError error)
        {
            switch (callbackType)
            {
                case GpmWebViewCallback.CallbackType.Open:
                    if (null == error)
                    {
                        OpenCallback?.Invoke(true);
                    }
                    else
                    {
                        OpenCallback?.Invoke(false);
                    }
                    break;

                case GpmWebViewCallback.CallbackType.Close:
                    if (error == null)
                    {
                        CloseCallback?.Invoke ();
                    }
                    break;
            }
        }

        /// <summary>
        /// Close is called only while a view is active.
        /// </summary>
        static public void CloseWebView()
        {
            if (GpmWebView.IsActive())
            {
                GpmWebView.Close();
            }
        }


    }

}
