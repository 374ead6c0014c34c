// Stand-in for Unity's engine internals (host engine, not rebuilt): object registry, lifecycle messages, invokes, destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<Collider> colliders = new List<Collider>();
		internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();
		internal static readonly List<Component> pendingStarts = new List<Component>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
		internal static int defer;

		internal sealed class Invocation { public Component owner; public string method; public double time; public float repeat; }
		internal sealed class Callbacks { public Action update, fixedUpdate, lateUpdate, onGUI; }

		internal static void Register(Component c)
		{
			if (c is Transform) return;
			components.Add(c);
			if (c is Collider) colliders.Add((Collider)c);
			if (c is Rigidbody) bodies.Add((Rigidbody)c);
		}

		internal static bool IsAsset(GameObject go) { return go.m_Transform.root.m_GameObject.m_IsAsset; }

		internal static IEnumerable<GameObject> SceneObjects()
		{
			for (int i = 0; i < objects.Count; i++)
			{
				GameObject go = objects[i];
				if (!go.m_Destroyed && !IsAsset(go)) yield return go;
			}
		}

		internal static IEnumerable<Object> FindAll(Type type, bool includeInactive)
		{
			if (type == typeof(GameObject) || type == typeof(Object))
			{
				foreach (GameObject go in SceneObjects()) if (includeInactive || go.activeInHierarchy) yield return go;
				if (type == typeof(GameObject)) yield break;
			}
			if (typeof(Component).IsAssignableFrom(type) || type.IsInterface || type == typeof(Object))
			{
				foreach (GameObject go in SceneObjects())
				{
					if (!includeInactive && !go.activeInHierarchy) continue;
					foreach (Component c in go.m_Components.ToArray()) if (!c.m_Destroyed && type.IsInstanceOfType(c)) yield return c;
				}
				yield break;
			}
			foreach (Object o in Resources.All()) if (type.IsInstanceOfType(o) && !o.m_Destroyed) yield return o;
		}

		internal static T[] Cast<T>(List<Component> list)
		{
			T[] arr = new T[list.Count];
			for (int i = 0; i < arr.Length; i++) arr[i] = (T)(object)list[i];
			return arr;
		}

		internal static IEnumerable<Type> TypesIn(object attribute)
		{
			foreach (FieldInfo f in attribute.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.FieldType == typeof(Type)) yield return (Type)f.GetValue(attribute);
		}

		// ---- message lookup (by name, any visibility, base classes included; cached per type) ----
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();
		internal static MethodInfo[] Methods(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!s_Methods.TryGetValue(type, out byName)) s_Methods[type] = byName = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] found;
			if (byName.TryGetValue(name, out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
			return byName[name] = list.ToArray();
		}

		static MethodInfo Pick(MethodInfo[] ms, object arg, bool hasArg)
		{
			if (hasArg)
			{
				foreach (MethodInfo m in ms)
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) return m;
				}
			}
			foreach (MethodInfo m in ms) if (m.GetParameters().Length == 0) return m;
			return ms.Length > 0 ? ms[0] : null;
		}

		// Calls the message on one component; returns true if it had a method so named.
		internal static bool Call(Component c, string name, object arg, bool hasArg)
		{
			MethodInfo[] ms = Methods(c.GetType(), name);
			if (ms.Length == 0) return false;
			MethodInfo m = Pick(ms, arg, hasArg);
			object[] args;
			if (m.GetParameters().Length == 0) args = null;
			else
			{
				Type pt = m.GetParameters()[0].ParameterType;
				object a = arg;
				// When no argument is given, a message method that takes one parameter still runs
				// here, getting that type's default value or null. Unity's SendMessage instead
				// logs an error that the function requires a parameter and does not call it.
				if (a == null && pt.IsValueType) a = Activator.CreateInstance(pt);
				else if (a != null && !pt.IsInstanceOfType(a))
				{
					Debug.LogError("Failed to call function " + name + " of class " + c.GetType().Name + ": the argument does not match.");
					return true;
				}
				args = new object[] { a };
			}
			try
			{
				object r = m.Invoke(c, args);
				if (r is IEnumerator && c is MonoBehaviour) Coroutines.Start((MonoBehaviour)c, (IEnumerator)r, null);
			}
			catch (Exception e) { Report(e, c.GetType().Name + "." + name); }
			return true;
		}
		internal static bool Call(Component c, string name) { return Call(c, name, null, false); }

		internal static object CallByName(Component c, string name, object arg, bool hasArg)
		{
			MethodInfo[] ms = Methods(c.GetType(), name);
			if (ms.Length == 0) return null;
			MethodInfo m = Pick(ms, arg, hasArg && arg != null);
			try { return m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg }); }
			catch (Exception e) { Report(e, c.GetType().Name + "." + name); return null; }
		}

		internal static bool SendToObject(GameObject go, string name, object value)
		{
			bool got = false;
			foreach (Component c in go.m_Components.ToArray())
				if (!c.m_Destroyed && !(c is Transform) && Call(c, name, value, value != null)) got = true;
			return got;
		}

		internal static void Report(Exception e, string where)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Host.Exceptions.Add(e);
			string at = "";
			try
			{
				System.Diagnostics.StackFrame f = new System.Diagnostics.StackTrace(e).GetFrame(0);
				MethodBase mb = f != null ? f.GetMethod() : null;
				if (mb != null) at = " at " + (mb.DeclaringType != null ? mb.DeclaringType.Name + "." : "") + mb.Name;
			}
			catch (Exception) { }
			Host.Print("[exception] " + e.GetType().Name + ": " + e.Message + at + " (in " + where + ")");
		}

		static Callbacks CallbacksOf(Component c)
		{
			if (c.m_Callbacks != null) return c.m_Callbacks;
			Callbacks cb = new Callbacks();
			cb.update = Bind(c, "Update"); cb.fixedUpdate = Bind(c, "FixedUpdate"); cb.lateUpdate = Bind(c, "LateUpdate"); cb.onGUI = Bind(c, "OnGUI");
			return c.m_Callbacks = cb;
		}
		static Action Bind(Component c, string name)
		{
			foreach (MethodInfo m in Methods(c.GetType(), name))
				if (m.GetParameters().Length == 0 && m.ReturnType == typeof(void)) return (Action)Delegate.CreateDelegate(typeof(Action), c, m);
			return null;
		}

		// ---- lifecycle ----
		static bool IsEnabled(Component c) { Behaviour b = c as Behaviour; return b == null || b.m_Enabled; }

		internal static void Awaken(Component c)
		{
			if (c.m_Awoken || c.m_Destroyed || c is Transform) return;
			c.m_Awoken = true;
			Call(c, "Awake");
			if (!c.m_Destroyed && c.m_GameObject.activeInHierarchy && IsEnabled(c)) Enable(c);
		}
		static void Enable(Component c)
		{
			if (c.m_EnableCalled) return;
			c.m_EnableCalled = true;
			Call(c, "OnEnable");
			if (!c.m_Started && !c.m_StartQueued) { c.m_StartQueued = true; pendingStarts.Add(c); }
		}
		static void Disable(Component c)
		{
			if (!c.m_EnableCalled) return;
			c.m_EnableCalled = false;
			Call(c, "OnDisable");
		}

		internal static void AwakenTree(GameObject go)
		{
			if (defer > 0 || !go.activeInHierarchy) return;
			foreach (Component c in go.m_Components.ToArray()) Awaken(c);
			foreach (Transform t in go.m_Transform.m_Children.ToArray()) AwakenTree(t.m_GameObject);
		}

		// Awake/OnEnable for everything built while lifecycle was deferred (a scene build).
		internal static void AwakenAll()
		{
			if (defer > 0) return;
			for (int i = 0; i < objects.Count; i++)
			{
				GameObject go = objects[i];
				if (go.m_Destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components.ToArray()) if (!c.m_Awoken) Awaken(c);
			}
		}

		internal static void ActivityChanged(GameObject go, bool active)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c.m_Destroyed || c is Transform) continue;
				if (active)
				{
					if (!go.activeInHierarchy) return;
					if (!c.m_Awoken) { if (defer == 0) Awaken(c); }
					else if (IsEnabled(c)) Enable(c);
				}
				else
				{
					Disable(c);
					if (c is MonoBehaviour) Coroutines.StopOwner(c);
				}
			}
			foreach (Transform t in go.m_Transform.m_Children.ToArray())
				if (t.m_GameObject.m_ActiveSelf && !t.m_GameObject.m_Destroyed) ActivityChanged(t.m_GameObject, active);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!b.m_Awoken || b.m_Destroyed || b.m_GameObject == null || !b.m_GameObject.activeInHierarchy) return;
			if (b.m_Enabled) Enable(b); else Disable(b);
		}

		internal static void RunStarts()
		{
			if (pendingStarts.Count == 0) return;
			Component[] list = pendingStarts.ToArray();
			pendingStarts.Clear();
			foreach (Component c in list)
			{
				if (c.m_Destroyed || c.m_Started) { c.m_StartQueued = false; continue; }
				if (!IsEnabled(c) || !c.m_GameObject.activeInHierarchy) { pendingStarts.Add(c); continue; }
				c.m_Started = true; c.m_StartQueued = false;
				Call(c, "Start");
			}
		}

		static bool Live(Component c) { return !c.m_Destroyed && c.m_Started && IsEnabled(c) && c.m_GameObject.activeInHierarchy; }
		internal static void RunUpdates(int which)
		{
			int n = components.Count;
			if (which == 3) GUI.NextPass();
			for (int i = 0; i < n; i++)
			{
				Component c = components[i];
				if (!Live(c)) continue;
				Callbacks cb = CallbacksOf(c);
				Action a = which == 0 ? cb.fixedUpdate : which == 1 ? cb.update : which == 2 ? cb.lateUpdate : cb.onGUI;
				if (a == null) continue;
				if (which == 3) GUI.s_Owner = c; // the owner of the labels it shows
				try { a(); }
				catch (Exception e) { Report(e, c.GetType().Name + (which == 0 ? ".FixedUpdate" : which == 1 ? ".Update" : which == 2 ? ".LateUpdate" : ".OnGUI")); }
			}
			GUI.s_Owner = null;
		}

		// ---- invoke ----
		internal static void AddInvoke(Component owner, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { owner = owner, method = method, time = Time.s_Time + Math.Max(0f, time), repeat = repeat });
		}
		internal static void RunInvokes()
		{
			foreach (Invocation inv in invokes.ToArray())
			{
				if (!invokes.Contains(inv)) continue;
				if (inv.owner.m_Destroyed) { invokes.Remove(inv); continue; }
				for (int k = 0; k < 10 && Time.s_Time >= inv.time - 1e-9 && invokes.Contains(inv); k++)
				{
					if (inv.repeat > 0f) inv.time += inv.repeat; else invokes.Remove(inv);
					if (!Call(inv.owner, inv.method)) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
					if (inv.repeat <= 0f) break;
				}
			}
		}

		// ---- destroy ----
		internal static void QueueDestroy(Object obj, float t) { pendingDestroys.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + Math.Max(0f, t))); }
		internal static void RunDestroys()
		{
			if (pendingDestroys.Count == 0) return;
			foreach (KeyValuePair<Object, double> kv in pendingDestroys.ToArray())
			{
				if (Time.s_Time + 1e-9 < kv.Value) continue;
				pendingDestroys.Remove(kv);
				if (!kv.Key.m_Destroyed) DestroyNow(kv.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed) return;
			if (obj is GameObject) DestroyObject((GameObject)obj);
			else if (obj is Transform) Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
			else if (obj is Component)
			{
				Component c = (Component)obj;
				if (c.m_GameObject.activeInHierarchy) Disable(c);
				if (c.m_Awoken) Call(c, "OnDestroy");
				Kill(c);
				c.m_GameObject.m_Components.Remove(c);
			}
			else obj.m_Destroyed = true;
		}

		static void Subtree(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform t in go.m_Transform.m_Children) Subtree(t.m_GameObject, list);
		}
		static void DestroyObject(GameObject go)
		{
			List<GameObject> all = new List<GameObject>();
			Subtree(go, all);
			foreach (GameObject g in all)
				if (g.activeInHierarchy) foreach (Component c in g.m_Components.ToArray()) Disable(c);
			foreach (GameObject g in all)
				foreach (Component c in g.m_Components.ToArray()) if (c.m_Awoken && !c.m_Destroyed) Call(c, "OnDestroy");
			foreach (GameObject g in all)
			{
				foreach (Component c in g.m_Components) Kill(c);
				g.m_Destroyed = true;
			}
			Transform p = go.m_Transform.m_Parent;
			if (p != null) p.m_Children.Remove(go.m_Transform);
		}
		static void Kill(Component c)
		{
			c.m_Destroyed = true;
			if (c is MonoBehaviour) Coroutines.StopOwner(c);
			if (invokes.Count > 0) invokes.RemoveAll(i => i.owner == (object)c);
		}

		internal static void Compact()
		{
			objects.RemoveAll(o => o.m_Destroyed);
			components.RemoveAll(c => c.m_Destroyed);
			colliders.RemoveAll(c => c.m_Destroyed);
			bodies.RemoveAll(c => c.m_Destroyed);
		}

		// Destroys every scene object that is not kept across loads (all of them if keepDontDestroy is false).
		internal static void ClearScene(bool keepDontDestroy, bool silent)
		{
			foreach (GameObject go in new List<GameObject>(SceneObjects()))
			{
				if (go.m_Destroyed || go.m_Transform.m_Parent != null) continue;
				if (keepDontDestroy && go.m_DontDestroy) continue;
				// Silent mode marks each object and component destroyed without calling OnDisable
				// or OnDestroy, which Unity does call on every object of a scene it unloads.
				// ResetAll clears the scene this way.
				if (silent)
				{
					List<GameObject> all = new List<GameObject>();
					Subtree(go, all);
					foreach (GameObject g in all) { foreach (Component c in g.m_Components) Kill(c); g.m_Destroyed = true; }
				}
				else DestroyObject(go);
			}
			pendingDestroys.RemoveAll(kv => kv.Key.m_Destroyed);
			// prefabs need no registry entry (Instantiate copies their tree); kept, every scene build's prefabs piled up and slowed each frame
			objects.RemoveAll(IsAsset); components.RemoveAll(c => IsAsset(c.m_GameObject));
			colliders.RemoveAll(c => IsAsset(c.m_GameObject)); bodies.RemoveAll(c => IsAsset(c.m_GameObject));
			Compact();
		}

		internal static void ResetAll()
		{
			ClearScene(false, true);
			pendingStarts.Clear();
			invokes.Clear();
			pendingDestroys.Clear();
			defer = 0;
		}
	}
}
