/*
 * Writes the map's chunks in the layout MapImporter reads: version 1, the number of kept chunks,
 * then each chunk. Null chunks and chunks whose blocks are all empty are left out. The kept chunks
 * are gathered first because their count is written before them.
 */
using System.Collections.Generic;
using System.IO;

public static class MapExporter
{
    private const int VERSION = 1;

    public static void WriteMap(BinaryWriter writer, Map map)
    {
        writer.Write(VERSION);
        List<Chunk> chunks = new List<Chunk>();
        foreach (Chunk chunk in map.chunks)
        {
            if (chunk != null && !IsChunkEmpty(chunk))
            {
                chunks.Add(chunk);
            }
        }
        writer.Write(chunks.Count);
        foreach (Chunk chunk in chunks)
        {
            WriteChunk(writer, chunk);
        }
    }

    private static bool IsChunkEmpty(Chunk chunk)
    {
        foreach (DataBlock block in chunk.blocks)
        {
            if (!block.IsEmpty())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Each chunk is written as its position in three ints, one ID per block, a flag, and then one
    /// data byte per block only when the flag is set.
    /// </summary>
    private static void WriteChunk(BinaryWriter writer, Chunk chunk)
    {
        ChunkPosition pos = chunk.position;
        writer.Write((int)pos.x);
        writer.Write((int)pos.y);
        writer.Write((int)pos.z);
        foreach (DataBlock block in chunk.blocks)
        {
            writer.Write(block.blockID);
        }
        bool hasData = HasData(chunk);
        writer.Write(hasData);
        if (hasData)
        {
            foreach (DataBlock block in chunk.blocks)
            {
                writer.Write(block.data);
            }
        }
    }

    /// <summary>
    /// Returns true if any block's data byte is non-zero; when it is false, the data bytes are not
    /// written.
    /// </summary>
    private static bool HasData(Chunk chunk)
    {
        foreach (DataBlock block in chunk.blocks)
        {
            if (block.data != 0)
            {
                return true;
            }
        }
        return false;
    }

}
