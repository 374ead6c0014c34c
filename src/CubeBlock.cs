using UnityEngine;

/// <summary>
/// A plain full cube (rock, brick, wood, ...). Alpha cubes such as leaves and ice still collide but
/// let light through.
/// </summary>
public class CubeBlock : Block {

	public bool alpha;

	public override bool IsOpaque() {
		return !alpha;
	}

}
