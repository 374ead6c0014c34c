/*
 * Writes the block-set catalogue that BlockSetImporter reads back in the same order: version 1,
 * the set count, then each set's name, block count and, per block, its type name and name.
 */
using System.IO;

public static class BlockSetExporter
{
    private const int VERSION = 1;

    public static void WriteBlockSet(BinaryWriter writer, BlockSet[] blockSet)
    {
        writer.Write(VERSION);
        writer.Write(blockSet.Length);
        for (int i = 0; i < blockSet.Length; i++)
        {
            WriteBlockSet(writer, blockSet[i]);
        }
    }

    /// <summary>
    /// The order of blocks written here fixes the table slot each block gets when the catalogue is
    /// imported.
    /// </summary>
    private static void WriteBlockSet(BinaryWriter writer, BlockSet blockSet)
    {
        writer.Write(blockSet.name);
        writer.Write(blockSet.Count);
        foreach (Block block in blockSet.GetBlocks())
        {
            writer.Write(block.GetType().Name);
            writer.Write(block.name);
        }
    }

}
