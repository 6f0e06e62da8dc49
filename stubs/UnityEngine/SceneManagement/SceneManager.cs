// Stands in for Unity's engine: SceneManager and Scene (real: loading a scene by name clears the objects of the
// scene before, keeps DontDestroyOnLoad ones, and raises sceneLoaded; scenes hold no stored content).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}

	public struct Scene
	{
		internal readonly int m_Handle;
		internal Scene(int handle) { m_Handle = handle; }

		public int handle { get { return m_Handle; } }
		public string name { get { return SceneManager.NameOf(m_Handle); } }
		public string path { get { return name; } }
		/// <summary>
		/// Always -1 here; Unity gives the scene's index in the build settings.
		/// </summary>
		public int buildIndex { get { return -1; } }
		public bool IsValid() { return m_Handle != 0; }
		public GameObject[] GetRootGameObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in GameObject.s_All)
				if (!go.m_Destroyed && (object)go.transform.parent == null && go.scene.m_Handle == m_Handle) list.Add(go);
			return list.ToArray();
		}
		public static bool operator ==(Scene lhs, Scene rhs) { return lhs.m_Handle == rhs.m_Handle; }
		public static bool operator !=(Scene lhs, Scene rhs) { return lhs.m_Handle != rhs.m_Handle; }
		public override bool Equals(object other) { return other is Scene && ((Scene)other).m_Handle == m_Handle; }
		public override int GetHashCode() { return m_Handle; }
	}

	public class SceneManager
	{
		internal const int DontDestroyHandle = -1;
		internal static int s_ActiveHandle = 1;
		static int s_NextHandle = 2;
		static readonly Dictionary<int, string> s_Names = new Dictionary<int, string> { { 1, "Main" }, { DontDestroyHandle, "DontDestroyOnLoad" } };
		static readonly List<KeyValuePair<string, LoadSceneMode>> s_Pending = new List<KeyValuePair<string, LoadSceneMode>>();
		static readonly List<AsyncOperation> s_PendingOps = new List<AsyncOperation>();

		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		internal static string NameOf(int handle)
		{
			string n;
			return s_Names.TryGetValue(handle, out n) ? n : null;
		}
		internal static bool IsLoaded(int handle) { return s_Names.ContainsKey(handle); }

		public static Scene GetActiveScene() { return new Scene(s_ActiveHandle); }

		// The scene loads at the start of the next frame, as in the engine.
		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		/// <summary>
		/// Any name loads here; Unity logs an error and gives null for a scene it cannot load.
		/// </summary>
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation op = new AsyncOperation();
			s_Pending.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode));
			s_PendingOps.Add(op);
			return op;
		}

		static void Unload(int handle)
		{
			foreach (GameObject go in new Scene(handle).GetRootGameObjects()) go.DestroyNow();
			s_Names.Remove(handle);
		}

		internal static void ProcessPending()
		{
			while (s_Pending.Count > 0)
			{
				KeyValuePair<string, LoadSceneMode> p = s_Pending[0];
				AsyncOperation op = s_PendingOps[0];
				s_Pending.RemoveAt(0);
				s_PendingOps.RemoveAt(0);
				if (p.Value == LoadSceneMode.Single)
					foreach (int h in new List<int>(s_Names.Keys))
						if (h != DontDestroyHandle) Unload(h);
				int handle = s_NextHandle++;
				s_Names[handle] = p.Key;
				if (p.Value == LoadSceneMode.Single) s_ActiveHandle = handle;
				Action<Scene, LoadSceneMode> a = sceneLoaded;
				// As in the engine, an exception in a handler is logged and the loop goes on.
				try { if (a != null) a(new Scene(handle), p.Value); }
				catch (Exception e) { Debug.LogException(e); }
				if (op != null) op.Complete();
			}
		}
	}
}
