using UnityEngine;

public class MeshIntersection {

	/// <summary>
	/// Distance along the ray to the mesh block's bounds turned by its direction, or -1.
	/// </summary>
	public static float MeshRayIntersection(DataBlock block, Vector3i pos, Ray ray) {
		MeshBlock meshBlock = (MeshBlock)block.block;
		return Box.RayIntersection(ray, Box.TransformBox(meshBlock.bounds, pos, block.direction));
	}

}
