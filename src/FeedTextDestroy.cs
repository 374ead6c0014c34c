/*
 * Removes a networked text object after `seconds`, fading its Text out during the final second and
 * then destroying it through Photon.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class FeedTextDestroy : MonoBehaviour {
	public float seconds;
	private float dif;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine (Des ());
	}

	IEnumerator Des()
	{
		yield return new WaitForSeconds (seconds-1f);
		GetComponent<Text> ().CrossFadeAlpha (0f, 1f, false);
		yield return new WaitForSeconds (1f);
		PhotonNetwork.Destroy (gameObject);

	}
}
