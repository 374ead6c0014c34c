using UnityEngine;

public class DoorIntersection {

	/// <summary>
	/// Distance along the ray to the door leaf (from the door's main part, turned a quarter further
	/// when open), or -1.
	/// </summary>
	public static float DoorRayIntersection(DataBlock block, Vector3i pos, Ray ray) {
		DoorBlock.GetMainPart(ref block, ref pos);
		BlockDirection direction = DoorBlock.GetFinalBlockDirection(block);
		return Box.RayIntersection(ray, Box.TransformBox(DoorBlock.box, pos, direction));
	}

}
