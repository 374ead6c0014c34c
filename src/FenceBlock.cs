using UnityEngine;

/// <summary>
/// A fence post that grows arms toward neighbouring fences and solid blocks.
/// </summary>
public class FenceBlock : Block {

	static readonly Box post = new Box(new Vector3(0.375f, 0, 0.375f), new Vector3(0.625f, 1.5f, 0.625f));
	static readonly Box armLeft = new Box(new Vector3(0, 0, 0.4375f), new Vector3(0.375f, 1.5f, 0.5625f));
	static readonly Box armRight = new Box(new Vector3(0.625f, 0, 0.4375f), new Vector3(1, 1.5f, 0.5625f));
	static readonly Box armBack = new Box(new Vector3(0.4375f, 0, 0), new Vector3(0.5625f, 1.5f, 0.375f));
	static readonly Box armFront = new Box(new Vector3(0.4375f, 0, 0.625f), new Vector3(0.5625f, 1.5f, 1));

	public override bool IsOpaque() {
		return false;
	}

	/// <summary>
	/// Boxes inside the block: main is the post; arm1/arm2 point to -X/+X (entrance1 when either
	/// side connects), arm3/arm4 to -Z/+Z (entrance2). An arm whose side does not connect is the
	/// post itself. Neighbours in other chunks are found through the map.
	/// </summary>
	public static void ComputeBoxes(Chunk chunk, int blockIndex, out Box main, out Box arm1, out Box arm2, out Box arm3, out Box arm4, out bool entrance1, out bool entrance2) {
		bool left = Connects(ChunkBlockIndex.SubX(chunk.index, blockIndex));
		bool right = Connects(ChunkBlockIndex.AddX(chunk.index, blockIndex));
		bool back = Connects(ChunkBlockIndex.SubZ(chunk.index, blockIndex));
		bool front = Connects(ChunkBlockIndex.AddZ(chunk.index, blockIndex));

		main = post;
		arm1 = left ? armLeft : post;
		arm2 = right ? armRight : post;
		arm3 = back ? armBack : post;
		arm4 = front ? armFront : post;
		entrance1 = left || right;
		entrance2 = back || front;
	}

	static bool Connects(ChunkBlockIndex index) {
		return Map.instance.GetBlock(index).IsSolid();
	}

}
