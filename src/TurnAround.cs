/*
 * Makes an object turn in place at idle. Each enable starts a chain that waits a random time and
 * picks one of six headings: fixed yaws of 90, −90, 0 or 180 degrees, or ±45 from the current yaw.
 * The object eases toward that heading, then the chain schedules the next wait.
 */
using UnityEngine;
using System.Collections;

public class TurnAround : MonoBehaviour {

	// Identifies the most recently started turn; older turns end when it changes.
	int turnId;

	void OnEnable () {
		StartCoroutine(CallFunction());
	}
	
	//Function to wait a random time, then turn towards a randomly chosen rotation
	IEnumerator CallFunction() {
        // Integer Random.Range excludes its upper bound: the wait is 3 to 9 whole seconds, and t
        // is 0 to 5.
        int i = Random.Range(3, 10);
		int t = Random.Range(0, 6);
        yield return new WaitForSeconds(i);
        if (t == 0)
        {
            StartCoroutine(ChangeRotation(90));
        }
        else if (t == 1)
        {
            StartCoroutine(ChangeRotation(-90));
        }
        else if (t == 2)
        {
            StartCoroutine(ChangeRotation(0));
        }
        else if (t == 3)
        {
            StartCoroutine(ChangeRotation(180));
        }
		else if (t == 4)
        {
            // The ±45 goal is taken from the yaw when it is chosen. AngleAxis around world up
            // drops any x or z tilt as the turn proceeds.
            StartCoroutine(ChangeRotation(transform.eulerAngles.y + 45));
        }
		else if (t == 5)
        {
            StartCoroutine(ChangeRotation(transform.eulerAngles.y - 45));
		}
		// Starts a fresh coroutine rather than looping, so the chain runs until coroutines on this
		// object stop.
		StartCoroutine(CallFunction());
    }

	//Function to change the rotation of the gameobject
	IEnumerator ChangeRotation(float goalRotation)
    {
		// A newer ChangeRotation increments turnId, which ends this loop, so only the latest turn
		// keeps rotating.
		int id = ++turnId;
		while(id == turnId && Quaternion.Angle(transform.rotation, Quaternion.AngleAxis(goalRotation, Vector3.up)) > 0.1f)
        {
            Quaternion newRotation = Quaternion.AngleAxis(goalRotation, Vector3.up);
            // Each frame covers 0.7·deltaTime of the remaining angle, about 1.2 % at 60 fps. The
            // turn slows as it closes and stops within 0.1 degrees.
            transform.rotation = Quaternion.Slerp(transform.rotation, newRotation, 0.7f * Time.deltaTime);
            yield return null;
        }
    }

	/// <summary>
	/// Snaps yaw by −180, −90 or +90 degrees while keeping x and z, then starts another
	/// CallFunction chain.
	/// </summary>
	void Turn()
	{
		float r = 0;
		switch (Random.Range (0, 3)) 
		{
		case 0:
			r = transform.eulerAngles.y - 180;
			break;
		case 1:
			r = transform.eulerAngles.y - 90;
			break;
		case 2:
			r = transform.eulerAngles.y + 90;
			break;
		}
		transform.rotation = Quaternion.Euler(transform.eulerAngles.x, r, transform.eulerAngles.z);
		StartCoroutine(CallFunction());
	}
}
