// Stand-in for Unity's UnityEngine.SceneManagement (host engine, not rebuilt): scenes are built by the host's registered builders.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public struct Scene
	{
		internal string m_Name;
		internal int m_Index;
		public string name { get { return m_Name ?? ""; } }
		public int buildIndex { get { return m_Name == null ? -1 : m_Index; } }
		/// <summary>
		/// This is built from the name, not taken from the scene's real asset path as in Unity.
		/// </summary>
		public string path { get { return m_Name == null ? "" : "Assets/Scenes/" + m_Name + ".unity"; } }
		public bool isLoaded { get { return m_Name != null && m_Name == UnityEngine.Scenes.s_Active; } }
		public int handle { get { return m_Name == null ? 0 : m_Name.GetHashCode(); } }
		public bool IsValid() { return m_Name != null; }
		public int rootCount { get { return GetRootGameObjects().Length; } }
		public GameObject[] GetRootGameObjects()
		{
			List<GameObject> list = new List<GameObject>();
			if (isLoaded) foreach (GameObject go in Engine.SceneObjects()) if (go.m_Transform.m_Parent == null) list.Add(go);
			return list.ToArray();
		}
		public static bool operator ==(Scene a, Scene b) { return a.m_Name == b.m_Name; }
		public static bool operator !=(Scene a, Scene b) { return a.m_Name != b.m_Name; }
		public override bool Equals(object o) { return o is Scene && ((Scene)o).m_Name == m_Name; }
		public override int GetHashCode() { return handle; }
	}

	public static class SceneManager
	{
		/// <summary>
		/// Only one scene exists at a time. An additive load builds into the active scene instead
		/// of opening a second one as Unity does.
		/// </summary>
		public static int sceneCount { get { return 1; } }
		public static int sceneCountInBuildSettings { get { return UnityEngine.Scenes.s_Names.Count; } }
		public static Scene GetActiveScene() { return UnityEngine.Scenes.Make(UnityEngine.Scenes.s_Active); }
		public static Scene GetSceneAt(int index) { return index == 0 ? GetActiveScene() : default(Scene); }
		public static Scene GetSceneByName(string name) { return name == UnityEngine.Scenes.s_Active ? GetActiveScene() : default(Scene); }
		public static Scene GetSceneByBuildIndex(int buildIndex) { return GetActiveScene().buildIndex == buildIndex ? GetActiveScene() : default(Scene); }
		public static bool SetActiveScene(Scene scene) { return scene.isLoaded; }

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
		public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadSceneAsync(sceneBuildIndex, mode); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadSceneAsync(sceneName, mode); }
		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
		{
			if (sceneBuildIndex < 0 || sceneBuildIndex >= UnityEngine.Scenes.s_Names.Count)
			{
				Debug.LogError("Cannot load scene: Invalid scene index " + sceneBuildIndex);
				return null;
			}
			return LoadSceneAsync(UnityEngine.Scenes.s_Names[sceneBuildIndex], mode);
		}
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation op = new AsyncOperation();
			UnityEngine.Scenes.s_Pending.Add(new UnityEngine.Scenes.Load { name = sceneName, mode = mode, op = op });
			return op;
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SceneManagement;

	internal static class Scenes
	{
		internal sealed class Load { public string name; public LoadSceneMode mode; public AsyncOperation op; }
		internal static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
		internal static readonly List<string> s_Names = new List<string>();
		internal static readonly List<Load> s_Pending = new List<Load>();
		internal static string s_Active;

		internal static Scene Make(string name)
		{
			Scene s = new Scene();
			s.m_Name = name;
			s.m_Index = name == null ? -1 : s_Names.IndexOf(name);
			return s;
		}

		internal static void Register(string name, Action build)
		{
			if (!s_Builders.ContainsKey(name)) s_Names.Add(name);
			s_Builders[name] = build;
		}

		internal static void ProcessPending()
		{
			while (s_Pending.Count > 0)
			{
				Load l = s_Pending[0];
				s_Pending.RemoveAt(0);
				LoadNow(l.name, l.mode);
				if (l.op != null) l.op.Complete();
			}
		}

		internal static void LoadNow(string name, LoadSceneMode mode)
		{
			if (mode == LoadSceneMode.Single)
			{
				Engine.ClearScene(true, false);
				s_Active = name;
				Time.s_LevelLoad = Time.s_Time;
			}
			Action build;
			bool known = s_Builders.TryGetValue(name, out build);
			// An unknown name still clears the scene in Single mode and becomes the active name,
			// whereas Unity logs an error and loads nothing.
			Host.Print("[scene] " + name + (known ? "" : " (no builder)"));
			if (known) Host.Build(build);
			if (Host.SceneLoaded != null) Host.SceneLoaded(name);
		}
	}
}
