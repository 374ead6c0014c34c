/*
 * Splits world block coordinates into a chunk part (coordinate >> 5) and a block part (coordinate
 * & 31), and joins them back. The parts feed the packed ChunkPosition and BlockPosition indices.
 * Check bounds x and z to 0..1023 and y to 0..255, which is 32 chunks across and 8 chunks high.
 */
using UnityEngine;

public static class WorldPosition {
	
	public static ChunkPosition ToChunkPosition(Vector3i pos) {
		return ToChunkPosition(pos.x, pos.y, pos.z);
	}
	
	/// <summary>
	/// The arithmetic shift floors, so x -1 gives chunk -1, while ToBlockPosition gives block 31
	/// for the same x.
	/// </summary>
	public static ChunkPosition ToChunkPosition(int x, int y, int z) {
		ChunkPosition pos;
		pos.x = (sbyte)(x >> 5);
		pos.y = (sbyte)(y >> 5);
		pos.z = (sbyte)(z >> 5);
		return pos;
	}

	public static int ToChunkIndex(Vector3i pos) {
		return ToChunkIndex(pos.x, pos.y, pos.z);
	}
	
	public static int ToChunkIndex(int x, int y, int z) {
		int cx = x >> 5;
		int cy = y >> 5;
		int cz = z >> 5;
		return ChunkPosition.ToIndex(cx, cy, cz);
	}

	public static BlockPosition ToBlockPosition(Vector3i pos) {
		return ToBlockPosition(pos.x, pos.y, pos.z);
	}
	
	public static BlockPosition ToBlockPosition(int x, int y, int z) {
		BlockPosition pos;
		pos.x = (sbyte)(x & 31);
		pos.y = (sbyte)(y & 31);
		pos.z = (sbyte)(z & 31);
		return pos;
	}

	public static int ToBlockIndex(Vector3i pos) {	
		return ToBlockIndex(pos.x, pos.y, pos.z);
	}
	
	public static int ToBlockIndex(int x, int y, int z) {
		int bx = x & 31;
		int by = y & 31;
		int bz = z & 31;
		return BlockPosition.ToIndex(bx, by, bz);
	}
	
	public static ChunkBlockIndex ToChunkAndBlockIndex(Vector3i pos) {
		return ToChunkAndBlockIndex(pos.x, pos.y, pos.z);
	}
	
	/// <summary>
	/// Example: world (70, 40, 5) gives chunk (2, 1, 0) and block (6, 8, 5).
	/// </summary>
	public static ChunkBlockIndex ToChunkAndBlockIndex(int x, int y, int z) {
		int cx = x >> 5;
		int cy = y >> 5;
		int cz = z >> 5;
		
		int bx = x & 31;
		int by = y & 31;
		int bz = z & 31;
		
		ChunkBlockIndex index;
		index.chunk = ChunkPosition.ToIndex(cx, cy, cz);
		index.block = BlockPosition.ToIndex(bx, by, bz);
		return index;
	}
	
	public static void ToChunkAndBlockY(int worldY, out int chunkY, out int blockY) {
		chunkY = worldY >> 5;
		blockY = worldY & 0x1F;
	}
	
	/// <summary>
	/// Uses + where ToWorldY uses |; the two agree while block coordinates stay within 0..31.
	/// </summary>
	public static Vector3i ToWorldPosition(ChunkPosition chunkPos, BlockPosition blockPos) {
		Vector3i pos;
		pos.x = (chunkPos.x << 5) + blockPos.x;
		pos.y = (chunkPos.y << 5) + blockPos.y;
		pos.z = (chunkPos.z << 5) + blockPos.z;
		return pos;
	}
	
	public static int ToWorldY(int chunkY, int blockY) {
		return (chunkY << 5) | blockY;
	}
	
	public static bool Check(Vector3i pos) {
		return Check(pos.x, pos.y, pos.z);
	}
	
	/// <summary>
	/// Masking with 1023 or 255 leaves a value unchanged only when it is in range, so any negative
	/// value fails.
	/// </summary>
	public static bool Check(int x, int y, int z) {
		return (x & 1023) == x && (y & 255) == y && (z & 1023) == z;
	}

}
