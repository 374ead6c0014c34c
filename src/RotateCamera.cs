using UnityEngine;

/// <summary>
/// Turns the camera around its origin while the screen is dragged. OriginTransform is the pivot
/// the camera hangs from; RotationSpeed is degrees per pixel of drag (the sensitivity slider sets
/// it through FirstPersonController.OnSliderChange).
/// </summary>
public class RotateCamera : MonoBehaviour {

	public float RotationSpeed = 0.2f;
	public Transform OriginTransform;

	Vector3 lastPos;
	bool dragging;

	void Awake () {
		if (OriginTransform == null)
			OriginTransform = transform;
	}

	void OnDisable () {
		dragging = false;
	}

	void Update () {
		if (!Input.GetMouseButton (0)) {
			dragging = false;
			return;
		}
		// The first frame of a drag only records where it started.
		if (!dragging) {
			dragging = true;
			lastPos = Input.mousePosition;
			return;
		}
		Vector3 delta = Input.mousePosition - lastPos;
		lastPos = Input.mousePosition;
		OriginTransform.Rotate (Vector3.up, delta.x * RotationSpeed, Space.World);
	}
}
