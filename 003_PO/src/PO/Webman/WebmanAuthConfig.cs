using System;
using System.IO;
using JsonFx.Json;
using PO.Network;
using PO.UI;
using UnityEngine;
using UnityEngine.Networking;

namespace PO.Webman
{
    /// <summary>
    /// Webman API base URL: the player pref override wins over packaged files.
    ///
    /// Priority:
    /// 1) player pref webman_api_base_url
    /// 2) persistentDataPath/Webman/webman_api_base_url.txt
    /// 3) StreamingAssets/Webman/webman_api_base_url.txt
    /// 4) Resources/Webman/webman_api_base_url（首行 URL）
    /// 5) built-in fallback URL
    /// </summary>
    public static class WebmanAuthConfig
    {
        /// <summary>
        /// Relative location used under both persistentDataPath and streamingAssetsPath.
        /// </summary>
        private const string SubDir = "Webman";
        private const string FileName = "webman_api_base_url.txt";
        private const string BuiltinFallbackApiBaseUrl = "https://api.game.example";
        private static readonly System.Text.RegularExpressions.Regex HttpLike = new System.Text.RegularExpressions.Regex(@"^\s*https?://", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        /// <summary>Absolute path under persistentDataPath (readable/writable on device; StreamingAssets is read-only on device).</summary>
        public static string GetPersistentConfigFilePath()
        {
            return Path.Combine(Application.persistentDataPath, SubDir, FileName);
        }

        /// <summary>User override from PlayerPrefs (empty string removes the key).</summary>
        public static void SetUserApiBaseUrl(string url)
        {
            // Null is treated as empty. The stored value has its trailing slashes removed so
            // callers can append paths such as "/open/game/login".
            url = (url ?? string.Empty).Trim();
            if (string.IsNullOrEmpty(url))
            {
                PlayerPrefs.DeleteKey("webman_api_base_url");
            }
            else
            {
                PlayerPrefs.SetString("webman_api_base_url", url.TrimEnd('/'));
            }

            PlayerPrefs.Save();
        }

        public static string GetApiBaseUrl()
        {
            // A whitespace-only override counts as unset and falls through to the packaged
            // sources.
            string ov = PlayerPrefs.GetString("webman_api_base_url", string.Empty).Trim();
            if (!string.IsNullOrEmpty(ov))
            {
                return ov.TrimEnd('/');
            }

            return GetPackagedApiBaseUrl();
        }

        /// <summary>
        /// Base URL for the client version API; uses the packaged sources only and ignores the player pref override.
        /// </summary>
        public static string GetClientVersionApiBaseUrl()
        {
            return GetPackagedApiBaseUrl();
        }

        /// <summary>
        /// Returns the first non-empty source in order. The persistent file comes first, so a file
        /// written on the device overrides anything shipped in the build.
        /// </summary>
        private static string GetPackagedApiBaseUrl()
        {
            string fromPersistent = ReadUrlFromFile(GetPersistentConfigFilePath());
            if (!string.IsNullOrEmpty(fromPersistent))
            {
                return fromPersistent.TrimEnd('/');
            }

            string fromAssets = TryReadStreamingAssetsUrl();
            if (!string.IsNullOrEmpty(fromAssets))
            {
                return fromAssets.TrimEnd('/');
            }

            string fromResources = TryReadResourcesUrl();
            if (!string.IsNullOrEmpty(fromResources))
            {
                return fromResources.TrimEnd('/');
            }

            return BuiltinFallbackApiBaseUrl;
        }

        /// <summary>True when an API base URL is available (player pref or packaged defaults, same rules as login).</summary>
        public static bool UseWebmanAccount
        {
            get { return !string.IsNullOrEmpty(GetApiBaseUrl()); }
        }

        /// <summary>
        /// File APIs cannot read streamingAssetsPath where it points inside a compressed package
        /// (Android, for example). In that case this yields null and the Resources copy is tried
        /// next.
        /// </summary>
        private static string TryReadStreamingAssetsUrl()
        {
            try
            {
                string path = Path.Combine(Application.streamingAssetsPath, SubDir, FileName);
                return ReadUrlFromFile(path);
            }
            catch
            {
                return null;
            }
        }

        private static string TryReadResourcesUrl()
        {
            // Resources paths omit the extension, so this loads webman_api_base_url.txt from a
            // Resources/Webman folder.
            TextAsset ta = Resources.Load<TextAsset>("Webman/webman_api_base_url");
            if (ta == null || string.IsNullOrWhiteSpace(ta.text))
            {
                return null;
            }

            return PickFirstUrlLine(ta.text);
        }

        /// <summary>
        /// A missing file and a read error both return null, so the next source is tried.
        /// </summary>
        private static string ReadUrlFromFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }

                string text = File.ReadAllText(path);
                return PickFirstUrlLine(text);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first trimmed line that starts with http(s)://, with trailing slashes
        /// removed. Lines starting with # or // and any other non-URL text are skipped, so a URL
        /// ending in "/api/" comes back ending in "/api".
        /// </summary>
        private static string PickFirstUrlLine(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            // RemoveEmptyEntries drops the empty pieces that \r\n line endings would otherwise
            // produce.
            string[] lines = text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#' || line.StartsWith("//"))
                {
                    continue;
                }

                if (HttpLike.IsMatch(line))
                {
                    return line.TrimEnd('/');
                }
            }

            return null;
        }

        /// <summary>After Webman HTTP login returns 0, save plain credentials so Title input boxes pre-fill on next launch.</summary>
        public static void PersistSuccessfulWebmanLogin(string account, string password)
        {
            // The account is trimmed, but the password is stored as given. Both are written under
            // the webman_ and last_ keys so either read path in GetSavedLoginStrings finds them.
            if (!string.IsNullOrEmpty(account))
            {
                string trimmed = account.Trim();
                PlayerPrefs.SetString("webman_last_account", trimmed);
                PlayerPrefs.SetString("last_account_id", trimmed);
            }

            // A null password keeps the stored one, while an empty string overwrites it.
            if (password != null)
            {
                PlayerPrefs.SetString("webman_last_password", password);
                PlayerPrefs.SetString("last_account_pwd", password);
            }

            PlayerPrefs.Save();
        }

        /// <summary>
        /// When Webman password login is active: read webman_last_account / webman_last_password, falling back to last_account_id / last_account_pwd when no account is stored.
        /// Otherwise last_account_id / last_account_pwd.
        /// </summary>
        public static void GetSavedLoginStrings(out string account, out string password)
        {
            account = string.Empty;
            password = string.Empty;
            if (UseWebmanAccount)
            {
                account = PlayerPrefs.GetString("webman_last_account", string.Empty);
                password = PlayerPrefs.GetString("webman_last_password", string.Empty);
                // The fallback replaces the account and password together, so they always come
                // from the same stored pair.
                if (string.IsNullOrEmpty(account))
                {
                    account = PlayerPrefs.GetString("last_account_id", string.Empty);
                    password = PlayerPrefs.GetString("last_account_pwd", string.Empty);
                }
            }
            else
            {
                account = PlayerPrefs.GetString("last_account_id", string.Empty);
                password = PlayerPrefs.GetString("last_account_pwd", string.Empty);
            }
        }
    }
}
