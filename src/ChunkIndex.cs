/*
 * Packs a chunk's position in the world into one int, as BlockIndex does for blocks. Here
 * ToPosition reads a 3-bit y (0..7) from bits 0–2, x from bits 3–7 and z from bits 8–12. The step
 * constants and masks come from ChunkPosition.ToIndex, and ChunkBlockIndex uses them to carry a
 * block step into the neighbouring chunk.
 */
using UnityEngine;

public static class ChunkIndex {

	public static readonly int DX = ChunkPosition.ToIndex(1, 0, 0);
	public static readonly int DY = ChunkPosition.ToIndex(0, 1, 0);
	public static readonly int DZ = ChunkPosition.ToIndex(0, 0, 1);

	public static readonly int X_MASK = ChunkPosition.ToIndex(31, 0, 0);
	/// <summary>
	/// Only 7 here, so a column holds 8 chunks, which matches the 0..255 world y that
	/// WorldPosition.Check allows.
	/// </summary>
	public static readonly int Y_MASK = ChunkPosition.ToIndex(0, 7, 0);
	public static readonly int Z_MASK = ChunkPosition.ToIndex(0, 0, 31);

	public static ChunkPosition ToPosition(int index) {
		ChunkPosition pos;
		pos.y = (sbyte)((index & Y_MASK) >> 0);
		pos.x = (sbyte)((index & X_MASK) >> 3);
		pos.z = (sbyte)((index & Z_MASK) >> 8);
		return pos;
	}

	/// <summary>
	/// Drops the 3 y bits to give the x/z column index; ToXYZ puts them back, and its y must stay
	/// within 0..7.
	/// </summary>
	public static int ToXZ(int index) {
		return index >> 3;
	}
	public static int ToXYZ(int index, int y) {
		return (index << 3) | y;
	}
	public static int ToXYZ(int index) {
		return (index << 3);
	}

	public static int GetY(int index) {
		return index & Y_MASK;
	}


	public static bool IsMinX(int index) {
		return (index & X_MASK) == 0;
	}
	public static bool IsMaxX(int index) {
		return (index & X_MASK) == X_MASK;
	}

	public static bool IsMinY(int index) {
		return (index & Y_MASK) == 0;
	}
	public static bool IsMaxY(int index) {
		return (index & Y_MASK) == Y_MASK;
	}

	public static bool IsMinZ(int index) {
		return (index & Z_MASK) == 0;
	}
	public static bool IsMaxZ(int index) {
		return (index & Z_MASK) == Z_MASK;
	}

	public static int xMin(int index) {
		return (index & ~X_MASK);
	}
	public static int xMax(int index) {
		return (index | X_MASK);
	}

	public static int yMin(int index) {
		return (index & ~Y_MASK);
	}
	public static int yMax(int index) {
		return (index | Y_MASK);
	}

	public static int zMin(int index) {
		return (index & ~Z_MASK);
	}
	public static int zMax(int index) {
		return (index | Z_MASK);
	}

	public static string ToString(int index) {
		ChunkPosition pos = ToPosition(index);
		string x = BlockIndex.ToBinary(pos.x, 5);
		// These widths match the field sizes of 5, 3 and 5 bits.
		string y = BlockIndex.ToBinary(pos.y, 3);
		string z = BlockIndex.ToBinary(pos.z, 5);
		return string.Format("ChunkIndex: ({0} {1} {2})", x, y, z);
	}

}
