using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using PO;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    // The job "asset bundles and resources": run from a working folder, the game's downloader fetches the version file
    // and two zipped bundles from a listener on this machine, resumes a partial one and unzips both; ResourceManager
    // loads what the working folder's Resources/ holds, by name whatever its case, as one asset sync or async.
    public class AssetBundleTests : IDisposable
    {
        readonly string _work = Path.Combine(Path.GetTempPath(), "po-assets-" + Guid.NewGuid().ToString("N"));
        readonly string _startDir = Directory.GetCurrentDirectory();
        readonly string _bundleDomain = AssetBundleDownloader.BundleDomain;
        readonly HttpListener _http = new HttpListener();
        readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();
        readonly Dictionary<string, string> _ranges = new Dictionary<string, string>();

        public AssetBundleTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _http.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            // The game's bundle address setting, pointed at the listener.
            AssetBundleDownloader.BundleDomain = "http://127.0.0.1:" + port;

            Directory.CreateDirectory(Path.Combine(_work, "Resources/GameData"));
            Directory.CreateDirectory(Path.Combine(_work, "PersistentData"));
            Directory.SetCurrentDirectory(_work);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_startDir);
            AssetBundleDownloader.BundleDomain = _bundleDomain;
            _http.Close();
            Directory.Delete(_work, true);
        }

        // Serves the files, from the offset a "Range: bytes=N-" asks for.
        void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = _http.GetContext(); } catch (Exception) { return; }
                string path = ctx.Request.Url.AbsolutePath, range = ctx.Request.Headers["Range"];
                lock (_ranges) _ranges[path] = range;
                byte[] body;
                if (!_files.TryGetValue(path, out body))
                    ctx.Response.StatusCode = 404;
                else
                {
                    int from = range == null ? 0 : int.Parse(range.Substring("bytes=".Length).TrimEnd('-'));
                    if (from > 0) ctx.Response.StatusCode = 206;
                    ctx.Response.OutputStream.Write(body, from, body.Length - from);
                }
                ctx.Response.Close();
            }
        }

        static byte[] Zip(string entry, string text)
        {
            var stream = new MemoryStream();
            using (var zip = new ZipOutputStream(stream))
            {
                zip.PutNextEntry(new ZipEntry(entry));
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                zip.Write(bytes, 0, bytes.Length);
            }
            return stream.ToArray();
        }

        // Frames until done; under a second of game time, as a failed request's retry first waits a second.
        static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
            {
                EngineLoop.Step(0.001f);
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        [Fact]
        public void DownloaderFetchesResumesAndUnzipsTheBundlesAndResourcesLoadByName()
        {
            string platform = Config.RuntimePlatformName(), bundles = "/Shipping/Test/Major_1/Complete/" + platform + "/";
            byte[] first = Zip("first/a.txt", "alpha"), second = Zip("second/b.txt", new string('b', 4000) + "end");
            string versionInfo = string.Format("1,0\n1,first.zip,-1,{0},7,\n2,second.zip,-1,{1},7,\n", first.Length, second.Length);
            _files["/Shipping/" + AssetBundleDownloader.VersionInfoFileName] = Encoding.UTF8.GetBytes(versionInfo);
            _files[bundles + "first.zip"] = first;
            _files[bundles + "second.zip"] = second;
            // What a download cut short leaves: the version file with the bundle not yet sized, and half its zip.
            Directory.CreateDirectory("BundleDatas");
            File.WriteAllText("BundleDatas/" + AssetBundleDownloader.VersionInfoFileName, "1,-1\n2,second.zip,-1,0,7,\n");
            File.WriteAllBytes("BundleDatas/second.zip", second.Take(second.Length / 2).ToArray());
            File.WriteAllText("Resources/GameData/Greeting.txt", "hello");

            var downloader = new GameObject("AssetBundleDownloader").AddComponent<AssetBundleDownloader_Rel>();
            string failed = null;
            bool infoDone = false, allDone = false;
            downloader.Start_BundleInfos_Download(www => infoDone = true, error => failed = error);
            Pump(() => infoDone);
            Assert.Equal(2, downloader.DownloadFileList.Count);
            downloader.StartBundleFilesDownload(group => { }, () => allDone = true, error => failed = error);
            Pump(() => allDone);
            UnityEngine.Object.Destroy(downloader.gameObject);

            Assert.Null(failed);
            Assert.Equal("bytes=" + second.Length / 2 + "-", _ranges[bundles + "second.zip"]);
            Assert.Equal("alpha", File.ReadAllText("BundleDatas/first/a.txt"));
            Assert.EndsWith("bend", File.ReadAllText("BundleDatas/second/b.txt"));
            Assert.Equal(versionInfo, File.ReadAllText("BundleDatas/" + AssetBundleDownloader.VersionInfoFileName));

            // A new minor bundle that does not unzip fails the download.
            byte[] broken = Encoding.UTF8.GetBytes("not a zip");
            _files["/Shipping/" + AssetBundleDownloader.VersionInfoFileName] = Encoding.UTF8.GetBytes(versionInfo + string.Format("3,third.zip,1,{0},7,\n", broken.Length));
            _files["/Shipping/Test/Major_1/Minor_1/" + platform + "/third.zip"] = broken;
            downloader = new GameObject("AssetBundleDownloader").AddComponent<AssetBundleDownloader_Rel>();
            infoDone = allDone = false;
            downloader.Start_BundleInfos_Download(www => infoDone = true, error => failed = error);
            Pump(() => infoDone);
            downloader.StartBundleFilesDownload(group => { }, () => allDone = true, error => failed = error);
            Pump(() => failed != null || allDone);
            UnityEngine.Object.Destroy(downloader.gameObject);
            Assert.False(allDone);
            Assert.Contains("UnZip", failed);

            SingletonMB<ResourceManager>._createSingleton();
            var greeting = SingletonMB<ResourceManager>.Instance.Load("GameData", "Greeting") as TextAsset;
            Assert.Equal("hello", greeting.text);
            Assert.Equal("Greeting", greeting.name); // the asset's name is its file's, whatever the case asked
            // The sync load lower-cases the path; the async one passes the name as given (as a hero's model is loaded).
            UnityEngine.Object loaded = null;
            SingletonMB<ResourceManager>.Instance.LoadAsync("GameData", "Greeting", asset => loaded = asset);
            Pump(() => loaded != null);
            Assert.Same(greeting, loaded);
            Assert.Null(SingletonMB<ResourceManager>.Instance.Load("GameData", "NoSuchAsset"));
        }
    }
}
