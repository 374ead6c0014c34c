using UnityEngine;

/// <summary>
/// Integer block coordinate of the voxel world. Converts to Vector3 implicitly, so it can be passed
/// where a block position as Vector3 is expected.
/// </summary>
public struct Vector3i {

	public int x;
	public int y;
	public int z;

	public static readonly Vector3i zero = new Vector3i(0, 0, 0);
	public static readonly Vector3i one = new Vector3i(1, 1, 1);
	public static readonly Vector3i up = new Vector3i(0, 1, 0);

	public Vector3i(int x, int y, int z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public Vector3i Mul(int value) {
		return new Vector3i(x * value, y * value, z * value);
	}

	/// <summary>
	/// Converts a Vector3 holding whole numbers (e.g. a spot received over the network) to a block
	/// coordinate, rounding to the nearest integer.
	/// </summary>
	public static Vector3i ConvertToVector3(Vector3 v) {
		return new Vector3i(Mathf.RoundToInt(v.x), Mathf.RoundToInt(v.y), Mathf.RoundToInt(v.z));
	}

	/// <summary>
	/// The block that contains the point.
	/// </summary>
	public static Vector3i Floor(Vector3 v) {
		return new Vector3i(Mathf.FloorToInt(v.x), Mathf.FloorToInt(v.y), Mathf.FloorToInt(v.z));
	}

	public static Vector3i operator +(Vector3i a, Vector3i b) {
		return new Vector3i(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static bool operator ==(Vector3i a, Vector3i b) {
		return a.x == b.x && a.y == b.y && a.z == b.z;
	}

	public static bool operator !=(Vector3i a, Vector3i b) {
		return !(a == b);
	}

	public static implicit operator Vector3(Vector3i v) {
		return new Vector3(v.x, v.y, v.z);
	}

	public override bool Equals(object obj) {
		return obj is Vector3i && this == (Vector3i)obj;
	}

	public override int GetHashCode() {
		return (x * 73856093) ^ (y * 19349663) ^ (z * 83492791);
	}

	public override string ToString() {
		return string.Format("({0}, {1}, {2})", x, y, z);
	}

}
