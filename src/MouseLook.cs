/*
 * Rotates the transform from ControlFreak2 mouse axes while the cursor is hidden. It accumulates
 * pitch and yaw, clamps pitch to ±90° and eases toward the target rotation every frame.
 */
using UnityEngine;
using ControlFreak2;

public class MouseLook : UnityEngine.MonoBehaviour
{
	[SerializeField]
	Axis axis = Axis.X_AND_Y;

	float sensitivity = 5;
	float minY = -90;
	float maxY = 90;

	Vector2 angles = Vector2.zero;

	void Start()
	{
		angles = transform.eulerAngles;
		// DeltaAngle maps pitch into -180..180, so 350 becomes -10 and the clamp works.
		angles.x = Mathf.DeltaAngle(0f, angles.x);
	}

	void Update()
	{
		if (CFCursor.visible == true)
			return;

		float deltaX = CF2Input.GetAxis("Mouse X");
		float deltaY = -CF2Input.GetAxis("Mouse Y");

		// Mouse Y drives pitch (angles.x) and mouse X drives yaw (angles.y).
		Vector2 delta = new Vector2(deltaY, deltaX);

		angles += delta * sensitivity;
		angles.x = Mathf.Clamp(angles.x, minY, maxY);

		if (axis == Axis.Y)
		{
			angles.x = transform.localEulerAngles.x;
		}
		if (axis == Axis.X)
		{
			angles.y = transform.localEulerAngles.y;
		}

		Quaternion rotation = Quaternion.Euler(angles);

		transform.localRotation = Quaternion.Slerp(transform.localRotation, rotation, 25 * Time.deltaTime);
	}
}
