using UnityEngine;

public static class MapRayIntersection {

	/// <summary>
	/// Steps the ray cell by cell through the map (from the cell holding its origin) for at most
	/// distance. The first non-empty cell that the ray really hits (BlockIntersection, for shaped
	/// blocks) is returned, with its position in blockPos and the cell the ray came from in
	/// adjacentPos. Fluid cells are hit only when hitFluid is set, else the ray passes through them.
	/// With no hit the result is the empty block and both positions are the last cells visited.
	/// </summary>
	public static DataBlock Raycast(Map map, Ray ray, float distance, out Vector3i blockPos, out Vector3i adjacentPos, bool hitFluid) {
		Vector3 origin = ray.origin;
		Vector3 dir = ray.direction;

		Vector3i cell = Vector3i.Floor(origin);
		Vector3i prev = cell;
		Vector3i step = new Vector3i(dir.x > 0 ? 1 : -1, dir.y > 0 ? 1 : -1, dir.z > 0 ? 1 : -1);
		Vector3 tMax = new Vector3(Boundary(origin.x, cell.x, dir.x), Boundary(origin.y, cell.y, dir.y), Boundary(origin.z, cell.z, dir.z));
		Vector3 tDelta = new Vector3(Delta(dir.x), Delta(dir.y), Delta(dir.z));

		float t = 0;
		while (t <= distance) {
			DataBlock block = map.GetBlock(cell);
			if (!block.IsEmpty() && (hitFluid || !block.IsFluid())) {
				float hit = BlockIntersection.BlockRayIntersection(block, cell, ray, t);
				if (hit >= 0 && hit <= distance) {
					blockPos = cell;
					adjacentPos = prev;
					return block;
				}
			}
			prev = cell;
			if (tMax.x <= tMax.y && tMax.x <= tMax.z) {
				t = tMax.x;
				tMax.x += tDelta.x;
				cell.x += step.x;
			} else if (tMax.y <= tMax.z) {
				t = tMax.y;
				tMax.y += tDelta.y;
				cell.y += step.y;
			} else {
				t = tMax.z;
				tMax.z += tDelta.z;
				cell.z += step.z;
			}
		}
		blockPos = cell;
		adjacentPos = prev;
		return default(DataBlock);
	}

	static float Boundary(float origin, int cell, float dir) {
		if (dir > 0)
			return (cell + 1 - origin) / dir;
		if (dir < 0)
			return (cell - origin) / dir;
		return float.PositiveInfinity;
	}

	static float Delta(float dir) {
		return dir != 0 ? Mathf.Abs(1 / dir) : float.PositiveInfinity;
	}

}
