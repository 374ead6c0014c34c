using UnityEngine;

public static class MapUtils {

	/// <summary>
	/// World y of the topmost non-empty cell of column (x, z), or -1 for an empty column.
	/// </summary>
	public static int GetMaxY(Map map, int x, int z) {
		for (int y = 255; y >= 0; y--) {
			if (!map.GetBlock(new Vector3i(x, y, z)).IsEmpty())
				return y;
		}
		return -1;
	}

}
