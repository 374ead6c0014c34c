// Stand-in host for Unity's player loop (not Unity API): the entry points play/ and tests use to run the game's scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Host
	{
		public static readonly List<string> Lines = new List<string>();
		public static Action<string> Output = Console.WriteLine;
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static bool QuitRequested;
		public static event Action BeforeFrame, AfterFrame, Resetting;
		public static Action<string> SceneLoaded;

		[ModuleInitializer]
		internal static void Init()
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}

		// Adds a shown line (may be called from other threads, e.g. network callbacks).
		public static void Print(string line)
		{
			lock (Lines)
			{
				Lines.Add(line);
				if (Output != null) Output(line);
			}
		}

		// Destroys everything in the scene (no callbacks); keeps scene builders and Resources; clears time, input, coroutines, lines;
		// the system language from env PLAY_LANG (a SystemLanguage name), default English.
		public static void Reset()
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			if (Resetting != null) Resetting();
			Engine.ResetAll();
			Coroutines.Clear();
			Physics.ResetState();
			Time.Reset();
			Input.Reset();
			Screen.Reset();
			Scenes.s_Pending.Clear();
			Scenes.s_Active = null;
			Application.systemLanguage = Enum.TryParse(Environment.GetEnvironmentVariable("PLAY_LANG"), true, out SystemLanguage lang) ? lang : SystemLanguage.English;
			Lines.Clear();
			Exceptions.Clear();
			QuitRequested = false;
			PlayerPrefs.Reload();
			foreach (MethodInfo m in ResetHooks()) m.Invoke(null, null);
		}

		// Other stand-ins keep host state in statics; each may declare "internal static void ResetHostState()".
		static List<MethodInfo> s_Hooks;
		static List<MethodInfo> ResetHooks()
		{
			if (s_Hooks != null) return s_Hooks;
			s_Hooks = new List<MethodInfo>();
			foreach (Type t in typeof(Host).Assembly.GetTypes())
			{
				MethodInfo m = t.GetMethod("ResetHostState", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (m != null && !t.ContainsGenericParameters) s_Hooks.Add(m);
			}
			return s_Hooks;
		}

		public static void RegisterScene(string name, Action build) { Scenes.Register(name, build); }

		// Immediate load: destroys what is not DontDestroyOnLoad, sets the active scene, prints "[scene] name", calls the builder.
		public static void LoadScene(string name) { Scenes.LoadNow(name, UnityEngine.SceneManagement.LoadSceneMode.Single); }

		// Runs build with Awake/OnEnable held back until it returns (as a scene's objects wake once all are set up).
		public static void Build(Action build)
		{
			Engine.defer++;
			try { build(); }
			finally { Engine.defer--; }
			Engine.AwakenAll();
		}

		// A prefab: a GameObject outside the scene (never awake, not found, kept across loads) to Instantiate from.
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.m_IsAsset = true;
			return go;
		}
		internal static void MakeAsset(GameObject go)
		{
			GameObject root = go.m_Transform.root.m_GameObject;
			if (root.m_IsAsset) return;
			bool was = root.activeInHierarchy;
			root.m_IsAsset = true;
			if (was) Engine.ActivityChanged(root, false);
		}

		public static void Frame()
		{
			if (BeforeFrame != null) BeforeFrame();
			Time.Advance();
			Input.BeginFrame();
			Scenes.ProcessPending();
			Engine.RunStarts();
			while (Time.fixedDeltaTime > 0f && Time.s_FixedTime + Time.fixedDeltaTime <= Time.s_Time + 1e-9)
			{
				Time.s_FixedTime += Time.fixedDeltaTime;
				Time.s_InFixed = true;
				try
				{
					Engine.RunUpdates(0);
					Physics.Step(Time.fixedDeltaTime);
					Coroutines.Resume(2);
				}
				finally { Time.s_InFixed = false; }
			}
			Engine.RunStarts();
			Engine.RunInvokes();
			Engine.RunUpdates(1);
			UnityEngine.AI.NavMeshAgent.StepAll(Time.deltaTime);
			Coroutines.Resume(0);
			Engine.RunUpdates(2);
			Engine.RunUpdates(3); // OnGUI
			Coroutines.Resume(1);
			Engine.RunDestroys();
			Scenes.ProcessPending();
			Engine.Compact();
			Input.EndFrame();
			PlayerPrefs.Flush();
			if (AfterFrame != null) AfterFrame();
		}

		public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }
		public static void RunSeconds(float seconds) { Run((int)Math.Ceiling(seconds * 60f - 1e-4)); }
		public static bool RunUntil(Func<bool> cond, int maxFrames = 600)
		{
			if (cond()) return true;
			for (int i = 0; i < maxFrames; i++)
			{
				Frame();
				if (cond()) return true;
			}
			return false;
		}

		// Any scene object by name (or path "A/B"), active or not.
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.m_Name == name) return go;
			}
			if (name.Contains("/"))
			{
				string[] parts = name.Split('/');
				foreach (GameObject go in Engine.SceneObjects())
					if (go.m_Transform.m_Parent == null && go.m_Name == parts[0])
					{
						Transform t = go.m_Transform.Find(name.Substring(parts[0].Length + 1));
						if (t != null) return t.m_GameObject;
					}
			}
			return null;
		}

		// Clicks the Button (any component with an onClick event) of the active object so named; false if there is none to click.
		public static bool Click(string objectName)
		{
			foreach (GameObject go in new List<GameObject>(Engine.SceneObjects()))
			{
				if (go.m_Name != objectName || !go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components.ToArray())
				{
					if (c.m_Destroyed || (c is Behaviour && !((Behaviour)c).m_Enabled)) continue;
					object ev = Member(c, "onClick");
					if (ev == null) continue;
					MethodInfo can = c.GetType().GetMethod("IsInteractable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
					object interactable = can != null ? can.Invoke(c, null) : Member(c, "interactable");
					if (interactable is bool && !(bool)interactable) return false;
					MethodInfo invoke = ev.GetType().GetMethod("Invoke", Type.EmptyTypes);
					if (invoke == null) continue;
					try { invoke.Invoke(ev, null); }
					catch (Exception e) { Engine.Report(e, objectName + " onClick"); }
					return true;
				}
			}
			return false;
		}
		static object Member(object o, string name)
		{
			const BindingFlags f = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				PropertyInfo p = t.GetProperty(name, f | BindingFlags.DeclaredOnly);
				if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(o);
				FieldInfo fi = t.GetField(name, f | BindingFlags.DeclaredOnly);
				if (fi != null) return fi.GetValue(o);
			}
			return null;
		}
	}
}
