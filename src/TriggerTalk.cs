/*
 * Shows an NPC's line in a guide text while the player is in this trigger, and keeps the NPC
 * turned toward the player. In the RealWorld scene it uses the Text on the object named Guider,
 * elsewhere UIHolder.GuiderText. Exit clears and hides the same text. Entering the trigger of an
 * object named Merchant in RealWorld also starts a purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerTalk : MonoBehaviour {

	public string person;
	public string msg;
	UIHolder ui;Text t;

	// Use this for initialization
	void Start () {
		if(Loader.SceneName() == "RealWorld")
		{
			t = GameObject.Find("Guider").GetComponent<Text>();	
		}
		else 
			ui = FindObjectOfType<UIHolder>();
	}
	
	void OnTriggerEnter(Collider col)
	{
	if(col.tag == "Player")
		{
			if(Loader.SceneName() == "RealWorld")
			{
				t.gameObject.SetActive(true);
				t.text = person + " : " + msg ;
				if(name == "Merchant")
				{
					SIS.IAPManager.PurchaseProduct("gold150_");
				}
			}
			else 
			{
				// Looks UIHolder up again if none existed at Start.
				if(ui == null)
					ui = FindObjectOfType<UIHolder>();
				ui.GuiderText.gameObject.SetActive(true);
				ui.GuiderText.text = person + " : " + msg ;
			}
		}
	}
	void OnTriggerStay(Collider c)
	{
		if(c.tag =="Player")
		{
			// Uses this object's own height for the target, so LookAt only changes yaw and the NPC
			// stays upright.
			Vector3 newVec = new Vector3(c.transform.position.x,transform.position.y, c.transform.position.z);
			transform.LookAt(newVec);
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.tag == "Player")
		{
			if(Loader.SceneName() == "RealWorld")
			{t.text = string.Empty;
				t.gameObject.SetActive(false);
			}
			else
			{
				// Relies on ui being found at Start or on entry; an exit without either would
				// dereference null.
				ui.GuiderText.text = string.Empty;
				ui.GuiderText.gameObject.SetActive(false);

			}
			
		}
	}
}
