// Stands in for Unity's engine: asset bundles and the download cache. Bundle files are the engine's own format
// and are not read: a bundle that exists loads with no assets.
using System.IO;

namespace UnityEngine
{
	public struct Hash128
	{
		readonly string m_Text;
		public Hash128(string text) { m_Text = text; }
		public bool isValid { get { return !string.IsNullOrEmpty(m_Text); } }
		public static Hash128 Parse(string hashString) { return new Hash128(hashString); }
		public override string ToString() { return m_Text ?? "00000000000000000000000000000000"; }
	}

	public class AssetBundle : Object
	{
		public static AssetBundle LoadFromFile(string path)
		{
			if (!File.Exists(path)) return null;
			AssetBundle b = new AssetBundle();
			b.name = Path.GetFileName(path);
			return b;
		}
		public static AssetBundleCreateRequest LoadFromFileAsync(string path)
		{
			AssetBundleCreateRequest r = new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) };
			// Completes before returning, unlike Unity, where loading finishes on a later frame.
			r.Complete();
			return r;
		}

		public bool Contains(string name) { return false; }
		public string[] GetAllAssetNames() { return new string[0]; }
		public Object LoadAsset(string name) { return null; }
		public Object LoadAsset(string name, System.Type type) { return null; }
		public T LoadAsset<T>(string name) where T : Object { return null; }
		public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
		public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
		public AssetBundleRequest LoadAssetAsync(string name, System.Type type)
		{
			AssetBundleRequest r = new AssetBundleRequest();
			r.Complete();
			return r;
		}
		public void Unload(bool unloadAllLoadedObjects) { DestroyNow(); }
	}

	public class AssetBundleCreateRequest : AsyncOperation
	{
		public AssetBundle assetBundle { get; internal set; }
	}

	public class AssetBundleRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public class AssetBundleManifest : Object
	{
		public string[] GetAllAssetBundles() { return new string[0]; }
		public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
		public Hash128 GetAssetBundleHash(string assetBundleName) { return new Hash128(); }
	}

	public sealed class Caching
	{
		public static bool ClearCache() { return true; }
		public static bool ready { get { return true; } }
	}
}
