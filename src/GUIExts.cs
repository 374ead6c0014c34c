using UnityEngine;

public static class GUIExts {

	static Vector2 lastMouse;
	static bool dragging;

	/// <summary>
	/// Draws texture into position and lets the mouse move and zoom what it shows while the pointer
	/// is over area: dragging with the left button moves offset, the wheel scales by 10 % a notch
	/// about the point under the pointer. guiToTexture maps texture pixels to GUI points; offset is
	/// in texture pixels, scale in texture pixels per noise unit.
	/// </summary>
	public static void DrawTexture(Rect position, Rect area, Texture2D texture, Matrix4x4 guiToTexture, ref Vector2 offset, ref float scale) {
		GUI.DrawTexture(position, texture);

		Vector2 mouse = Input.mousePosition;
		mouse.y = Screen.height - mouse.y;
		Matrix4x4 toTexture = guiToTexture.inverse;
		Vector2 point = toTexture.MultiplyPoint(mouse);

		if (Input.GetMouseButton(0) && (dragging || area.Contains(mouse))) {
			if (dragging)
				offset += point - (Vector2)toTexture.MultiplyPoint(lastMouse);
			dragging = true;
		} else {
			dragging = false;
		}
		lastMouse = mouse;

		float wheel = Input.GetAxis("Mouse ScrollWheel");
		if (wheel != 0 && area.Contains(mouse)) {
			float factor = wheel > 0 ? 1.1f : 1 / 1.1f;
			offset = point + (offset - point) * factor;
			scale *= factor;
		}
	}

}
