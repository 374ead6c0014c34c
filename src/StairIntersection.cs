using UnityEngine;

public class StairIntersection {

	/// <summary>
	/// Distance along the ray to the nearer of the stair's two boxes (StairCollision.box1/box2
	/// turned by direction), or -1 when it misses both.
	/// </summary>
	public static float StairRayIntersection(Vector3i pos, BlockDirection direction, Ray ray) {
		float d1 = Box.RayIntersection(ray, Box.TransformBox(StairCollision.box1, pos, direction));
		float d2 = Box.RayIntersection(ray, Box.TransformBox(StairCollision.box2, pos, direction));
		if (d1 < 0)
			return d2;
		if (d2 < 0)
			return d1;
		return Mathf.Min(d1, d2);
	}

}
