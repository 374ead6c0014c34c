/*
 * Finds where a ray first meets a fence block. FenceBlock.ComputeBoxes gives the post and arm
 * boxes for the cell, each box is moved to pos and tested, and Nearer merges the distances.
 */
using UnityEngine;

public class FenceIntersection {

	/// <summary>
	/// Distance along the ray to the fence post or one of its connected arms, or -1.
	/// </summary>
	public static float FenceRayIntersection(DataBlock block, Vector3i pos, Ray ray) {
		ChunkBlockIndex chunkBlockIndex = WorldPosition.ToChunkAndBlockIndex(pos);
		Chunk chunk = Map.instance.GetChunk(chunkBlockIndex.chunk);

		Box main, arm1, arm2, arm3, arm4;
		bool entrance1, entrance2;
		FenceBlock.ComputeBoxes(chunk, chunkBlockIndex.block, out main, out arm1,
			out arm2, out arm3, out arm4, out entrance1, out entrance2);

		float distance = Box.RayIntersection(ray, Box.TransformBox(main, pos));
		if (entrance1) {
			distance = Nearer(distance, Box.RayIntersection(ray, Box.TransformBox(arm1, pos)));
			distance = Nearer(distance, Box.RayIntersection(ray, Box.TransformBox(arm2, pos)));
		}
		if (entrance2) {
			distance = Nearer(distance, Box.RayIntersection(ray, Box.TransformBox(arm3, pos)));
			distance = Nearer(distance, Box.RayIntersection(ray, Box.TransformBox(arm4, pos)));
		}
		return distance;
	}

	/// <summary>
	/// A negative distance means a miss, so the other value wins: Nearer(-1, 2.5) gives 2.5, and
	/// Nearer(3, 2.5) gives 2.5.
	/// </summary>
	static float Nearer(float a, float b) {
		if (a < 0)
			return b;
		if (b < 0)
			return a;
		return Mathf.Min(a, b);
	}

}
