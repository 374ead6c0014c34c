using UnityEngine;

/// <summary>
/// A stair turned by the cell's direction; its shape is StairCollision.box1 and box2.
/// </summary>
public class StairBlock : Block {

	public override bool IsOpaque() {
		return false;
	}

}
