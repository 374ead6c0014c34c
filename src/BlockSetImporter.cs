/*
 * Reads the catalogue written by BlockSetExporter and matches each saved set by name against the
 * BlockSet assets loaded through Resources. While reading, it builds newIndices, a table from
 * saved block ID to current block ID: slot 0 stays 0, and each saved block appends one slot in
 * file order. MapImporter reads that static table, so a catalogue must be read before a map.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class BlockSetImporter
{
    private const int VERSION = 1;

    /// <summary>
    /// Table from the last catalogue read: slot k holds the current ID for saved ID k.
    /// </summary>
    public static int[] newIndices;

    // IDs taken so far by the loaded sets (ID 0 included) while a catalogue is read.
    private static int loadedCount;

    public static BlockSet[] ReadBlockSet(BinaryReader reader)
    {
        int version = reader.ReadInt32();
        if (version == VERSION)
        {
            return ReadBlockSet_V1(reader);
        }
        // Any version other than 1 returns null and leaves newIndices as it was.
        return null;
    }

    private static BlockSet[] ReadBlockSet_V1(BinaryReader reader)
    {
        List<int> newIndices = new List<int>(256) { 0 };
        loadedCount = 1;
        Dictionary<string, BlockSet> resources = GetAllBlockSet();
        int blockSetCount = reader.ReadInt32();
        BlockSet[] blockSet = new BlockSet[blockSetCount];
        for (int i = 0; i < blockSetCount; i++)
        {
            blockSet[i] = ReadBlockSet(reader, newIndices, resources);
        }
        BlockSetImporter.newIndices = newIndices.ToArray();
        return blockSet;
    }

    private static Dictionary<string, BlockSet> GetAllBlockSet()
    {
        BlockSet[] blockSetList = Resources.LoadAll<BlockSet>(string.Empty);

        Dictionary<string, BlockSet> blockSetDic = new Dictionary<string, BlockSet>();
        foreach (BlockSet blockSet in blockSetList)
        {
            // Set names must be unique among the loaded assets, because Dictionary.Add throws on a
            // repeated key.
            blockSetDic.Add(blockSet.name, blockSet);
        }
        return blockSetDic;
    }

    private static BlockSet ReadBlockSet(BinaryReader reader, List<int> newIndices, Dictionary<string, BlockSet> resources)
    {
        string blockSetName = reader.ReadString();

        BlockSet blockSet;
        resources.TryGetValue(blockSetName, out blockSet);
        if (blockSet == null)
        {
            Debug.Log($"Error: BlockSet {blockSetName} is not found.");
        }

        // The offset counts the loaded blocks of the sets before, so a block found at position p in
        // this set gets p + offset. A name not found, or a set not found, maps to 0.
        int offset = loadedCount;
        int blockCount = reader.ReadInt32();
        for (int i = 0; i < blockCount; i++)
        {
            string blockType = reader.ReadString();
            string blockName = reader.ReadString();

            // Example: if sets of 3 and 2 blocks were loaded before, offset is 6, so this set's
            // block at position 1 maps to 7.
            int index = blockSet == null ? -1 : BlockSet.FindBlockIndex(blockSet.GetBlocks(), blockName);
            if (index == -1)
            {
                newIndices.Add(0);
            }
            else
            {
                newIndices.Add(index + offset);
            }
        }
        // A set that was not found adds nothing here, so the next set keeps the same offset.
        if (blockSet != null)
            loadedCount += blockSet.Count;
        return blockSet;
    }

}
