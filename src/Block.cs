using UnityEngine;

/// <summary>
/// A kind of block in a block set. Its name is the catalogue name (see Blocks) that generators look
/// up and that saves store. Cells refer to it by ID through the active block sets (MapManager).
/// </summary>
public class Block : ScriptableObject {

	/// <summary>
	/// ID of this block in the active block sets, kept by MapManager.
	/// </summary>
	[System.NonSerialized]
	internal byte id;

	/// <summary>
	/// Solid blocks stop characters and rays; plants and fluids do not.
	/// </summary>
	public virtual bool IsSolid() {
		return true;
	}

	public virtual bool IsFluid() {
		return false;
	}

	/// <summary>
	/// Opaque blocks stop sunlight and its spreading; leaves, plants, fluids and shaped blocks let
	/// light through.
	/// </summary>
	public virtual bool IsOpaque() {
		return true;
	}

}
