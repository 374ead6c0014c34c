using UnityEngine;

/// <summary>
/// 32x32x32 cells of the map, indexed by BlockIndex packing (y bits 0-4, x bits 5-9, z bits 10-14).
/// </summary>
public class Chunk {

	public const int SIZE = 32;

	public readonly DataBlock[] blocks = new DataBlock[SIZE * SIZE * SIZE];
	public readonly ChunkPosition position;
	/// <summary>
	/// position packed by ChunkPosition.ToIndex.
	/// </summary>
	public readonly int index;

	public Chunk(ChunkPosition position) {
		this.position = position;
		this.index = position.ToIndex();
	}

}
