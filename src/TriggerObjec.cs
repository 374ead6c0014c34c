/*
 * Keeps GOToSetFalse active only while a Player-tagged collider is inside this trigger. Enter and
 * exit events track an inside flag, and Update applies it every frame, so other changes to the
 * object's state are undone on the next frame.
 */
using UnityEngine;

public class TriggerObjec : MonoBehaviour {

	public GameObject GOToSetFalse;
	bool inside;
	void Awake () {
	
	}
		void OnTriggerEnter(Collider  col)
		{
			if(col.tag =="Player")
			{
				inside = true;
			}
		}
		void OnTriggerExit(Collider  col)
		{
			if(col.tag =="Player")
			{
				inside = false;
			}
		}
		// Update is called once per frame
		void Update () {
		if(!inside)
		{	if(GOToSetFalse.activeInHierarchy )
				GOToSetFalse.SetActive(false);
		}
		else if(!GOToSetFalse.activeInHierarchy )
				GOToSetFalse.SetActive(true);
	}
}
