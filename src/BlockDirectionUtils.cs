using UnityEngine;

/// <summary>
/// Turns block geometry by a BlockDirection in quarter turns about the vertical axis: Forward 0°,
/// Right 90°, Backward 180°, Left 270° (as Quaternion.Euler(0, angle, 0), +Z being forward).
/// </summary>
public static class BlockDirectionUtils {

	/// <summary>
	/// Turns a vertex given inside the block (0..1) about the block's centre line x = z = 0.5.
	/// </summary>
	public static Vector3 TransformBlockVertex(Vector3 v, BlockDirection dir) {
		switch (dir) {
			case BlockDirection.Right:
				return new Vector3(v.z, v.y, 1 - v.x);
			case BlockDirection.Backward:
				return new Vector3(1 - v.x, v.y, 1 - v.z);
			case BlockDirection.Left:
				return new Vector3(1 - v.z, v.y, v.x);
			default:
				return v;
		}
	}

	/// <summary>
	/// Turns a direction (a normal) only.
	/// </summary>
	public static Vector3 TransformVector(Vector3 v, BlockDirection dir) {
		switch (dir) {
			case BlockDirection.Right:
				return new Vector3(v.z, v.y, -v.x);
			case BlockDirection.Backward:
				return new Vector3(-v.x, v.y, -v.z);
			case BlockDirection.Left:
				return new Vector3(-v.z, v.y, v.x);
			default:
				return v;
		}
	}

	/// <summary>
	/// The next direction a quarter turn on: Forward, Right, Backward, Left, Forward.
	/// </summary>
	public static BlockDirection QuarterTurn(BlockDirection dir) {
		switch (dir) {
			case BlockDirection.Forward:
				return BlockDirection.Right;
			case BlockDirection.Right:
				return BlockDirection.Backward;
			case BlockDirection.Backward:
				return BlockDirection.Left;
			default:
				return BlockDirection.Forward;
		}
	}

}
