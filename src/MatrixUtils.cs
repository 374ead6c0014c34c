using UnityEngine;

public static class MatrixUtils {

	/// <summary>
	/// A 2D transform: scale by (scaleX, scaleY), then move by (x, y).
	/// </summary>
	public static Matrix4x4 Create(float x, float y, float scaleX, float scaleY) {
		return Matrix4x4.TRS(new Vector3(x, y, 0), Quaternion.identity, new Vector3(scaleX, scaleY, 1));
	}

}
