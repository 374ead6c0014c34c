// Stand-in for Unity's UnityEngine.Resources (host engine, not rebuilt): returns what the host registered under a path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		static readonly List<string> s_Order = new List<string>();

		static string Norm(string path) { return (path ?? "").Replace('\\', '/').Trim('/'); }

		// Host API: registers an asset (a GameObject becomes a prefab: outside the scene, never awake, kept across loads).
		public static void Register(string path, Object obj)
		{
			path = Norm(path);
			GameObject go = obj as GameObject;
			if (go != null) Host.MakeAsset(go);
			if (!s_Assets.ContainsKey(path)) s_Order.Add(path);
			s_Assets[path] = obj;
		}
		internal static IEnumerable<Object> All() { foreach (string p in s_Order) yield return s_Assets[p]; }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o;
			if (!s_Assets.TryGetValue(Norm(path), out o) || o == null) return null;
			return As(o, systemTypeInstance);
		}
		static Object As(Object o, Type type)
		{
			if (type.IsInstanceOfType(o)) return o;
			GameObject go = o as GameObject;
			if (go != null && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
			return null;
		}
		public static T[] LoadAll<T>(string path) where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in LoadAll(path, typeof(T))) list.Add((T)o);
			return list.ToArray();
		}
		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			string p = Norm(path);
			List<Object> list = new List<Object>();
			foreach (string key in s_Order)
			{
				if (p.Length > 0 && !key.Equals(p, StringComparison.OrdinalIgnoreCase) && !key.StartsWith(p + "/", StringComparison.OrdinalIgnoreCase)) continue;
				Object o = s_Assets[key] == null ? null : As(s_Assets[key], systemTypeInstance);
				if (o != null) list.Add(o);
			}
			return list.ToArray();
		}
		/// <summary>
		/// This completes at once and frees nothing, unlike Unity.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Complete(); return op; }
		/// <summary>
		/// This is empty here; Unity unloads the asset from memory.
		/// </summary>
		public static void UnloadAsset(Object assetToUnload) { }
	}
}
