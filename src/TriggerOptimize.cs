/*
 * Toggles a set of objects as the player enters or leaves this trigger. TurnOffWhenLeave keeps
 * them active only while inside; TurnOnWhenLeave keeps them active only while outside.
 */
using UnityEngine;
using System.Collections;

public class TriggerOptimize : MonoBehaviour {

	public enum T {TurnOnWhenLeave,TurnOffWhenLeave};
	public T Option;
	public GameObject[] GO;

	/// <summary>
	/// Set by enter and exit, and read once by PostPone.
	/// </summary>
	bool InTrigger;
	// Use this for initialization
	void Start () {
		StartCoroutine(PostPone());	
	}

	void OnTriggerEnter(Collider  col)
	{
		if(col.tag =="Player")
		{
			InTrigger = true;
			foreach(GameObject obj in GO)
			{
				if(Option == T.TurnOffWhenLeave)
					obj.SetActive(true);
				else
					obj.SetActive(false);
			}		
		}		
	}
	void OnTriggerExit(Collider  col)
	{
		if(col.tag =="Player")
		{
			InTrigger = false;
			foreach(GameObject obj in GO)
			{
				if(Option == T.TurnOffWhenLeave)
					obj.SetActive(false);
				else
					obj.SetActive(true);
			}		
		}		
	}
	/// <summary>
	/// Applies the outside state 0.1 s after Start only if no player entry has arrived by then, so
	/// a player who spawns inside keeps the inside state.
	/// </summary>
	IEnumerator PostPone()
	{
		yield return new WaitForSeconds(0.1f);
		if(!InTrigger)
		{
			foreach(GameObject obj in GO)
			{
				if(Option == T.TurnOffWhenLeave)
					obj.SetActive(false);
				else
					obj.SetActive(true);
			}		
		}
	}
}
