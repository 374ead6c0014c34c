// Setup and checks the areas' tests share (used through `using static TestSupport;`).
using System;
using System.IO;
using System.Linq;
using SIS;
using UnityEngine;
using UnityEngine.UI;

public static class TestSupport
{
	/// <summary>
	/// After Host.Reset(): a new, empty save (prefs, encrypted prefs, billing data) in the temp folder,
	/// the play/ scenes registered, nothing printed; a seed other than 0 seeds Random with it.
	/// </summary>
	public static void FreshSave(int seed = 0)
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
		Directory.CreateDirectory(dir);
		string n = Guid.NewGuid().ToString("N");
		PlayerPrefs.FilePath = Path.Combine(dir, n + ".prefs");
		ZPlayerPrefs.FilePath = Path.Combine(dir, n + ".zprefs");
		DBManager.FilePath = Path.Combine(dir, n + ".sisdb");
		Program.RegisterScenes();
		Host.Output = null;
		if (seed != 0) UnityEngine.Random.InitState(seed);
	}

	/// <summary>A party member as the tutorial and earlier battles leave it.</summary>
	public static void Member(int slot, string name, int level, float health = 0)
	{
		ZPlayerPrefs.SetString("Slot" + slot, name);
		ZPlayerPrefs.SetInt(name + "Level", level);
		if (health != 0) ZPlayerPrefs.SetFloat(name + "Health", health);
	}

	/// <summary>Loads a story overworld area, runs its first frames and returns its player.</summary>
	public static Player_Story Load(string scene)
	{
		Host.LoadScene(scene);
		Host.Run(2);
		return UnityEngine.Object.FindObjectOfType<Player_Story>();
	}

	/// <summary>Some line shown since the reset contains text.</summary>
	public static bool Seen(string text) { return Host.Lines.Any(l => l.Contains(text)); }
	/// <summary>Some Text showed exactly text (at its end).</summary>
	public static bool Shown(string text) { return Host.Lines.Any(l => l.StartsWith("[text]") && l.EndsWith(text)); }
	public static bool Active(string name) { return Host.Find(name).activeInHierarchy; }
	public static string TextOf(string name) { return Host.Find(name).GetComponent<Text>().text; }
}
