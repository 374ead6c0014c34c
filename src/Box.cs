using UnityEngine;

/// <summary>
/// Axis-aligned box given by its min and max corners, in block units.
/// </summary>
[System.Serializable]
public struct Box {

	public Vector3 min;
	public Vector3 max;

	public Box(Vector3 min, Vector3 max) {
		this.min = min;
		this.max = max;
	}

	public static Box CenterSize(Vector3 center, Vector3 size) {
		return new Box(center - size / 2, center + size / 2);
	}

	public static Box TransformBox(Box box, Vector3 pos) {
		return new Box(box.min + pos, box.max + pos);
	}

	/// <summary>
	/// Turns a box given inside the block about the block's vertical centre line by the direction
	/// (as BlockDirectionUtils does), then moves it to pos.
	/// </summary>
	public static Box TransformBox(Box box, Vector3 pos, BlockDirection direction) {
		Vector3 a = BlockDirectionUtils.TransformBlockVertex(box.min, direction);
		Vector3 b = BlockDirectionUtils.TransformBlockVertex(box.max, direction);
		return new Box(Vector3.Min(a, b) + pos, Vector3.Max(a, b) + pos);
	}

	/// <summary>
	/// Slab test: the distance along the ray where it enters the box (0 when it starts inside), or
	/// -1 when it misses.
	/// </summary>
	public static float RayIntersection(Ray ray, Box box) {
		float tMin = 0f;
		float tMax = float.MaxValue;
		Vector3 origin = ray.origin;
		Vector3 dir = ray.direction;
		for (int i = 0; i < 3; i++) {
			if (Mathf.Abs(dir[i]) < 1e-8f) {
				if (origin[i] < box.min[i] || origin[i] > box.max[i])
					return -1f;
				continue;
			}
			float t1 = (box.min[i] - origin[i]) / dir[i];
			float t2 = (box.max[i] - origin[i]) / dir[i];
			if (t1 > t2) {
				float t = t1;
				t1 = t2;
				t2 = t;
			}
			tMin = Mathf.Max(tMin, t1);
			tMax = Mathf.Min(tMax, t2);
			if (tMin > tMax)
				return -1f;
		}
		return tMin;
	}

}
