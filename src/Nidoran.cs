using UnityEngine;

/// <summary>
/// Empty script; no moves or growth are defined here.
/// </summary>
public class Nidoran : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
