using UnityEngine;

namespace UnityStandardAssets.Utility {
	public class SmoothFollow : MonoBehaviour {
		[SerializeField]
		Transform target;

		[SerializeField]
		float distance = 10.0f;

		/// <summary>
		/// Damping is a per-second lerp factor: at 0 the camera never turns or rises, and at or
		/// above the frame rate it snaps, as Lerp clamps t to 1.
		/// </summary>
		[SerializeField]
		float rotationDamping;
		[SerializeField]
		float heightDamping;

		[SerializeField]
		float height = 5.0f;

		void Start() { }

		/// <summary>
		/// Runs in LateUpdate so the target has already moved this frame before the camera follows
		/// it.
		/// </summary>
		void LateUpdate() {
			// Early out if we don't have a target
			if (!target)
				return;

			// Calculate the current rotation angles
			float wantedRotationAngle = target.eulerAngles.y;
			float wantedHeight = target.position.y + height;

			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;

			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

			// Damp the height
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

			// Convert the angle into a rotation
			Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
			// Uses the damped angle rather than the target's, so the camera swings round behind it
			// gradually.
			transform.position -= currentRotation * Vector3.forward * distance;

			// Set the height of the camera
			transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

			// Always look at the target
			transform.LookAt(target);
		}
	}
}
