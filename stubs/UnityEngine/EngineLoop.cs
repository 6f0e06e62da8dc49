// Stands in for Unity's engine: the player loop. The host (the start program) calls EngineLoop.Step once per frame;
// it advances Time and runs Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, end-of-frame and the destroy queue.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly List<Action> s_MainThreadActions = new List<Action>();
		static float s_FixedAccumulator;

		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float time;
			public float repeat;
		}

		// Set once Application.Quit ran: the host ends its loop.
		public static bool QuitRequested { get; internal set; }

		static int s_MainThread = -1;
		// The thread that runs the frames (before the first frame, every thread counts as it).
		internal static bool OnMainThread
		{
			get { return s_MainThread < 0 || s_MainThread == System.Threading.Thread.CurrentThread.ManagedThreadId; }
		}

		// Runs one frame of deltaTime seconds (unscaled).
		public static void Step(float deltaTime)
		{
			s_MainThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
			if (deltaTime < 0f) deltaTime = 0f;
			Time.s_FrameCount++;
			Time.s_UnscaledDeltaTime = deltaTime;
			Time.s_UnscaledTime += deltaTime;
			float dt = Mathf.Min(deltaTime, Time.maximumDeltaTime) * Time.timeScale;
			Time.s_DeltaTime = dt;
			Time.s_SmoothDeltaTime = Time.s_FrameCount == 1 ? dt : Time.s_SmoothDeltaTime + (dt - Time.s_SmoothDeltaTime) * 0.2f;
			Time.s_Time += dt;

			RunMainThreadActions();
			SceneManagement.SceneManager.ProcessPending();
			CallStart();

			s_FixedAccumulator += dt;
			int fixedSteps = 0;
			// At most ten fixed steps run per frame and any remaining backlog is dropped; Unity
			// has no such count and bounds the catch-up only through Time.maximumDeltaTime.
			while (s_FixedAccumulator >= Time.fixedDeltaTime && fixedSteps < 10)
			{
				s_FixedAccumulator -= Time.fixedDeltaTime;
				fixedSteps++;
				Time.s_FixedTime += Time.fixedDeltaTime;
				Time.s_InFixedUpdate = true;
				try
				{
					CallAll("FixedUpdate");
					RunCoroutines(Coroutine.Phase.FixedUpdate);
				}
				finally
				{
					Time.s_InFixedUpdate = false;
				}
			}
			if (fixedSteps == 10) s_FixedAccumulator = 0f;

			CallStart();
			CallAll("Update");
			RunInvokes();
			RunCoroutines(Coroutine.Phase.Update);
			CallAll("LateUpdate");
			RunCoroutines(Coroutine.Phase.EndOfFrame);
			RunDestroyQueue();
		}

		// Sends OnApplicationPause(paused) and OnApplicationFocus(!paused) to every live behaviour.
		public static void Pause(bool paused)
		{
			Lifecycle.SendToAll("OnApplicationPause", paused);
			Lifecycle.SendToAll("OnApplicationFocus", !paused);
		}

		// Raises Application.lowMemory, as the engine does when the system runs short of memory.
		public static void LowMemory() { Application.RaiseLowMemory(); }

		// Runs an action on the frame loop's thread at the start of the next frame (used for web request callbacks).
		internal static void Post(Action action)
		{
			lock (s_MainThreadActions) s_MainThreadActions.Add(action);
		}
		static void RunMainThreadActions()
		{
			Action[] actions;
			lock (s_MainThreadActions)
			{
				actions = s_MainThreadActions.ToArray();
				s_MainThreadActions.Clear();
			}
			foreach (Action a in actions)
			{
				try { a(); }
				catch (Exception e) { Debug.LogException(e); }
			}
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.m_Destroyed && b.enabled && (object)b.m_GameObject != null && b.m_GameObject.activeInHierarchy;
		}

		static void CallStart()
		{
			foreach (MonoBehaviour b in Lifecycle.s_Behaviours.ToArray())
			{
				if (b.m_Started || !b.m_Awoken || !Runs(b)) continue;
				b.m_Started = true;
				Lifecycle.Send(b, "Start", null);
			}
		}

		static void CallAll(string message)
		{
			foreach (MonoBehaviour b in Lifecycle.s_Behaviours.ToArray())
			{
				if (!b.m_Started || !Runs(b)) continue;
				MethodInfo m = Lifecycle.Find(b.GetType(), message);
				if (m != null) Lifecycle.Call(b, m, null);
			}
		}

		// Coroutines ---------------------------------------------------------------------------------
		internal static void StartCoroutine(Coroutine c)
		{
			s_Coroutines.Add(c);
			c.Advance();
		}
		internal static List<Coroutine> CoroutinesOf(MonoBehaviour owner)
		{
			List<Coroutine> list = new List<Coroutine>();
			foreach (Coroutine c in s_Coroutines)
				if (!c.m_Done && ReferenceEquals(c.m_Owner, owner)) list.Add(c);
			return list;
		}
		static void RunCoroutines(Coroutine.Phase phase)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Done) continue;
				MonoBehaviour o = c.m_Owner;
				if (o.m_Destroyed || (object)o.m_GameObject == null || !o.m_GameObject.activeInHierarchy)
				{
					c.Stop();
					continue;
				}
				if (c.Ready(phase)) c.Advance();
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		// Invoke -------------------------------------------------------------------------------------
		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			s_Invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + Mathf.Max(0f, time), repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			s_Invokes.RemoveAll(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method));
		}
		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return s_Invokes.Exists(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method));
		}
		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(e) || Time.time < e.time) continue;
				if (e.owner.m_Destroyed)
				{
					s_Invokes.Remove(e);
					continue;
				}
				if (e.repeat > 0f) e.time += e.repeat;
				else s_Invokes.Remove(e);
				if (!Lifecycle.Send(e.owner, e.method, null))
					Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
			}
		}

		// Destroy ------------------------------------------------------------------------------------
		internal static void QueueDestroy(Object obj, float t)
		{
			if (obj.m_DestroyQueued && t <= 0f) return;
			if (t <= 0f) obj.m_DestroyQueued = true;
			s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
		static void RunDestroyQueue()
		{
			foreach (KeyValuePair<Object, float> e in s_DestroyQueue.ToArray())
			{
				if (e.Value > Time.time) continue;
				s_DestroyQueue.Remove(e);
				if (!e.Key.m_Destroyed) e.Key.DestroyNow();
			}
		}
	}
}
