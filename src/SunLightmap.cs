using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sunlight of the map, 0..15 per cell. Each world column keeps a SunRay: ray is the lowest y the
/// sun reaches directly (one above the topmost block that stops light), rayInFluid the lowest y it
/// reaches through fluids (one above the topmost opaque block). Cells at or above ray have full
/// light; light spreads from there into the shade, one level less per step.
/// </summary>
public class SunLightmap : ILightmap {

	public const byte MAX_LIGHT = 15;

	public static readonly SunLightmap instance = new SunLightmap();

	readonly SunRay[] rays = new SunRay[1024 * 1024];
	readonly byte[][] lights = new byte[32 * 8 * 32][];

	public void Clear() {
		Array.Clear(rays, 0, rays.Length);
		Array.Clear(lights, 0, lights.Length);
	}

	public SunRay GetRay(int x, int z) {
		return rays[(z << 10) | x];
	}

	/// <summary>
	/// Light of a cell; a step out of the world (chunk -1) is open sky. In chunks the map does not
	/// have, the column's ray decides.
	/// </summary>
	public int GetLight(ChunkBlockIndex index) {
		if (!index.Check())
			return MAX_LIGHT;
		byte[] light = lights[index.chunk];
		if (light != null)
			return light[index.block];
		return IsUnderSun(index) ? MAX_LIGHT : 0;
	}

	/// <summary>
	/// Raises the cell's light to light. Returns true if it was lower; otherwise writes the cell's
	/// light into light and returns false.
	/// </summary>
	public bool SetMaxLight(ChunkBlockIndex index, ref byte light) {
		if (!index.Check())
			return false;
		byte[] array = GetArray(index.chunk);
		if (array[index.block] < light) {
			array[index.block] = light;
			return true;
		}
		light = array[index.block];
		return false;
	}

	/// <summary>
	/// Clears the cell's light. Returns true if it had some; light receives the old value.
	/// </summary>
	public bool RemoveLight(ChunkBlockIndex index, ref byte light) {
		if (!index.Check())
			return false;
		byte[] array = lights[index.chunk];
		if (array == null || array[index.block] == 0) {
			light = 0;
			return false;
		}
		light = array[index.block];
		array[index.block] = 0;
		return true;
	}

	byte[] GetArray(int chunkIndex) {
		byte[] array = lights[chunkIndex];
		if (array == null) {
			array = new byte[Chunk.SIZE * Chunk.SIZE * Chunk.SIZE];
			lights[chunkIndex] = array;
		}
		return array;
	}

	bool IsUnderSun(ChunkBlockIndex index) {
		BlockPosition chunkBlock = BlockIndex.ToPosition(index.block);
		ChunkPosition chunkPos = ChunkIndex.ToPosition(index.chunk);
		Vector3i pos = WorldPosition.ToWorldPosition(chunkPos, chunkBlock);
		return pos.y >= rays[(pos.z << 10) | pos.x].ray;
	}

	static bool PassesLight(DataBlock block) {
		Block b = block.block;
		return b == null || !b.IsOpaque();
	}

	/// <summary>
	/// Lights the whole map again: a ray per column of every chunk column the map has, full light
	/// above it, then breadth-first spreading through cells that let light pass.
	/// </summary>
	public void Compute(Map map) {
		Clear();
		Queue<ChunkBlockIndex> queue = new Queue<ChunkBlockIndex>();
		HashSet<int> columns = new HashSet<int>();
		foreach (Chunk chunk in map.chunks) {
			if (chunk != null)
				columns.Add(ChunkIndex.ToXZ(chunk.index));
		}
		// Every ray first, so that spreading sees the shade of the columns on all sides.
		foreach (int column in columns) {
			int top = TopChunk(map, column);
			for (int bz = 0; bz < 32; bz++) {
				for (int bx = 0; bx < 32; bx++) {
					ComputeRay(map, (column & 31) * 32 + bx, (column >> 5) * 32 + bz, top);
				}
			}
		}
		foreach (int column in columns) {
			int top = TopChunk(map, column);
			for (int bz = 0; bz < 32; bz++) {
				for (int bx = 0; bx < 32; bx++) {
					LightColumn(map, (column & 31) * 32 + bx, (column >> 5) * 32 + bz, top, queue);
				}
			}
		}
		Spread(map, queue);
	}

	static int TopChunk(Map map, int column) {
		int top = -1;
		for (int cy = 0; cy < 8; cy++) {
			if (map.GetChunk(ChunkIndex.ToXYZ(column, cy)) != null)
				top = cy;
		}
		return top;
	}

	void ComputeRay(Map map, int x, int z, int topChunk) {
		int ray = 0;
		int rayInFluid = 0;
		bool inFluid = false;
		for (int y = topChunk * 32 + 31; y >= 0; y--) {
			DataBlock block = map.GetBlock(new Vector3i(x, y, z));
			// Empty cells and plants let the sun through.
			if (block.IsEmpty() || !block.IsSolid() && !block.IsFluid())
				continue;
			if (block.IsFluid()) {
				if (!inFluid)
					ray = y + 1;
				inFluid = true;
				continue;
			}
			if (!inFluid)
				ray = y + 1;
			rayInFluid = y + 1;
			break;
		}
		if (!inFluid)
			rayInFluid = ray;
		SunRay sun;
		sun.ray = (byte)Mathf.Min(ray, 255);
		sun.rayInFluid = (byte)Mathf.Min(rayInFluid, 255);
		rays[(z << 10) | x] = sun;
	}

	void LightColumn(Map map, int x, int z, int topChunk, Queue<ChunkBlockIndex> queue) {
		int ray = rays[(z << 10) | x].ray;
		for (int y = topChunk * 32 + 31; y >= ray; y--) {
			ChunkBlockIndex index = WorldPosition.ToChunkAndBlockIndex(x, y, z);
			if (map.GetChunk(index.chunk) == null)
				continue;
			GetArray(index.chunk)[index.block] = MAX_LIGHT;
			// The lowest sunlit cell may spread down into leaves or water.
			if (y == ray || NeedsSpread(x, y, z))
				queue.Enqueue(index);
		}
	}

	/// <summary>
	/// A sunlit cell only has to spread when a side neighbour is below the sun.
	/// </summary>
	bool NeedsSpread(int x, int y, int z) {
		return IsShaded(x - 1, y, z) || IsShaded(x + 1, y, z) || IsShaded(x, y, z - 1) || IsShaded(x, y, z + 1);
	}

	bool IsShaded(int x, int y, int z) {
		if (!WorldPosition.Check(x, y, z))
			return false;
		return y < rays[(z << 10) | x].ray;
	}

	void Spread(Map map, Queue<ChunkBlockIndex> queue) {
		while (queue.Count > 0) {
			ChunkBlockIndex index = queue.Dequeue();
			byte light = lights[index.chunk][index.block];
			if (light <= 1)
				continue;
			byte next = (byte)(light - 1);
			SpreadTo(map, ChunkBlockIndex.AddX(index), next, queue);
			SpreadTo(map, ChunkBlockIndex.SubX(index), next, queue);
			SpreadTo(map, ChunkBlockIndex.AddY(index), next, queue);
			SpreadTo(map, ChunkBlockIndex.SubY(index), next, queue);
			SpreadTo(map, ChunkBlockIndex.AddZ(index), next, queue);
			SpreadTo(map, ChunkBlockIndex.SubZ(index), next, queue);
		}
	}

	void SpreadTo(Map map, ChunkBlockIndex index, byte light, Queue<ChunkBlockIndex> queue) {
		if (!index.Check() || map.GetChunk(index.chunk) == null)
			return;
		if (!PassesLight(map.GetBlock(index)))
			return;
		if (SetMaxLight(index, ref light))
			queue.Enqueue(index);
	}

}
