using UnityEngine;

/// <summary>
/// A named catalogue of blocks, loadable from Resources. Its blocks take consecutive IDs when it is
/// active (see MapManager).
/// </summary>
public class BlockSet : ScriptableObject {

	public Block[] blocks = new Block[0];

	public int Count {
		get { return blocks.Length; }
	}

	public Block[] GetBlocks() {
		return blocks;
	}

	/// <summary>
	/// Position of the block so named, or -1.
	/// </summary>
	public static int FindBlockIndex(Block[] blocks, string name) {
		for (int i = 0; i < blocks.Length; i++) {
			if (blocks[i] != null && blocks[i].name == name)
				return i;
		}
		return -1;
	}

}
