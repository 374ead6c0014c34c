/*
 * Manages save archives in a Saves folder under Application.dataPath. It lists .7z files, picks
 * the next numbered name, works out the hidden working folder for an archive, and runs the 7z
 * program to pack or unpack it.
 */
using System;
using System.IO;
using UnityEngine;

public static class SaveUtils
{
	// The 7-Zip program: environment variable SEVENZIP, else "7z" from the PATH (Debian's p7zip-full).
	private static readonly string _7zPath = Environment.GetEnvironmentVariable("SEVENZIP") ?? "7z";
	private static readonly string savesPath = Application.dataPath + "/Saves/";

	public static string[] GetSaves()
	{
		Directory.CreateDirectory(savesPath);
		return Directory.GetFiles(savesPath, "*.7z");
	}

	public static string GetNewSavePath()
	{
		return Path.Combine(savesPath, GetNewSaveName());
	}

	private static string GetNewSaveName()
	{
		int highestIdx = 0;

		foreach (string item in GetSaves())
		{
			string filename = Path.GetFileNameWithoutExtension(item);
			int index;

			if (int.TryParse(filename, out index))
				highestIdx = Mathf.Max(highestIdx, index);
		}

		// Names that are not numbers are ignored: saves 1.7z, 4.7z and a.7z give 5.7z, and an
		// empty folder gives 1.7z.
		return (highestIdx + 1) + ".7z";
	}

	public static string GetMapFolder(string path)
	{
		string pathWithoutExtension = Path.ChangeExtension(path, null);
		// Example: Saves/3.7z maps to Saves/.3, a dot-prefixed folder beside the archive.
		return Path.Combine(Path.GetDirectoryName(pathWithoutExtension), '.' + Path.GetFileName(pathWithoutExtension));
	}

	public static void Compress(string sourceDir, string archiveFile, EventHandler exited)
	{
		// The wildcard packs the folder's contents rather than the folder itself.
		sourceDir = Path.Combine(sourceDir, "*");

		var cmd = new System.Diagnostics.ProcessStartInfo(_7zPath);
		cmd.UseShellExecute = false;
		cmd.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

		// The "a" command adds the files to a 7z archive using LZMA2 at maximum level 9.
		cmd.Arguments = string.Format("a -t7z -m0=lzma2 -mx9 {0} {1}", archiveFile.AddQuotes(), sourceDir.AddQuotes());

		var process = new System.Diagnostics.Process();
		process.StartInfo = cmd;
		process.EnableRaisingEvents = true;
		process.Exited += exited;
		// Returns at once; the exited handler runs when the 7z process ends.
		process.Start();
	}

	public static void Decompression(string archiveFile, string targetDir)
	{
		System.Diagnostics.Process process = System.Diagnostics.Process.Start(
			new System.Diagnostics.ProcessStartInfo(_7zPath)
			{
				UseShellExecute = false,
				WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
				Arguments = string.Format("e {0} -o{1}", archiveFile.AddQuotes(), targetDir.AddQuotes())
			}
		);

		process.WaitForExit();
	}

	private static string AddQuotes(this string value)
	{
		return '\"' + value + '\"';
	}
}
