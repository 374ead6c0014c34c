// Stand-in for Unity's UnityEngine.Time, Debug, Screen and Application (host engine, not rebuilt).
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal const float Step = 1f / 60f;
		internal static double s_Time, s_Unscaled, s_Realtime, s_FixedTime, s_LevelLoad;
		internal static float s_Delta, s_UnscaledDelta, s_TimeScale = 1f;
		internal static bool s_InFixed;
		internal static int s_Frame;

		public static float time { get { return (float)(s_InFixed ? s_FixedTime : s_Time); } }
		public static double timeAsDouble { get { return s_InFixed ? s_FixedTime : s_Time; } }
		public static float deltaTime { get { return s_InFixed ? fixedDeltaTime : s_Delta; } }
		public static float fixedDeltaTime { get; set; } = Step;
		public static float fixedTime { get { return (float)s_FixedTime; } }
		public static float fixedUnscaledDeltaTime { get { return fixedDeltaTime; } }
		public static float unscaledDeltaTime { get { return s_UnscaledDelta; } }
		public static float unscaledTime { get { return (float)s_Unscaled; } }
		public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } } // the real clock
		static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();
		public static float timeSinceLevelLoad { get { return (float)(s_Time - s_LevelLoad); } }
		/// <summary>
		/// This is not smoothed as in Unity; it is the last frame's delta.
		/// </summary>
		public static float smoothDeltaTime { get { return s_Delta; } }
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		public static int captureFramerate { get; set; }
		public static bool inFixedTimeStep { get { return s_InFixed; } }
		public static int frameCount { get { return s_Frame; } }
		public static float timeScale
		{
			get { return s_TimeScale; }
			set { s_TimeScale = value < 0f ? 0f : value; }
		}

		internal static void Advance()
		{
			s_Frame++;
			// Each frame advances by a fixed 1/60 s whatever real time has passed, where Unity
			// measures the frame. targetFrameRate, captureFramerate and maximumDeltaTime are not
			// applied.
			s_UnscaledDelta = Step;
			s_Delta = Step * s_TimeScale;
			s_Time += s_Delta;
			s_Unscaled += Step;
			s_Realtime += Step;
		}
		internal static void Reset()
		{
			s_Time = s_Unscaled = s_Realtime = s_FixedTime = s_LevelLoad = 0;
			s_Delta = s_UnscaledDelta = 0f; s_TimeScale = 1f; s_InFixed = false; s_Frame = 0;
			fixedDeltaTime = Step;
		}
	}

	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }
		static string Str(object message) { return message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture); }
		public static void Log(object message) { Host.Print("[log] " + Str(message)); }
		/// <summary>
		/// The context object is dropped here, unlike Unity, which ties the console entry to that
		/// object.
		/// </summary>
		public static void Log(object message, Object context) { Log(message); }
		public static void LogFormat(string format, params object[] args) { Log(string.Format(CultureInfo.InvariantCulture, format, args)); }
		public static void LogFormat(Object context, string format, params object[] args) { LogFormat(format, args); }
		public static void LogWarning(object message) { Host.Print("[warning] " + Str(message)); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(CultureInfo.InvariantCulture, format, args)); }
		public static void LogError(object message) { Host.Print("[error] " + Str(message)); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(CultureInfo.InvariantCulture, format, args)); }
		public static void LogException(Exception exception) { Engine.Report(exception, "Debug.LogException"); }
		public static void LogException(Exception exception, Object context) { LogException(exception); }
		/// <summary>
		/// This is logged as an error line, where Unity logs it with LogType.Assert.
		/// </summary>
		public static void LogAssertion(object message) { LogError("Assertion failed: " + Str(message)); }
		public static void Assert(bool condition) { if (!condition) LogError("Assertion failed"); }
		public static void Assert(bool condition, object message) { if (!condition) LogError("Assertion failed: " + Str(message)); }
		/// <summary>
		/// The drawing calls and Break do nothing here; Unity draws these lines in the Scene view,
		/// and Break pauses the editor.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest) { }
		public static void Break() { }
	}

	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4, AutoRotation = 5 }
	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static float dpi { get; set; } = 96f;
		public static bool fullScreen { get; set; }
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		/// <summary>
		/// This only stores the values, where Unity changes the display mode.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
		internal static void Reset() { width = 1280; height = 720; fullScreen = false; sleepTimeout = SleepTimeout.SystemSetting; orientation = ScreenOrientation.LandscapeLeft; }
	}

	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	public static class Application
	{
		static string s_DataPath;
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static bool isMobilePlatform { get { return false; } }
		public static bool isFocused { get { return true; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		public static string version { get { return "1.0"; } }
		public static string productName { get { return "Game"; } }
		public static string unityVersion { get { return "5.6.0f3"; } }

		// Where the game reads and writes its files: env PLAY_DATA, default ./play-data (settable).
		public static string dataPath
		{
			get
			{
				if (s_DataPath == null)
				{
					string env = Environment.GetEnvironmentVariable("PLAY_DATA");
					s_DataPath = Path.GetFullPath(string.IsNullOrEmpty(env) ? "play-data" : env);
				}
				Directory.CreateDirectory(s_DataPath);
				return s_DataPath;
			}
			set { s_DataPath = value; }
		}
		/// <summary>
		/// This is the same folder as dataPath here, while Unity gives a separate writable per-user
		/// folder.
		/// </summary>
		public static string persistentDataPath { get { return dataPath; } }
		public static string temporaryCachePath { get { string p = Path.Combine(Path.GetTempPath(), "play-cache"); Directory.CreateDirectory(p); return p; } }
		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }

		public static string loadedLevelName { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }
		public static int loadedLevel { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex; } }
		public static int levelCount { get { return UnityEngine.SceneManagement.SceneManager.sceneCountInBuildSettings; } }
		public static void LoadLevel(string name) { UnityEngine.SceneManagement.SceneManager.LoadScene(name); }
		public static void LoadLevel(int index) { UnityEngine.SceneManagement.SceneManager.LoadScene(index); }
		public static AsyncOperation LoadLevelAsync(string name) { return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(name); }

		/// <summary>
		/// This prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Host.Print("[url] " + url); }
		public static void Quit() { Host.QuitRequested = true; Host.Print("[quit]"); }
	}
}
