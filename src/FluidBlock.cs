using UnityEngine;

/// <summary>
/// Water-like block: characters swim through it and light passes into it.
/// </summary>
public class FluidBlock : Block {

	public override bool IsSolid() {
		return false;
	}

	public override bool IsFluid() {
		return true;
	}

	public override bool IsOpaque() {
		return false;
	}

}
