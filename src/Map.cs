using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The voxel world: 32x8x32 chunks of 32³ blocks (world x and z 0..1023, y 0..255). Cells outside
/// the world or in chunks not made yet read as empty.
/// </summary>
public class Map : MonoBehaviour {

	public static Map instance;

	readonly Chunk[] chunkArray = new Chunk[32 * 8 * 32];

	/// <summary>
	/// Every chunk slot by chunk index; slots of chunks not made yet are null.
	/// </summary>
	public IEnumerable<Chunk> chunks {
		get { return chunkArray; }
	}

	void Awake() {
		instance = this;
	}

	void OnDestroy() {
		if (instance == this)
			instance = null;
	}

	/// <summary>
	/// Makes a fresh, empty map the current one: the current map is emptied, or a "Map" object is
	/// made when there is none.
	/// </summary>
	public static void Create() {
		if (instance != null) {
			Array.Clear(instance.chunkArray, 0, instance.chunkArray.Length);
		} else {
			instance = new GameObject("Map").AddComponent<Map>();
		}
		SunLightmap.instance.Clear();
	}

	/// <summary>
	/// The chunk at this chunk index, or null (also for -1, a step out of the world).
	/// </summary>
	public Chunk GetChunk(int chunkIndex) {
		if (chunkIndex < 0 || chunkIndex >= chunkArray.Length)
			return null;
		return chunkArray[chunkIndex];
	}

	/// <summary>
	/// The chunk at this chunk position, made empty if it does not exist yet.
	/// </summary>
	public Chunk GetChunkInstance(int x, int y, int z) {
		if (!ChunkPosition.Check(x, y, z))
			throw new ArgumentOutOfRangeException("chunk", "Chunk (" + x + ", " + y + ", " + z + ") is outside the world.");
		int index = ChunkPosition.ToIndex(x, y, z);
		Chunk chunk = chunkArray[index];
		if (chunk == null) {
			chunk = new Chunk(new ChunkPosition(x, y, z));
			chunkArray[index] = chunk;
		}
		return chunk;
	}

	public DataBlock GetBlock(Vector3i pos) {
		if (!WorldPosition.Check(pos))
			return default(DataBlock);
		return GetBlock(WorldPosition.ToChunkAndBlockIndex(pos));
	}

	public DataBlock GetBlock(ChunkBlockIndex index) {
		Chunk chunk = GetChunk(index.chunk);
		if (chunk == null)
			return default(DataBlock);
		return chunk.blocks[index.block];
	}

	/// <summary>
	/// Writes a cell, making its chunk if needed. A position outside the world is ignored.
	/// </summary>
	public void SetBlock(Vector3i pos, DataBlock block) {
		if (!WorldPosition.Check(pos))
			return;
		ChunkPosition chunkPos = WorldPosition.ToChunkPosition(pos);
		Chunk chunk = GetChunkInstance(chunkPos.x, chunkPos.y, chunkPos.z);
		chunk.blocks[WorldPosition.ToBlockIndex(pos)] = block;
	}

	public void SetBlock(ChunkBlockIndex index, DataBlock block) {
		if (!index.Check())
			return;
		ChunkPosition chunkPos = ChunkIndex.ToPosition(index.chunk);
		Chunk chunk = GetChunkInstance(chunkPos.x, chunkPos.y, chunkPos.z);
		chunk.blocks[index.block] = block;
	}

}
