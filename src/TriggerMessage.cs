/*
 * Sends SendMessage calls on trigger events: a TagName entry sends Message to GO (the Manager's
 * object when unset) and can destroy this object. An exit sends MessageLeave unless suppressed or
 * empty.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class TriggerMessage : MonoBehaviour {

	public string Message, MessageLeave;
	public GameObject GO;
	public bool destroy;
	public bool NoExitMSG;

	public string TagName = "Player";
	void Start()
	{
		if(GO == null)
			GO = FindObjectOfType<Manager>().gameObject;
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == TagName)
		{
			GO.SendMessage(Message);
			if(destroy)
				Destroy(gameObject);
		}		
	}
	void OnTriggerExit(Collider  col)
	{
		if(NoExitMSG || string.IsNullOrEmpty(MessageLeave))
			return;
		if(col.tag == TagName)
		{	
			GO.SendMessage(MessageLeave);
		}	
	}
}
