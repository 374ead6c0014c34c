using UnityEngine;

/// <summary>
/// One cell of a chunk: the block's ID in the active block sets (0 = empty) and one byte of data.
/// Data bits 0-1 hold the block's direction; doors use bit 2 (upper half) and bit 3 (open).
/// </summary>
public struct DataBlock {

	public byte blockID;
	public byte data;

	public DataBlock(Block block) {
		blockID = MapManager.GetID(block);
		data = 0;
	}

	/// <summary>
	/// The block behind blockID in the active block sets; null for an empty cell. Setting a block
	/// stores its ID (null stores 0).
	/// </summary>
	public Block block {
		get { return MapManager.GetBlock(blockID); }
		set { blockID = MapManager.GetID(value); }
	}

	public BlockDirection direction {
		get { return (BlockDirection)(data & 3); }
	}

	public bool IsEmpty() {
		return blockID == 0;
	}

	public bool IsSolid() {
		Block b = block;
		return b != null && b.IsSolid();
	}

	public bool IsFluid() {
		Block b = block;
		return b != null && b.IsFluid();
	}

}
