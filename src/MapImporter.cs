/*
 * Reads the chunks written by MapExporter into map and translates each saved block ID through
 * BlockSetImporter.newIndices, so the block-set catalogue must be read first. A version other than
 * 1 reads nothing.
 */
using System.IO;

public static class MapImporter
{
    private const int VERSION = 1;

    public static void ReadMap(BinaryReader reader, Map map)
    {
        int version = reader.ReadInt32();
        if (version == VERSION)
        {
            int chunkCount = reader.ReadInt32();
            for (int i = 0; i < chunkCount; i++)
            {
                ReadChunk(reader, map);
            }
        }
    }

    private static void ReadChunk(BinaryReader reader, Map map)
    {
        int x = reader.ReadInt32();
        int y = reader.ReadInt32();
        int z = reader.ReadInt32();
        Chunk chunk = map.GetChunkInstance(x, y, z);
        int[] newIndices = BlockSetImporter.newIndices;
        for (int i = 0; i < 32 * 32 * 32; i++)
        {
            byte id = reader.ReadByte();
            // IDs beyond the table become 0; for example, with a 5-slot table, saved ID 7 reads as
            // 0.
            chunk.blocks[i].blockID = id < newIndices.Length ? (byte)newIndices[id] : (byte)0;
        }
        // When the flag is clear, this method does not set the chunk's data bytes.
        bool hasData = reader.ReadBoolean();
        if (hasData)
        {
            for (int i = 0; i < 32 * 32 * 32; i++)
            {
                chunk.blocks[i].data = reader.ReadByte();
            }
        }
    }

}
