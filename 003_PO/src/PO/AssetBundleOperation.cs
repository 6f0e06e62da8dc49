using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// One asset bundle as ResourceManager holds it: where its file is (the download cache, else the
	/// streaming assets folder), the bundle once opened (at once or by a coroutine), a count of the
	/// requests holding it, and the loading of its assets. Previous is the bundle that asked for this
	/// one as a dependency.
	/// </summary>
	public class AssetBundleOperation
	{
		public enum PathLocation
		{
			None,
			DownCache,
			Stream,
		}

		public string BundlePath { get; private set; }
		public AssetBundleOperation Previous { get; private set; }
		public AssetBundle Bundle { get; private set; }
		public int RefCount { get; set; }
		public bool LoadCompleted { get; private set; }

		bool _asyncLoadProcessing;

		public AssetBundleOperation(string bundlePath, AssetBundleOperation previous)
		{
			BundlePath = bundlePath;
			Previous = previous;
		}

		/// <summary>
		/// Where a bundle file is: the download cache first, then the streaming assets folder
		/// (a manifest sits at the top of either, other bundles under folder).
		/// </summary>
		public static PathLocation WhereBundleLocation(bool isManifest, string bundlePath, string folder = "")
		{
			string relative = isManifest || string.IsNullOrEmpty(folder) ? bundlePath : (string.IsNullOrEmpty(bundlePath) ? folder : folder + "/" + bundlePath);
			if (_exists(AssetBundleDownloader.ConvertStoragePath(relative)))
				return PathLocation.DownCache;
			if (_exists(string.Format("{0}/{1}", AssetBundleDownloader.BundleStreamingFolder, relative)))
				return PathLocation.Stream;
			return PathLocation.None;
		}

		static bool _exists(string path)
		{
			return File.Exists(path) || Directory.Exists(path);
		}

		static string _filePath(string bundlePath)
		{
			switch (WhereBundleLocation(false, bundlePath))
			{
				case PathLocation.DownCache: return AssetBundleDownloader.ConvertStoragePath(bundlePath);
				case PathLocation.Stream: return string.Format("{0}/{1}", AssetBundleDownloader.BundleStreamingFolder, bundlePath);
				default: return null;
			}
		}

		public bool IsAsyncLoadProcessing()
		{
			return _asyncLoadProcessing;
		}

		/// <summary>
		/// Opens the bundle now (once) and returns it; null when there is no such file.
		/// </summary>
		public AssetBundle AssetBundleLoadFromFile(string bundlePath)
		{
			if (Bundle == null)
			{
				string path = _filePath(bundlePath);
				if (path != null)
					Bundle = AssetBundle.LoadFromFile(path);
				LoadCompleted = true;
			}
			return Bundle;
		}

		/// <summary>
		/// Coroutine that opens the bundle without blocking; LoadCompleted is set when it ends.
		/// </summary>
		public IEnumerator AssetBundleLoadFromFileAsync()
		{
			if (Bundle != null || _asyncLoadProcessing)
				yield break;
			_asyncLoadProcessing = true;
			string path = _filePath(BundlePath);
			if (path != null)
			{
				AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(path);
				yield return request;
				if (Bundle == null)
					Bundle = request.assetBundle;
			}
			else
			{
				Logger.error("AssetBundleOperation: no bundle file '{0}'", BundlePath);
			}
			_asyncLoadProcessing = false;
			LoadCompleted = true;
		}

		public UnityEngine.Object GetAsset(string assetName)
		{
			if (Bundle == null)
				return null;
			return Bundle.LoadAsset(assetName);
		}

		/// <summary>
		/// Coroutine that waits for the bundle, loads one asset from it and hands it to callback,
		/// reporting the progress of loading step loadingIndex.
		/// </summary>
		public IEnumerator GetAssetAsync(string assetName, Action<UnityEngine.Object> callback, int loadingIndex, Action<int, float, bool> progressCallback)
		{
			while (LoadCompleted == false)
				yield return null;

			UnityEngine.Object asset = null;
			if (Bundle != null)
			{
				AssetBundleRequest request = Bundle.LoadAssetAsync(assetName);
				while (request.isDone == false)
				{
					if (loadingIndex != -1 && progressCallback != null)
						progressCallback(loadingIndex, request.progress, false);
					yield return null;
				}
				asset = request.asset;
			}
			if (loadingIndex != -1 && progressCallback != null)
				progressCallback(loadingIndex, 1f, true);
			if (callback != null)
				callback(asset);
		}

		/// <summary>
		/// Drops one request's hold; the bundle is closed when none is left.
		/// </summary>
		public void Release(bool unloadAllLoadedObjects)
		{
			if (RefCount > 0)
				--RefCount;
			if (RefCount > 0 || Bundle == null)
				return;
			Bundle.Unload(unloadAllLoadedObjects);
			Bundle = null;
			LoadCompleted = false;
		}
	}
}
