// Stands in for Unity's engine: the message calls of the script lifecycle (Awake, OnEnable, Start, OnDisable, OnDestroy...),
// found by method name through reflection as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Lifecycle
	{
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();

		internal static MethodInfo Find(Type type, string name)
		{
			Dictionary<string, MethodInfo> map;
			if (!s_Methods.TryGetValue(type, out map))
			{
				map = new Dictionary<string, MethodInfo>();
				s_Methods[type] = map;
			}
			MethodInfo m;
			if (map.TryGetValue(name, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo best = null;
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (mi.Name != name || mi.IsGenericMethodDefinition || mi.GetParameters().Length > 1) continue;
					if (best == null || mi.GetParameters().Length < best.GetParameters().Length) best = mi;
				}
				if (best != null) { m = best; break; }
			}
			map[name] = m;
			return m;
		}

		internal static bool Has(MonoBehaviour b, string name) { return Find(b.GetType(), name) != null; }

		// Calls the named message if the behaviour defines it; logs what it throws, as the engine does.
		internal static bool Send(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null) return false;
			Call(b, m, arg);
			return true;
		}
		internal static object Call(MonoBehaviour b, MethodInfo m, object arg)
		{
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object result = m.Invoke(b, ps.Length == 0 ? null : new object[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
				// Start may be a coroutine, as in the engine; other messages that return one are not run.
				IEnumerator routine = result as IEnumerator;
				if (routine != null && m.Name == "Start") b.StartCoroutine(routine);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e, b);
			}
			catch (Exception e)
			{
				Debug.LogException(e, b);
			}
			return null;
		}

		// A component was added to a game object.
		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if ((object)b == null) return;
			s_Behaviours.Add(b);
			if (b.m_GameObject.activeInHierarchy) Activate(b);
		}
		// Awake once, then OnEnable, when the behaviour first becomes active.
		internal static void Activate(MonoBehaviour b)
		{
			if (!b.m_Awoken)
			{
				b.m_Awoken = true;
				Send(b, "Awake", null);
			}
			if (b.enabled && !b.m_Destroyed && b.m_GameObject.activeInHierarchy && !b.m_EnabledCalled)
			{
				b.m_EnabledCalled = true;
				Send(b, "OnEnable", null);
			}
		}
		internal static void Deactivate(MonoBehaviour b)
		{
			if (b.m_EnabledCalled)
			{
				b.m_EnabledCalled = false;
				Send(b, "OnDisable", null);
			}
		}

		internal static void EnabledChanged(Behaviour beh, bool value)
		{
			MonoBehaviour b = beh as MonoBehaviour;
			if ((object)b == null) return;
			if (value) Activate(b);
			else Deactivate(b);
		}

		// activeInHierarchy of some objects may have changed: the list holds them parent first.
		internal static void ActivationChanged(List<GameObject> tree, bool[] before)
		{
			for (int i = 0; i < tree.Count; i++)
			{
				GameObject go = tree[i];
				bool now = go.activeInHierarchy;
				if (now == before[i]) continue;
				foreach (Component c in go.m_Components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if ((object)b == null || b.m_Destroyed) continue;
					if (now) Activate(b);
					else
					{
						Deactivate(b);
						b.StopAllCoroutines();
					}
				}
			}
		}

		internal static void DestroyingGameObject(GameObject go, bool wasActive)
		{
			foreach (Component c in go.m_Components.ToArray())
				if (!(c is Transform)) DestroyingComponent(c, wasActive);
		}
		internal static void DestroyingComponent(Component c, bool wasActive)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if ((object)b == null || b.m_Destroyed) return;
			if (wasActive) Deactivate(b);
			b.StopAllCoroutines();
			b.CancelInvoke();
			if (b.m_Awoken) Send(b, "OnDestroy", null);
			s_Behaviours.Remove(b);
		}

		// Sends a message to every live behaviour (OnApplicationPause, OnApplicationQuit...).
		internal static void SendToAll(string name, object arg)
		{
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
				if (!b.m_Destroyed && (object)b.m_GameObject != null && b.m_GameObject.activeInHierarchy) Send(b, name, arg);
		}
	}
}
