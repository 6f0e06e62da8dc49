using System;

namespace PO.Webman
{
    /// <summary>
    /// Response shape for the client version API. Field names are matched against the JSON keys,
    /// and package_size and updated_at are kept as text.
    /// </summary>
    [Serializable]
    public class WebmanClientVersionEnvelope
    {
        public int code;
        public string msg;
        public WebmanClientVersionData data;
    }

    [Serializable]
    public class WebmanClientVersionData
    {
        public string platform;
        public string current_version;
        public int current_build_no;
        public string latest_version;
        public int latest_build_no;
        public int min_build_no;
        public bool has_update;
        public bool force_update;
        public string download_url;
        public string package_size;
        public string updated_at;
        public string title;
        public string message;
    }
}
