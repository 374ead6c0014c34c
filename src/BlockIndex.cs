/*
 * Packs a block's local coordinates within a chunk into one int and reads them back. The layout,
 * set by BlockPosition.ToIndex, puts y in bits 0–4, x in bits 5–9 and z in bits 10–14. BlockIndex
 * builds its step constants and field masks from that packing, so the two types must keep the same
 * layout. The masks let callers test an axis for its 0 or 31 edge, or force it there, without
 * unpacking.
 */
using System;
using UnityEngine;

public static class BlockIndex {

	/// <summary>
	/// Adding DY (1), DX (32) or DZ (1024) moves one block along that axis, but only while the
	/// field does not pass 31.
	/// </summary>
	public static readonly int DX = BlockPosition.ToIndex(1, 0, 0);
	public static readonly int DY = BlockPosition.ToIndex(0, 1, 0);
	public static readonly int DZ = BlockPosition.ToIndex(0, 0, 1);

	/// <summary>
	/// Each mask covers one 5-bit field: Y_MASK is 31, X_MASK is 992 and Z_MASK is 31744.
	/// </summary>
	public static readonly int X_MASK = BlockPosition.ToIndex(31, 0, 0);
	public static readonly int Y_MASK = BlockPosition.ToIndex(0, 31, 0);
	public static readonly int Z_MASK = BlockPosition.ToIndex(0, 0, 31);

	public static BlockPosition ToPosition(int index) {
		BlockPosition pos;
		pos.y = (sbyte)((index & Y_MASK) >> 0);
		pos.x = (sbyte)((index & X_MASK) >> 5);
		pos.z = (sbyte)((index & Z_MASK) >> 10);
		return pos;
	}

	/// <summary>
	/// Dropping the 5 y bits leaves a 10-bit column index with x in the low bits and z above; for x
	/// 3, y 7, z 2 the index 2151 becomes 67.
	/// </summary>
	public static int ToXZ(int index) {
		return index >> 5;
	}
	/// <summary>
	/// Inverse of ToXZ; y is not masked, so it must be 0..31 or it spills into the x bits.
	/// </summary>
	public static int ToXYZ(int index, int y) {
		return (index << 5) | y;
	}
	public static int ToXYZ(int index) {
		return (index << 5);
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

	/// <summary>
	/// Clearing a field moves that axis to 0 and setting it moves the axis to 31; the other two
	/// coordinates stay unchanged.
	/// </summary>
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
		BlockPosition pos = ToPosition(index);
		string x = ToBinary(pos.x, 5);
		string y = ToBinary(pos.y, 5);
		string z = ToBinary(pos.z, 5);
		return string.Format("BlockIndex: ({0} {1} {2})", x, y, z);
	}
	/// <summary>
	/// Left-pads with zeros to the requested length, so each 5-bit field prints at a fixed width.
	/// </summary>
	internal static string ToBinary(int v, int length) {
		string b = Convert.ToString(v, 2);
		while(b.Length < length) {
			b = '0' + b;
		}
		return b;
	}
}

public struct BlockPosition {

	public sbyte x;
	public sbyte y;
	public sbyte z;

	public static readonly BlockPosition zero = new BlockPosition();

	/// <summary>
	/// The casts truncate to sbyte with no range check; use Check to confirm the result lies inside
	/// a chunk.
	/// </summary>
	public BlockPosition(int x, int y, int z) {
		this.x = (sbyte)x;
		this.y = (sbyte)y;
		this.z = (sbyte)z;
	}
	
	public int ToIndex() {
		return ToIndex(x, y, z);
	}

	/// <summary>
	/// Coordinates must be 0..31 because nothing masks them; a larger value overlaps the next
	/// field, so bx 32 gives 1024, the same index as bz 1.
	/// </summary>
	public static int ToIndex(int bx, int by, int bz) {
		return (bz << 10) | (bx << 5) | (by << 0);
	}

	public bool Check() {
		return Check(x, y, z);
	}

	/// <summary>
	/// True only when each coordinate is 0..31; a negative value fails because the mask clears its
	/// sign bits.
	/// </summary>
	public static bool Check(int x, int y, int z) {
		return (x & 31) == x && (y & 31) == y && (z & 31) == z;
	}

	/// <summary>
	/// Results are not wrapped, so stepping past a chunk edge gives values outside 0..31, which
	/// Check then rejects.
	/// </summary>
	public static BlockPosition operator -(BlockPosition a, Vector3i b) {
		return new BlockPosition(a.x - b.x, a.y - b.y, a.z - b.z);
	}
	public static BlockPosition operator +(BlockPosition a, Vector3i b) {
		return new BlockPosition(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static explicit operator Vector3i(BlockPosition pos) {
		return new Vector3i(pos.x, pos.y, pos.z);
	}
	public static implicit operator Vector3(BlockPosition pos) {
		return new Vector3(pos.x, pos.y, pos.z);
	}

	public override string ToString() {
		return string.Format("BlockPosition: ({0} {1} {2})", x, y, z);
	}

}
