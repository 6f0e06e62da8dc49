// Stands in for Unity's engine: Resources and TextAsset (real: files in the Resources folder of the working folder,
// a .prefab file an empty game object; art that is not there is a blank placeholder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] m_Bytes;

		public TextAsset() : this(string.Empty) { }
		public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? string.Empty); }
		internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

		public byte[] bytes { get { return m_Bytes; } }
		public string text
		{
			get
			{
				int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
			}
		}
		public override string ToString() { return text; }
	}

	public class ResourceRequest : AsyncOperation
	{
		internal Object m_Asset;
		public Object asset { get { return m_Asset; } }
	}

	public sealed class Resources
	{
		static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		// The Resources folder of the working folder.
		internal static string Root { get { return Path.Combine(Directory.GetCurrentDirectory(), "Resources"); } }

		// As in Unity, folder and file names match whatever their case.
		static string FindFile(string path)
		{
			string[] names = path.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			string dir = Directory.Exists(Root) ? Root : null;
			for (int i = 0; i < names.Length - 1 && dir != null; i++)
				dir = Array.Find(Directory.GetDirectories(dir), d => Same(Path.GetFileName(d), names[i]));
			if (dir == null || names.Length == 0) return null;
			string file = names[names.Length - 1];
			string[] files = Directory.GetFiles(dir);
			return Array.Find(files, f => Same(Path.GetFileNameWithoutExtension(f), file) && !f.EndsWith(".meta", StringComparison.Ordinal))
				?? Array.Find(files, f => Same(Path.GetFileName(f), file));
		}
		static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			string key = systemTypeInstance.FullName + ":" + path.ToLowerInvariant();
			Object cached;
			if (s_Loaded.TryGetValue(key, out cached) && cached) return cached;
			Object result = null;
			string file = FindFile(path);
			if (file != null && file.EndsWith(".prefab", StringComparison.Ordinal) && systemTypeInstance.IsAssignableFrom(typeof(GameObject)))
				result = Prefab();
			else if (file != null && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
				result = new TextAsset(File.ReadAllBytes(file));
			else
				result = Placeholder(systemTypeInstance);
			if ((object)result == null) return null;
			result.name = file != null ? Path.GetFileNameWithoutExtension(file) : Path.GetFileName(path);
			s_Loaded[key] = result;
			return result;
		}
		// A prefab file: an asset game object (outside the scene; Instantiate puts a copy in it). Its contents are not read.
		static GameObject Prefab()
		{
			GameObject asset = new GameObject();
			GameObject.s_All.Remove(asset);
			return asset;
		}
		// Art the program has not got: a blank object of the asked type.
		static Object Placeholder(Type type)
		{
			if (type == typeof(Object) || type == typeof(GameObject) || type == typeof(TextAsset) || type.IsAbstract) return null;
			if (typeof(Component).IsAssignableFrom(type) || typeof(ScriptableObject).IsAssignableFrom(type)) return null;
			if (type.Assembly != typeof(Object).Assembly) return null;
			try { return (Object)Activator.CreateInstance(type, true); }
			catch (MissingMethodException) { return null; }
		}

		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
		public static ResourceRequest LoadAsync(string path, Type type)
		{
			ResourceRequest req = new ResourceRequest();
			req.m_Asset = Load(path, type);
			req.Complete();
			return req;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(s_Loaded))
				if (ReferenceEquals(kv.Value, assetToUnload)) s_Loaded.Remove(kv.Key);
		}
		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			op.Complete();
			return op;
		}
	}
}
