// Stands in for Unity's engine: Object.Instantiate (real: clones a game object's hierarchy and its components;
// serialized fields are copied, references inside the cloned hierarchy point at the clones).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace UnityEngine
{
	internal static class Cloner
	{
		static readonly object Skip = new object();

		internal static Object Instantiate(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
		{
			if ((object)original == null || original.m_Destroyed)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject;
			Component srcComp = original as Component;
			if ((object)srcGo == null && (object)srcComp != null) srcGo = srcComp.m_GameObject;
			if ((object)srcGo == null)
			{
				Object copy = original.ShallowClone();
				copy.name = original.name + "(Clone)";
				if (copy is ScriptableObject) ScriptableObject.s_All.Add((ScriptableObject)copy);
				return copy;
			}

			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Build(srcGo, map);
			clone.name = srcGo.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map, true, 0);

			Transform t = clone.m_Transform;
			if (position.HasValue)
			{
				if ((object)parent != null) t.SetParentSilently(parent);
				t.position = position.Value;
				t.rotation = rotation.Value;
			}
			else if ((object)parent != null)
			{
				Vector3 p = t.localPosition, s = t.localScale;
				Quaternion r = t.localRotation;
				t.SetParentSilently(parent);
				if (worldSpace)
				{
					t.position = p;
					t.rotation = r;
				}
			}
			if ((object)parent == null) clone.m_SceneHandle = SceneManagement.SceneManager.s_ActiveHandle;

			List<GameObject> tree = new List<GameObject>();
			clone.CollectTree(tree);
			foreach (GameObject go in tree) go.Register();
			foreach (GameObject go in tree)
				foreach (Component c in go.m_Components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if ((object)b == null) continue;
					Lifecycle.s_Behaviours.Add(b);
				}
			foreach (GameObject go in tree)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if ((object)b != null && !b.m_Destroyed) Lifecycle.Activate(b);
				}
			}
			if ((object)srcComp != null) return map[srcComp];
			return clone;
		}

		static GameObject Build(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(true);
			map[src] = go;
			go.name = src.name;
			go.tag = src.tag;
			go.layer = src.layer;
			go.hideFlags = src.hideFlags;
			go.SetActiveSilently(src.activeSelf);
			foreach (Component c in src.m_Components)
			{
				if (c.m_Destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_GameObject = go;
				go.m_Components.Add(n);
				map[c] = n;
				if (c is Transform) go.m_Transform = (Transform)n;
			}
			foreach (Transform child in src.m_Transform.m_Children)
			{
				GameObject cg = Build(child.m_GameObject, map);
				cg.m_Transform.m_Parent = go.m_Transform;
				go.m_Transform.m_Children.Add(cg.m_Transform);
			}
			return go;
		}

		// Engine-side fields are copied whole; a script's fields as the engine serializes them (public or [SerializeField]).
		internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, bool component, int depth)
		{
			for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsNotSerialized) continue;
					if (!engine && (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)))) continue;
					object v = CloneValue(f.GetValue(src), map, depth);
					if (ReferenceEquals(v, Skip))
					{
						if (!engine) continue;
						v = f.GetValue(src);
					}
					f.SetValue(dst, v);
				}
			}
		}

		static object CloneValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			Object o = v as Object;
			if ((object)o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
			if (v is Delegate || depth > 7) return Skip;
			Array arr = v as Array;
			if (arr != null)
			{
				if (arr.Rank != 1) return Skip;
				Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++)
				{
					object e = CloneValue(arr.GetValue(i), map, depth + 1);
					copy.SetValue(ReferenceEquals(e, Skip) ? arr.GetValue(i) : e, i);
				}
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)v;
				IList copy = (IList)Activator.CreateInstance(t);
				foreach (object item in list)
				{
					object e = CloneValue(item, map, depth + 1);
					copy.Add(ReferenceEquals(e, Skip) ? item : e);
				}
				return copy;
			}
			// Dictionaries are deep-copied here, though Unity does not serialize them, so there a
			// clone's dictionary field keeps the value its constructor gave it.
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
				IDictionary dict = (IDictionary)v;
				IDictionary copy = (IDictionary)Activator.CreateInstance(t);
				foreach (DictionaryEntry e in dict)
				{
					object val = CloneValue(e.Value, map, depth + 1);
					copy[e.Key] = ReferenceEquals(val, Skip) ? e.Value : val;
				}
				return copy;
			}
			if (t.IsSerializable && !t.IsGenericType && !(v is IEnumerable))
			{
				object copy;
				try { copy = Activator.CreateInstance(t, true); }
				catch (MissingMethodException) { copy = FormatterServices.GetUninitializedObject(t); }
				CopyFields(v, copy, map, false, depth + 1);
				return copy;
			}
			return Skip;
		}
	}
}
