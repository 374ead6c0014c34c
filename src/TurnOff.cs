/*
 * Deactivates its GameObject a set number of seconds after each enable. In Battle mode it first
 * resets the local Photon player's Battling custom property to false if it is true.
 */
using UnityEngine;
using System.Collections;

public class TurnOff : MonoBehaviour {

	public float seconds;
	public enum Scene{None,Battle};
	public Scene CurrentScene;

	BattleManager M;

	void Awake()
	{
		if(CurrentScene == Scene.Battle)
		{
			M = FindObjectOfType<BattleManager>();
		}
	}

	void Start () 
	{
	}
	void OnEnable() 
	{
		StartCoroutine(Expire());
	}


	IEnumerator Expire()
	{
		yield return new WaitForSeconds(seconds);
		if(CurrentScene == Scene.Battle)
		{
			// The unboxing cast requires Battling to exist on the player as a bool.
			if((bool)PhotonNetwork.player.customProperties["Battling"] == true)
			{
				ExitGames.Client.Photon.Hashtable hash = new ExitGames.Client.Photon.Hashtable();
				// Only the changed key is sent; Photon merges it into the player's existing custom
				// properties.
				hash.Add("Battling",false);
				PhotonNetwork.player.SetCustomProperties(hash);
			}
		}
		gameObject.SetActive(false);
	}

}
