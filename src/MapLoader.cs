/*
 * Loads a saved map archive. It unpacks the archive through SaveUtils into a hidden sibling
 * folder, reads the block sets and hands them to MapManager, then reads the map into Map.instance.
 * The unpacked folder is deleted afterwards.
 */
using System.IO;
using UnityEngine;

public static class MapLoader
{
	public static void Import(string path)
	{
		Map.Create();

		string folderPath = SaveUtils.GetMapFolder(path);
		// Decompression waits for extraction to finish, so both files exist before they are
		// opened.
		SaveUtils.Decompression(path, folderPath);

		string blockSetPath = Path.Combine(folderPath, "BlockSet.bytes");
		string mapPath = Path.Combine(folderPath, "Map.bytes");

		BlockSet[] blockSet;
		using (FileStream stream = File.Open(blockSetPath, FileMode.Open))
		using (BinaryReader binaryReader = new BinaryReader(stream))
		{
			blockSet = BlockSetImporter.ReadBlockSet(binaryReader);
			MapManager.instance.SetBlockSet(blockSet);
		}

		// An unknown catalogue version gives no block sets and no ID table: the map stays empty.
		if (blockSet == null)
		{
			Directory.Delete(folderPath, true);
			return;
		}

		using (FileStream stream = File.Open(mapPath, FileMode.Open))
		using (BinaryReader binaryReader = new BinaryReader(stream))
		{
			MapImporter.ReadMap(binaryReader, Map.instance);
		}

		Directory.Delete(folderPath, true);
	}
}
