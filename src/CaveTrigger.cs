/*
 * When a Player-tagged collider enters, this fades a black UI image in over 0.5 s, moves that
 * player to GoToSpot's position and rotation, then fades the image back out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CaveTrigger : MonoBehaviour
{
	private UIHolder ui;
	private Player_Story p;
	public Transform GoToSpot;

	// Use this for initialization
	void Start () 
	{
		ui = FindObjectOfType<UIHolder>();
		p = FindObjectOfType<Player_Story>();
	}

	void OnTriggerEnter(Collider c)
	{
		if (c.tag == "Player")
		{
			Transform c2 = c.transform;
			StartCoroutine(FadeAndTeleport(c2));
		}
	}

	IEnumerator FadeAndTeleport(Transform c)
	{
		ui.blk.color = Color.black;
		ui.blk.CrossFadeAlpha(1, .5f, false);

		p.UJ.enabled = false;

		yield return new WaitForSeconds(.5f);

		c.transform.position = GoToSpot.transform.position;
		c.transform.rotation = GoToSpot.transform.rotation;
		
		ui.blk.CrossFadeAlpha(0, .5f, false);

		p.UJ.enabled = true;

		// The joystick stays disabled while the screen is dark. Here it is reset, and both stick
		// and base are zeroed, so it starts centred after the teleport.
		p.UJ.ResetJoystick();
		p.UJ.joystick.anchoredPosition = Vector2.zero;
		p.UJ.joystick.anchoredPosition3D = Vector3.zero;
		p.UJ.joystickBase.anchoredPosition = Vector2.zero;
		p.UJ.joystickBase.anchoredPosition3D = Vector3.zero;

	}
}
