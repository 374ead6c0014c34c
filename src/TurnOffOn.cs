/*
 * Activates TurnOn and deactivates TurnOff once, a given number of seconds after Start; because
 * Start is a coroutine, the wait does not block.
 */
using UnityEngine;
using System.Collections;

public class TurnOffOn : MonoBehaviour {
	public float seconds;
	public GameObject TurnOn, TurnOff;

	// Use this for initialization
	IEnumerator Start () 
	{
		yield return new WaitForSeconds(seconds);
			TurnOn.SetActive(true);TurnOff.SetActive(false);
	}
	
}
