/*
 * Animates a tackle by sliding the current enemy Pokémon toward HitSpot and back. Start records
 * this object's position as origSpot and looks up BattleMoveList in the Multicraft scene, or
 * MoveList_Story otherwise. Tackle turns the two lerp flags on for 0.6 seconds each, and Update
 * moves the enemy toward HitSpot or origSpot while the matching flag is on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UglyTackle : MonoBehaviour {

	bool lerp;
	bool lerp2;
	Vector3 origSpot;
	public Transform HitSpot;
	MoveList_Story ml;
	BattleMoveList ML;


	// Use this for initialization
	void Start () 
	{
		// origSpot is this object's position, not the enemy's, so the return leg heads to where
		// this component sits.
		origSpot = transform.position;
		if (Loader.SceneName () == "Multicraft") 
		{
			ML = FindObjectOfType<BattleMoveList> ();
		} 
		else 
		{
			ml = FindObjectOfType<MoveList_Story> ();
		}
	}
	
	// Update is called once per frame
	void Update () {
        if (Loader.SceneName() == "Multicraft")
        {
            if (lerp)
            {
                // The step is 2.7 × deltaTime of the remaining gap; at 60 fps that is about 4.5%
                // per frame, so 0.6 seconds covers roughly 81% of the way.
                ML.CurrentEnemyPokemonClass.transform.position = Vector3.Lerp(ML.CurrentEnemyPokemonClass.transform.position, HitSpot.position, 0.3f * Time.deltaTime * 9);
            }
            if (lerp2)
            {
                ML.CurrentEnemyPokemonClass.transform.position = Vector3.Lerp(ML.CurrentEnemyPokemonClass.transform.position, origSpot, 0.3f * Time.deltaTime * 9);
            }
        }
        else
        {
            if (lerp)
            {
                ml.CurrentEnemyPokemonClass.transform.position = Vector3.Lerp(ml.CurrentEnemyPokemonClass.transform.position, HitSpot.position, 0.3f * Time.deltaTime * 9);
            }
            if (lerp2)
            {
                ml.CurrentEnemyPokemonClass.transform.position = Vector3.Lerp(ml.CurrentEnemyPokemonClass.transform.position, origSpot, 0.3f * Time.deltaTime * 9);
            }
        }
	}

	public IEnumerator Tackle()
	{
		// Clearing lerp2 first stops any return leg still running from an earlier tackle.
		lerp2 = false;
		lerp = true;
		yield return new WaitForSeconds (0.6f);
		lerp = false;
		lerp2 = true;
		yield return new WaitForSeconds (0.6f);
		lerp2 = false;
	}
}
