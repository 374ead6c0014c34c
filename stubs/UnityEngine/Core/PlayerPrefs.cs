// Stand-in for Unity's UnityEngine.PlayerPrefs (host engine, not rebuilt): kept in one file (env PLAY_PREFS, default ./play.prefs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
		static string s_Path, s_LoadedFrom;
		static bool s_Dirty;

		/// <summary>
		/// Unsaved changes are also written out when the process exits.
		/// </summary>
		static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += (s, e) => Flush(); }

		public static string FilePath
		{
			get
			{
				if (s_Path == null)
				{
					string env = Environment.GetEnvironmentVariable("PLAY_PREFS");
					// Unity keeps prefs in a per-platform store such as the Windows registry. Here
					// the path is resolved against the working directory once and then cached.
					s_Path = Path.GetFullPath(string.IsNullOrEmpty(env) ? "play.prefs" : env);
				}
				return s_Path;
			}
			set { Flush(); s_Path = value; Reload(); }
		}

		static void Ensure() { if (s_LoadedFrom == null) Reload(); }

		internal static void Reload()
		{
			Flush();
			s_Values.Clear();
			s_LoadedFrom = FilePath;
			s_Dirty = false;
			if (!File.Exists(s_LoadedFrom)) return;
			foreach (string line in File.ReadAllLines(s_LoadedFrom))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Unescape(p[1]), v = Unescape(p[2]);
				if (p[0] == "i") { int i; if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) s_Values[key] = i; }
				else if (p[0] == "f") { float f; if (float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) s_Values[key] = f; }
				else s_Values[key] = v;
			}
		}

		internal static void Flush()
		{
			if (!s_Dirty || s_LoadedFrom == null) return;
			s_Dirty = false;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in s_Values)
			{
				string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				sb.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(Format(kv.Value))).Append('\n');
			}
			string dir = Path.GetDirectoryName(s_LoadedFrom);
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllText(s_LoadedFrom, sb.ToString());
		}

		static string Format(object v) { return v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture); }
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		static void Set(string key, object value)
		{
			if (key == null) throw new ArgumentNullException("key");
			Ensure();
			s_Values[key] = value;
			s_Dirty = true;
			// Every set also prints a line through the host, which Unity's PlayerPrefs does not.
			Host.Print("[prefs] " + key + " = " + Format(value));
		}
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { Ensure(); object v; return s_Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { Ensure(); object v; return s_Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { Ensure(); object v; return s_Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { Ensure(); return s_Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Ensure(); if (s_Values.Remove(key)) s_Dirty = true; }
		public static void DeleteAll() { Ensure(); s_Values.Clear(); s_Dirty = true; }
		public static void Save() { Ensure(); Flush(); }
	}
}
