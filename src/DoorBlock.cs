using UnityEngine;

/// <summary>
/// A door two blocks high. The lower cell is the main part; data bit 2 marks the upper cell and bit
/// 3 an open door, which is turned a quarter turn further than its direction.
/// </summary>
public class DoorBlock : Block {

	public const byte UPPER = 4;
	public const byte OPEN = 8;

	/// <summary>
	/// The door leaf over both cells, inside the block before it is turned.
	/// </summary>
	public static Box box {
		get { return new Box(new Vector3(0, 0, 0), new Vector3(1, 2, 0.1875f)); }
	}

	public override bool IsOpaque() {
		return false;
	}

	/// <summary>
	/// For the upper cell, moves pos one down and gives the lower cell's block; the lower cell is
	/// left as it is.
	/// </summary>
	public static void GetMainPart(ref DataBlock block, ref Vector3i pos) {
		if ((block.data & UPPER) != 0) {
			pos.y -= 1;
			block = Map.instance.GetBlock(pos);
		}
	}

	public static BlockDirection GetFinalBlockDirection(DataBlock block) {
		BlockDirection direction = block.direction;
		if ((block.data & OPEN) != 0)
			direction = BlockDirectionUtils.QuarterTurn(direction);
		return direction;
	}

}
