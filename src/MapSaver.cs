/*
 * Saves a map by writing the block sets to BlockSet.bytes and the map to Map.bytes in the hidden
 * folder beside path, then packing that folder into the archive at path.
 */
using System.IO;
using UnityEngine;

public static class MapSaver
{
	public static void Export(string path, BlockSet[] blockSet, Map map)
	{
		string folderPath = SaveUtils.GetMapFolder(path);

		Directory.CreateDirectory(folderPath);

		string blockSetPath = Path.Combine(folderPath, "BlockSet.bytes");
		string mapPath = Path.Combine(folderPath, "Map.bytes");

		using (FileStream stream = File.Create(blockSetPath))
		using (BinaryWriter binaryWriter = new BinaryWriter(stream))
		{
			BlockSetExporter.WriteBlockSet(binaryWriter, blockSet);
		}

		using (FileStream stream = File.Create(mapPath))
		using (BinaryWriter binaryWriter = new BinaryWriter(stream))
		{
			MapExporter.WriteMap(binaryWriter, map);
		}

		// Compress returns without waiting for the packing to finish, so the folder is deleted
		// from the process Exited handler instead of here.
		System.EventHandler handler = delegate(object sender, System.EventArgs e)
		{
			Directory.Delete(folderPath, true);
		};

		SaveUtils.Compress(folderPath, path, handler);
	}
}
