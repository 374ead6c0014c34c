/*
 * Swims the object forward constantly and turns it 90 degrees at a time. Three seconds after
 * enabling, and every five seconds after that, the heading drops by 90 degrees. The flag b is then
 * set for two seconds, while FixedUpdate slerps the rotation toward the new heading.
 */
using UnityEngine;
using System.Collections;

public class GyaradosMove : MonoBehaviour {

	public float speed;

	public bool b;
	private float dir;
	private int count;
	private float heading= -90;
	void OnEnable()
	{
		StartCoroutine (RandomMovement (3));
	}

	void FixedUpdate()
	{
		transform.Translate (Vector3.forward*speed*Time.deltaTime);
		if (b) {
			Quaternion newRotation;
			newRotation = Quaternion.AngleAxis (dir, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, newRotation, 1f * Time.deltaTime);
		}
	}

	IEnumerator RandomMovement(int t)
	{
		yield return new WaitForSeconds (t);
		// Heading starts at -90, so the first turn aims at -180 and the next at -270.
		heading-= 90;
		Turn ();
	}

	private void Turn()
	{
		dir = heading;
		b = true;
		Invoke ("StopTurning", 2);
		StartCoroutine (RandomMovement (5));
	}

	private void StopTurning()
	{
		b = false;
	}

	private IEnumerator ChangeRotation(float goalRotation) {
		while (transform.rotation.y != goalRotation)
		{
			Quaternion newRotation;
			newRotation = Quaternion.AngleAxis (goalRotation, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, newRotation, 0.7f * Time.deltaTime);
			yield return null; // return null will cause wait a frame until run the following lines 
		}
		print ("not turning");
	}
}
