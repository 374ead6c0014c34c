using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the active block sets and numbers their blocks: ID 0 is no block, then the blocks of the
/// sets in order from 1 (set s, position p gets 1 + the counts of the sets before s + p), at most
/// 255. Also lights the map.
/// </summary>
public class MapManager : MonoBehaviour {

	public static MapManager instance;

	public BlockSet[] blockSets = new BlockSet[0];

	Block[] table = new Block[1];

	void Awake() {
		instance = this;
		SetBlockSet(blockSets);
	}

	void OnDestroy() {
		if (instance == this)
			instance = null;
	}

	/// <summary>
	/// Makes these the active sets and numbers their blocks again. Sets that were not found (null)
	/// take no IDs; a null array is ignored.
	/// </summary>
	public void SetBlockSet(BlockSet[] blockSet) {
		if (blockSet == null) {
			Debug.Log("Error: no BlockSet to use.");
			return;
		}
		List<Block> list = new List<Block>() { null };
		foreach (BlockSet set in blockSet) {
			if (set == null)
				continue;
			foreach (Block block in set.GetBlocks()) {
				if (list.Count > 255) {
					Debug.Log("Error: more than 255 blocks in the block sets.");
					break;
				}
				list.Add(block);
				if (block != null)
					block.id = (byte)(list.Count - 1);
			}
		}
		blockSets = blockSet;
		table = list.ToArray();
	}

	public T FindBlock<T>(string name) where T : Block {
		for (int i = 1; i < table.Length; i++) {
			T block = table[i] as T;
			if (block != null && block.name == name)
				return block;
		}
		return null;
	}

	/// <summary>
	/// The block with this ID in the active sets, or null.
	/// </summary>
	public static Block GetBlock(byte id) {
		if (instance == null || id >= instance.table.Length)
			return null;
		return instance.table[id];
	}

	/// <summary>
	/// The ID of this block in the active sets; 0 for null or a block they do not hold.
	/// </summary>
	public static byte GetID(Block block) {
		if (block == null || instance == null)
			return 0;
		Block[] table = instance.table;
		if (block.id < table.Length && table[block.id] == block)
			return block.id;
		for (int i = 1; i < table.Length; i++) {
			if (table[i] == block)
				return (byte)i;
		}
		return 0;
	}

	/// <summary>
	/// Sunlight for every chunk of the map: rays down each column, then spread into the shade.
	/// </summary>
	public void ComputeLight() {
		SunLightmap.instance.Compute(Map.instance);
	}

}
