// Stands in for Unity's engine: ScriptableObject, a data object outside the scene (real: CreateInstance calls Awake and OnEnable).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		internal static readonly List<ScriptableObject> s_All = new List<ScriptableObject>();

		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
			s_All.Add(so);
			so.Message("Awake");
			so.Message("OnEnable");
			return so;
		}
		public static ScriptableObject CreateInstance(string className)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(className, false);
				if (t != null && typeof(ScriptableObject).IsAssignableFrom(t)) return CreateInstance(t);
			}
			return null;
		}
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

		void Message(string name)
		{
			for (Type t = GetType(); t != null && t != typeof(ScriptableObject); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (m == null) continue;
				try { m.Invoke(this, null); }
				catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
				return;
			}
		}

		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			Message("OnDisable");
			Message("OnDestroy");
			m_Destroyed = true;
			s_All.Remove(this);
		}
	}
}
