using UnityEngine;

/// <summary>
/// A plant drawn as two crossed quads (flowers, fungi, grass tufts): nothing collides with it and
/// light passes through.
/// </summary>
public class CrossBlock : Block {

	public override bool IsSolid() {
		return false;
	}

	public override bool IsOpaque() {
		return false;
	}

}
