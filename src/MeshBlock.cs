using UnityEngine;

/// <summary>
/// A block drawn with its own model (skull, fireplace, chest ...). bounds is its shape inside the
/// block before it is turned by the cell's direction.
/// </summary>
public class MeshBlock : Block {

	public Box bounds = new Box(Vector3.zero, Vector3.one);

	public override bool IsOpaque() {
		return false;
	}

}
