// Stand-in for the community ZPlayerPrefs (encrypted PlayerPrefs wrapper): a store of its own, kept in a file beside PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

public static class ZPlayerPrefs
{
    static string filePath, loadedFrom;
    static Dictionary<string, object> values;
    static bool dirty;

    static ZPlayerPrefs()
    {
        // Written at the end of each frame and when the process ends, as the PlayerPrefs stand-in does.
        UnityEngine.Host.AfterFrame += Flush;
        AppDomain.CurrentDomain.ProcessExit += (s, e) => Flush();
    }

    /// <summary>The file the keys live in: env PLAY_ZPREFS, default ./play.zprefs. Setting it reloads from that file.</summary>
    public static string FilePath
    {
        get
        {
            if (filePath == null)
            {
                string env = Environment.GetEnvironmentVariable("PLAY_ZPREFS");
                filePath = Path.GetFullPath(string.IsNullOrEmpty(env) ? "play.zprefs" : env);
            }
            return filePath;
        }
        set { Flush(); filePath = value; values = null; }
    }

    /// <summary>The real asset takes a password and salt for its encryption; here the values are kept plain.</summary>
    public static void Initialize(string newPassword, string newSalt) { }

    public static int GetInt(string key) { return GetInt(key, 0); }
    public static int GetInt(string key, int defaultValue)
    {
        object v;
        return Store.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
    }

    public static float GetFloat(string key) { return GetFloat(key, 0f); }
    public static float GetFloat(string key, float defaultValue)
    {
        object v;
        return Store.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
    }

    public static string GetString(string key) { return GetString(key, ""); }
    public static string GetString(string key, string defaultValue)
    {
        object v;
        return Store.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
    }

    public static void SetInt(string key, int value) { Set(key, value); }
    public static void SetFloat(string key, float value) { Set(key, value); }
    public static void SetString(string key, string value) { Set(key, value ?? ""); }

    public static bool HasKey(string key) { return Store.ContainsKey(key); }

    public static void DeleteKey(string key)
    {
        if (Store.Remove(key)) dirty = true;
    }

    public static void DeleteAll()
    {
        Store.Clear();
        dirty = true;
    }

    public static void Save() { Flush(); }

    static void Flush()
    {
        if (!dirty || values == null || loadedFrom == null) return;
        dirty = false;
        var sb = new StringBuilder();
        foreach (var kv in values)
        {
            char t = kv.Value is int ? 'i' : kv.Value is float ? 'f' : 's';
            sb.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(Format(kv.Value))).Append('\n');
        }
        try
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(loadedFrom));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(loadedFrom, sb.ToString());
        }
        catch (IOException) { }
    }

    /// <summary>Reads the file again on the next access (what was set is written first).</summary>
    public static void Reload() { Flush(); values = null; }

    /// <summary>Host.Reset: the keys are read again from the file, as for PlayerPrefs.</summary>
    internal static void ResetHostState() { Reload(); }

    static void Set(string key, object value)
    {
        Store[key] = value;
        dirty = true;
        UnityEngine.Host.Print("[zprefs] " + key + " = " + Format(value));
    }

    static Dictionary<string, object> Store
    {
        get
        {
            if (values == null) Load();
            return values;
        }
    }

    static void Load()
    {
        values = new Dictionary<string, object>();
        loadedFrom = FilePath;
        dirty = false;
        if (!File.Exists(loadedFrom)) return;
        foreach (string line in File.ReadAllLines(loadedFrom))
        {
            string[] p = line.Split('\t');
            if (p.Length != 3) continue;
            string key = Unescape(p[1]), text = Unescape(p[2]);
            switch (p[0])
            {
                case "i": int i; if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) values[key] = i; break;
                case "f": float f; if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) values[key] = f; break;
                default: values[key] = text; break;
            }
        }
    }

    static string Format(object v)
    {
        return v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
    }

    static string Escape(string s)
    {
        return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
    }

    static string Unescape(string s)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '\\' && i + 1 < s.Length)
            {
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            else sb.Append(s[i]);
        }
        return sb.ToString();
    }
}
