using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Marks a play/ method that builds the named scene's objects (what the Unity editor's scene file would hold).</summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public sealed class SceneAttribute : Attribute
{
	public readonly string Name;
	public SceneAttribute(string name) { Name = name; }
}

/// <summary>
/// The start: does Unity's part and no more. Registers every [Scene] builder with the host, loads the
/// scene named on the command line, runs frames and feeds the typed commands of a script (a file, or "-"
/// for standard input). Everything the game shows is printed by the Unity stand-in.
///   play SCENE [SCRIPT|-] [--frames N]      play relay [PORT]
/// </summary>
public static class Program
{
	static bool registered;

	public static void RegisterScenes()
	{
		if (registered) return;
		registered = true;
		foreach (var type in typeof(Program).Assembly.GetTypes())
			foreach (var m in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
				foreach (SceneAttribute a in m.GetCustomAttributes(typeof(SceneAttribute), false))
				{
					var build = (Action)Delegate.CreateDelegate(typeof(Action), m);
					Host.RegisterScene(a.Name, build);
				}
	}

	public static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.WriteLine("usage: play SCENE [SCRIPT|-] [--frames N] | play relay [PORT]");
			return 2;
		}
		if (args[0] == "relay")
		{
			int port = args.Length > 1 ? int.Parse(args[1]) : int.Parse(Environment.GetEnvironmentVariable("PHOTON_PORT") ?? "5055");
			PhotonRelay.Run(port);
			return 0;
		}
		int frames = 600;
		string script = null;
		for (int i = 1; i < args.Length; i++)
		{
			if (args[i] == "--frames") frames = int.Parse(args[++i]);
			else script = args[i];
		}
		RegisterScenes();
		Host.Reset();
		Host.LoadScene(args[0]);
		if (script == null)
		{
			Host.Run(frames);
			return 0;
		}
		var lines = script == "-" ? ReadAll(Console.In) : File.ReadAllLines(script);
		foreach (var line in lines)
			if (!Run(line)) break;
		return 0;
	}

	static string[] ReadAll(TextReader r)
	{
		var list = new List<string>();
		string l;
		while ((l = r.ReadLine()) != null) list.Add(l);
		return list.ToArray();
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	// The words between the command and its last word: an axis or button name may hold spaces ("Mouse X").
	static string Name(string[] a) { return string.Join(" ", a, 1, a.Length - 2); }

	/// <summary>Runs one typed command; false ends the script.</summary>
	public static bool Run(string line)
	{
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#")) return true;
		var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = a.Length > 1 ? line.Substring(line.IndexOf(' ') + 1).Trim() : "";
		switch (a[0])
		{
			case "frames": Host.Run(int.Parse(a[1])); break;
			case "wait": Host.RunSeconds(F(a[1])); break;
			case "until":
				{
					// until TEXT [--max SECONDS]: runs until a shown line contains TEXT
					int max = 60 * 120;
					string text = rest;
					int at = rest.LastIndexOf(" --max ");
					if (at >= 0) { max = (int)(F(rest.Substring(at + 7)) * 60); text = rest.Substring(0, at); }
					int from = Host.Lines.Count;
					if (!Host.RunUntil(() => Host.Lines.Skip(from).Any(l => l.Contains(text)), max))
						Host.Print("[play] not seen: " + text);
					break;
				}
			case "click":
				if (!Host.Click(rest)) Host.Print("[play] no button: " + rest);
				break;
			case "send":
				{
					var go = Host.Find(a[1]);
					if (go == null) { Host.Print("[play] no object: " + a[1]); break; }
					if (a.Length > 3) go.SendMessage(a[2], a[3], SendMessageOptions.DontRequireReceiver);
					else go.SendMessage(a[2], SendMessageOptions.DontRequireReceiver);
					break;
				}
			case "move":
				{
					var go = Host.Find(a[1]);
					if (go == null) { Host.Print("[play] no object: " + a[1]); break; }
					go.transform.position = new Vector3(F(a[2]), F(a[3]), F(a[4]));
					break;
				}
			case "activate":
				{
					// activate OBJECT [false]: what an animation clip the stand-in does not play would switch
					var go = Host.Find(a[1]);
					if (go == null) { Host.Print("[play] no object: " + a[1]); break; }
					go.SetActive(a.Length < 3 || a[2] != "false");
					break;
				}
			case "key": Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), a[1], true), a[2] == "down"); break;
			case "axis": Input.SetAxis(Name(a), F(a[a.Length - 1])); break;
			case "button": Input.SetButton(Name(a), a[a.Length - 1] == "down"); break;
			case "mouse": Input.SetMouseButton(int.Parse(a[1]), a[2] == "down"); break;
			case "mousepos": Input.SetMousePosition(new Vector3(F(a[1]), F(a[2]), 0)); break; // mousepos X Y: screen pixels, origin bottom left
			case "load": SceneManager_Load(rest); break;
			case "set": SetPref(false, a); break;
			case "zset": SetPref(true, a); break;
			case "funds": SIS.DBManager.SetFunds(a[1], int.Parse(a[2])); break; // funds CURRENCY N: an earlier session's savings
			case "item": SIS.DBManager.SetPlayerData(a[1], new SimpleJSON.JSONData(int.Parse(a[2]))); break; // item KEY N
			case "pref":
				Host.Print("[play] " + a[1] + " = " + PlayerPrefs.GetString(a[1], "") + "|" + PlayerPrefs.GetInt(a[1], 0) + "|" + PlayerPrefs.GetFloat(a[1], 0).ToString(CultureInfo.InvariantCulture));
				break;
			case "zpref":
				Host.Print("[play] z " + a[1] + " = " + ZPlayerPrefs.GetString(a[1], "") + "|" + ZPlayerPrefs.GetInt(a[1], 0) + "|" + ZPlayerPrefs.GetFloat(a[1], 0).ToString(CultureInfo.InvariantCulture));
				break;
			case "show":
				{
					var go = Host.Find(rest);
					if (go == null) { Host.Print("[play] no object: " + rest); break; }
					var text = go.GetComponent<UnityEngine.UI.Text>();
					Host.Print("[play] " + go.name + " active=" + go.activeInHierarchy + " at " + go.transform.position + (text != null ? " text=" + text.text : ""));
					break;
				}
			case "quit": return false;
			default: Host.Print("[play] unknown command: " + line); break;
		}
		return true;
	}

	static void SceneManager_Load(string name) { UnityEngine.SceneManagement.SceneManager.LoadScene(name); Host.Frame(); }

	// set KEY int|float|string VALUE: what an earlier scene or session saved
	static void SetPref(bool z, string[] a)
	{
		string key = a[1], kind = a[2], v = string.Join(" ", a.Skip(3));
		if (kind == "int") { if (z) ZPlayerPrefs.SetInt(key, int.Parse(v)); else PlayerPrefs.SetInt(key, int.Parse(v)); }
		else if (kind == "float") { if (z) ZPlayerPrefs.SetFloat(key, F(v)); else PlayerPrefs.SetFloat(key, F(v)); }
		else { if (z) ZPlayerPrefs.SetString(key, v); else PlayerPrefs.SetString(key, v); }
	}
}
