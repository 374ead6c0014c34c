using UnityEngine;

/// <summary>
/// Chunk coordinate in the 32x8x32 chunk grid: x and z 0..31, y 0..7. Packed by ToIndex as y in
/// bits 0-2, x in bits 3-7 and z in bits 8-12 (see ChunkIndex).
/// </summary>
public struct ChunkPosition {

	public sbyte x;
	public sbyte y;
	public sbyte z;

	public ChunkPosition(int x, int y, int z) {
		this.x = (sbyte)x;
		this.y = (sbyte)y;
		this.z = (sbyte)z;
	}

	public int ToIndex() {
		return ToIndex(x, y, z);
	}

	public static int ToIndex(int cx, int cy, int cz) {
		// Inputs are not masked, like BlockPosition.ToIndex; Check verifies the range first.
		return (cz << 8) | (cx << 3) | (cy << 0);
	}

	public static bool Check(int x, int y, int z) {
		return (x & 31) == x && (y & 7) == y && (z & 31) == z;
	}

	public override string ToString() {
		return string.Format("ChunkPosition: ({0} {1} {2})", x, y, z);
	}

}
