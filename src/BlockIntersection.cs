/*
 * Returns a ray-hit distance for one block by its type: stair, mesh, fence and door blocks get
 * their own test, and every other type returns the passed distance unchanged.
 */
using UnityEngine;

public class BlockIntersection
{
	public static float BlockRayIntersection(DataBlock block, Vector3i pos, Ray ray, float distance)
	{
		if (block.block is StairBlock)
			return StairIntersection.StairRayIntersection(pos, block.direction, ray);
		if (block.block is MeshBlock)
			return MeshIntersection.MeshRayIntersection(block, pos, ray);
		if (block.block is FenceBlock)
			return FenceIntersection.FenceRayIntersection(block, pos, ray);
		if (block.block is DoorBlock)
			return DoorIntersection.DoorRayIntersection(block, pos, ray);
		return distance;
	}
}
