/*
 * Addresses a block by a chunk index plus a block index within that chunk, and steps one block
 * along an axis. Each step first moves the block field. If that field wraps past an edge, the same
 * axis of the chunk index moves as a carry. If the chunk is already at the world edge, the
 * sentinel with both parts -1 is returned, and Check reports it as invalid. The int and struct
 * overloads behave alike.
 */
using UnityEngine;

public struct ChunkBlockIndex {
	
	public int chunk;
	public int block;

	/// <summary>
	/// Returned whenever a step would leave the world.
	/// </summary>
	private static readonly ChunkBlockIndex wrong = new ChunkBlockIndex(-1, -1);

	public ChunkBlockIndex(int chunk, int block) {
		this.chunk = chunk;
		this.block = block;
	}
	
	/// <summary>
	/// Joins the chunk's 3-bit y with the block's 5-bit y; chunk y 1 with block y 8 gives world y
	/// 40.
	/// </summary>
	public int GetWorldY() {
		return WorldPosition.ToWorldY(ChunkIndex.GetY(chunk), BlockIndex.GetY(block));
	}
	public static int GetWorldY(int chunkIndex, int blockIndex) {
		return WorldPosition.ToWorldY(ChunkIndex.GetY(chunkIndex), BlockIndex.GetY(blockIndex));
	}

	/// <summary>
	/// Testing only chunk is enough for the sentinel, since a failed step returns both parts as -1.
	/// </summary>
	public bool Check() {
		return chunk != -1;
	}





	/// <summary>
	/// Example: block x 31 in chunk x 4 wraps the block x to 0 and moves the chunk to x 5; at chunk
	/// x 31 the call returns the sentinel instead.
	/// </summary>
	public static ChunkBlockIndex AddX(int chunkIndex, int blockIndex) {
		if(Add(ref blockIndex, BlockIndex.DX, BlockIndex.X_MASK)) {
			if(Add(ref chunkIndex, ChunkIndex.DX, ChunkIndex.X_MASK)) {
				return wrong;
			}
		}
		return new ChunkBlockIndex(chunkIndex, blockIndex);
	}
	
	public static ChunkBlockIndex SubX(int chunkIndex, int blockIndex) {
		if(Sub(ref blockIndex, BlockIndex.DX, BlockIndex.X_MASK)) {
			if(Sub(ref chunkIndex, ChunkIndex.DX, ChunkIndex.X_MASK)) {
				return wrong;
			}
		}
		return new ChunkBlockIndex(chunkIndex, blockIndex);
	}

	public static ChunkBlockIndex AddY(int chunkIndex, int blockIndex) {
		if(Add(ref blockIndex, BlockIndex.DY, BlockIndex.Y_MASK)) {
			if(Add(ref chunkIndex, ChunkIndex.DY, ChunkIndex.Y_MASK)) {
				return wrong;
			}
		}
		return new ChunkBlockIndex(chunkIndex, blockIndex);
	}

	public static ChunkBlockIndex SubY(int chunkIndex, int blockIndex) {
		if(Sub(ref blockIndex, BlockIndex.DY, BlockIndex.Y_MASK)) {
			if(Sub(ref chunkIndex, ChunkIndex.DY, ChunkIndex.Y_MASK)) {
				return wrong;
			}
		}
		return new ChunkBlockIndex(chunkIndex, blockIndex);
	}

	public static ChunkBlockIndex AddZ(int chunkIndex, int blockIndex) {
		if(Add(ref blockIndex, BlockIndex.DZ, BlockIndex.Z_MASK)) {
			if(Add(ref chunkIndex, ChunkIndex.DZ, ChunkIndex.Z_MASK)) {
				return wrong;
			}
		}
		return new ChunkBlockIndex(chunkIndex, blockIndex);
	}

	public static ChunkBlockIndex SubZ(int chunkIndex, int blockIndex) {
		if(Sub(ref blockIndex, BlockIndex.DZ, BlockIndex.Z_MASK)) {
			if(Sub(ref chunkIndex, ChunkIndex.DZ, ChunkIndex.Z_MASK)) {
				return wrong;
			}
		}
		return new ChunkBlockIndex(chunkIndex, blockIndex);
	}

	/// <summary>
	/// index is a by-value copy, so the caller's struct is not changed; the result comes back only
	/// through the return value.
	/// </summary>
	public static ChunkBlockIndex AddX(ChunkBlockIndex index) {
		if(Add(ref index.block, BlockIndex.DX, BlockIndex.X_MASK)) {
			if(Add(ref index.chunk, ChunkIndex.DX, ChunkIndex.X_MASK)) {
				return wrong;
			}
		}
		return index;
	}
	
	public static ChunkBlockIndex SubX(ChunkBlockIndex index) {
		if(Sub(ref index.block, BlockIndex.DX, BlockIndex.X_MASK)) {
			if(Sub(ref index.chunk, ChunkIndex.DX, ChunkIndex.X_MASK)) {
				return wrong;
			}
		}
		return index;
	}

	public static ChunkBlockIndex AddY(ChunkBlockIndex index) {
		if(Add(ref index.block, BlockIndex.DY, BlockIndex.Y_MASK)) {
			if(Add(ref index.chunk, ChunkIndex.DY, ChunkIndex.Y_MASK)) {
				return wrong;
			}
		}
		return index;
	}
	
	public static ChunkBlockIndex SubY(ChunkBlockIndex index) {
		if(Sub(ref index.block, BlockIndex.DY, BlockIndex.Y_MASK)) {
			if(Sub(ref index.chunk, ChunkIndex.DY, ChunkIndex.Y_MASK)) {
				return wrong;
			}
		}
		return index;
	}

	public static ChunkBlockIndex AddZ(ChunkBlockIndex index) {
		if(Add(ref index.block, BlockIndex.DZ, BlockIndex.Z_MASK)) {
			if(Add(ref index.chunk, ChunkIndex.DZ, ChunkIndex.Z_MASK)) {
				return wrong;
			}
		}
		return index;
	}
	
	public static ChunkBlockIndex SubZ(ChunkBlockIndex index) {
		if(Sub(ref index.block, BlockIndex.DZ, BlockIndex.Z_MASK)) {
			if(Sub(ref index.chunk, ChunkIndex.DZ, ChunkIndex.Z_MASK)) {
				return wrong;
			}
		}
		return index;
	}

	/// <summary>
	/// Moves one step up in the field selected by mask. At the maximum (all mask bits set) it
	/// subtracts mask instead, which turns that field to 0 and leaves the others intact, and
	/// returns true as a carry.
	/// </summary>
	private static bool Add(ref int index, int delta, int mask) {
		if((index & mask) == mask) {
			index -= mask;
			return true;
		}
		index += delta;
		return false;
	}
	/// <summary>
	/// Mirror of Add: at 0 it adds mask, which sets the field to its maximum, and returns true as a
	/// borrow; otherwise it subtracts one step.
	/// </summary>
	private static bool Sub(ref int index, int delta, int mask) {
		if((index & mask) == 0) {
			index += mask;
			return true;
		}
		index -= delta;
		return false;
	}

}
