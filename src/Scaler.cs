/*
 * Eases the local scale of MoveList_Story's current enemy Pokémon object toward zero while dec is
 * set, or toward baseScale while inc is set. The target object is fetched again on Start and on
 * every enable.
 */
using UnityEngine;

public class Scaler : MonoBehaviour {

    public MoveList_Story ml;

    public Transform cT;

    public Vector3 baseScale;
    Vector3 zero = Vector3.zero;

    public bool inc, dec;

	// Use this for initialization
	void Start ()
    {
        ml = FindObjectOfType<MoveList_Story>();
        Get();
	}
	
    void OnEnable()
    {
        Get();
    }
	
    void Get()
    {
        if (ml == null)
            ml = FindObjectOfType<MoveList_Story>();
        cT = ml.CurrentEnemyPokemonGO.transform;
    }

	// Update is called once per frame
	void Update ()
    {
        if (dec)
        {
            // A lerp factor of 0.5·deltaTime leaves about 61% of the gap after one second, so the
            // scale approaches the target without reaching it exactly.
            cT.localScale = Vector3.Lerp(cT.localScale, zero, 0.5f * Time.deltaTime);
        }

        if (inc)
        {
            cT.localScale = Vector3.Lerp(cT.localScale, baseScale, 0.5f * Time.deltaTime);
        }
    }
}
