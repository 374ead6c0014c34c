/*
 * Instantiates the five assigned prefabs one at a time, one second apart, starting in the first
 * frame, so the last appears four seconds after Start. Each copy keeps its prefab's own position
 * and rotation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnStart : MonoBehaviour {

    public GameObject one, two, three, four, five;

	// Use this for initialization
	IEnumerator Start () {
     
        Instantiate(one);
        yield return new WaitForSeconds(1);
        Instantiate(two);
        yield return new WaitForSeconds(1);
        Instantiate(three);
        yield return new WaitForSeconds(1);
        Instantiate(four);
        yield return new WaitForSeconds(1);
        Instantiate(five);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
