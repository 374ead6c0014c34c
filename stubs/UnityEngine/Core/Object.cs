// Stand-in for Unity's UnityEngine.Object (host engine, not rebuilt): names, ids, destroy, instantiate, find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	[Flags]
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

	public class Object
	{
		static int s_NextId;
		internal int m_InstanceId;
		internal bool m_Destroyed;
		internal string m_Name;
		public HideFlags hideFlags { get; set; }

		public Object() { m_InstanceId = ++s_NextId; }

		public string name { get { return GetName(); } set { SetName(value); } }
		internal virtual string GetName() { return m_Name; }
		internal virtual void SetName(string value) { m_Name = value; }

		public int GetInstanceID() { return m_InstanceId; }
		public override string ToString() { return (name ?? "") + " (" + GetType().FullName + ")"; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		// ---- destroy ----
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.QueueDestroy(obj, t);
		}
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Engine.DestroyNow(obj); }
		[Obsolete] public static void DestroyObject(Object obj) { Destroy(obj, 0f); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			// The root is marked, so passing a child keeps its whole tree, whereas Unity honours
			// only root objects and warns for any other.
			if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
		}

		// ---- find ----
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T), false); }
		public static T FindObjectOfType<T>(bool includeInactive) where T : Object { return (T)FindObjectOfType(typeof(T), includeInactive); }
		public static Object FindObjectOfType(Type type) { return FindObjectOfType(type, false); }
		public static Object FindObjectOfType(Type type, bool includeInactive)
		{
			foreach (Object o in Engine.FindAll(type, includeInactive)) return o;
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType<T>(false); }
		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in Engine.FindAll(typeof(T), includeInactive)) list.Add((T)o);
			return list.ToArray();
		}
		public static Object[] FindObjectsOfType(Type type) { return FindObjectsOfType(type, false); }
		public static Object[] FindObjectsOfType(Type type, bool includeInactive)
		{
			List<Object> list = new List<Object>(Engine.FindAll(type, includeInactive));
			Array arr = Array.CreateInstance(type, list.Count);
			for (int i = 0; i < list.Count; i++) arr.SetValue(list[i], i);
			return (Object[])arr;
		}

		// ---- instantiate ----
		public static Object Instantiate(Object original) { return Clone(original, null, 0, default(Vector3), default(Quaternion)); }
		public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, 1, default(Vector3), default(Quaternion)); }
		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
		{
			return Clone(original, parent, instantiateInWorldSpace ? 0 : 1, default(Vector3), default(Quaternion));
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, null, 2, position, rotation); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Clone(original, parent, 2, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiate((Object)original, position, rotation, parent); }

		// mode 0: keep the original's world pose; 1: keep its local pose under the parent; 2: given world position/rotation.
		static Object Clone(Object original, Transform parent, int mode, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (srcGo == null)
			{
				// Anything that is not a GameObject, Component or Material is a shallow copy here,
				// so reference-type fields stay shared with the original, whereas Unity copies the
				// serialized data.
				Object copy = original is Material ? new Material((Material)original) : (Object)original.MemberwiseClone();
				copy.m_InstanceId = ++s_NextId;
				copy.m_Name = original.m_Name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root;
			Engine.defer++;
			try
			{
				root = Cloner.CloneTree(srcGo, map);
				root.m_Name = srcGo.m_Name + "(Clone)";
				Transform st = srcGo.transform, rt = root.transform;
				if (mode != 1) { rt.m_LocalPosition = st.position; rt.m_LocalRotation = st.rotation; rt.m_LocalScale = st.lossyScale; }
				if (parent != null) rt.SetParent(parent, mode != 1);
				if (mode == 2) { rt.position = position; rt.rotation = rotation; }
				Cloner.CopyFields(map);
			}
			finally { Engine.defer--; }
			Engine.AwakenTree(root);
			return (Object)map[original];
		}
	}

	// Deep copy of a GameObject tree as Unity's Instantiate does: serialized fields are copied, references into the tree remapped.
	internal static class Cloner
	{
		internal static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.m_Name, true);
			go.m_Tag = src.m_Tag; go.layer = src.layer; go.m_ActiveSelf = src.m_ActiveSelf;
			map[src] = go;
			Transform st = src.transform;
			Transform t = go.transform;
			if (st is RectTransform && !(t is RectTransform)) t = go.ReplaceTransform(new RectTransform());
			t.m_LocalPosition = st.m_LocalPosition; t.m_LocalRotation = st.m_LocalRotation; t.m_LocalScale = st.m_LocalScale;
			if (st is RectTransform) ((RectTransform)st).CopyTo((RectTransform)t);
			map[st] = t;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				if (c is Behaviour) ((Behaviour)n).m_Enabled = ((Behaviour)c).m_Enabled;
				map[c] = n;
				go.Attach(n);
			}
			foreach (Transform child in st.m_Children)
			{
				GameObject cg = CloneTree(child.gameObject, map);
				cg.transform.m_Parent = t; t.m_Children.Add(cg.transform);
			}
			return go;
		}

		internal static void CopyFields(Dictionary<object, object> map)
		{
			foreach (KeyValuePair<object, object> kv in new List<KeyValuePair<object, object>>(map))
			{
				if (!(kv.Key is Component) || kv.Key is Transform) continue;
				Type type = kv.Key.GetType();
				bool engineType = type.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in Fields(type))
				{
					if (engineType ? f.IsNotSerialized : !Serialized(f)) continue;
					f.SetValue(kv.Value, Copy(f.GetValue(kv.Key), map, 0));
				}
			}
		}

		static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();
		static List<FieldInfo> Fields(Type type)
		{
			List<FieldInfo> list;
			if (s_Fields.TryGetValue(type, out list)) return list;
			list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsLiteral) list.Add(f);
			s_Fields[type] = list;
			return list;
		}

		// What Unity's serializer keeps: public or [SerializeField] fields of types it can store (no dictionaries, delegates, interfaces).
		static bool Serialized(FieldInfo f)
		{
			if (f.IsNotSerialized) return false;
			Type t = f.FieldType;
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || (t.IsArray && t.GetArrayRank() > 1)) return false;
			if (t.IsGenericType && t.GetGenericTypeDefinition() != typeof(List<>) && !typeof(UnityEngine.Events.UnityEventBase).IsAssignableFrom(t)) return false;
			if (f.IsPublic) return true;
			foreach (object a in f.GetCustomAttributes(true)) if (a.GetType().Name == "SerializeField") return true;
			return false;
		}

		static object Copy(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum || v is ValueType) return v;
			object mapped;
			if (v is Object) return map.TryGetValue(v, out mapped) ? mapped : v;
			if (v is Delegate) return CopyDelegate((Delegate)v, map);
			if (v is UnityEngine.Events.UnityEventBase)
				return ((UnityEngine.Events.UnityEventBase)v).CloneEvent(o => map.TryGetValue(o, out mapped) ? mapped : o);
			Type type = v.GetType();
			if (type.IsArray)
			{
				Array src = (Array)v, arr = (Array)src.Clone();
				if (arr.Rank == 1) for (int i = 0; i < arr.Length; i++) arr.SetValue(Copy(src.GetValue(i), map, depth + 1), i);
				return arr;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)v, list = (IList)Activator.CreateInstance(type);
				foreach (object e in src) list.Add(Copy(e, map, depth + 1));
				return list;
			}
			// Plain nested objects past this depth are shared rather than copied, whereas Unity's
			// serializer copies nested serializable classes down to its own depth limit.
			if (depth < 7 && type.Assembly != typeof(object).Assembly && !type.IsAbstract
				&& (type.IsSerializable || (type.Namespace != null && type.Namespace.StartsWith("UnityEngine.Events"))))
			{
				object o = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(o, Copy(f.GetValue(v), map, depth + 1));
				return o;
			}
			return v;
		}

		static Delegate CopyDelegate(Delegate d, Dictionary<object, object> map)
		{
			Delegate result = null;
			foreach (Delegate part in d.GetInvocationList())
			{
				object target;
				Delegate n = part;
				if (part.Target is Object && map.TryGetValue(part.Target, out target))
					n = Delegate.CreateDelegate(part.GetType(), target, part.Method);
				result = Delegate.Combine(result, n);
			}
			return result;
		}
	}
}
