/*
 * Polls the saved health of the six party slots of the Player_Story on this object, copying each
 * value into a public field at once and then every 0.8 seconds.
 */
using UnityEngine;

public class Slots : MonoBehaviour {

    Player_Story p;

    public float Slot1Health, Slot2Health, Slot3Health, Slot4Health, Slot5Health, Slot6Health;

	// Use this for initialization
	void Start ()
    {
        p = GetComponent<Player_Story>();
        InvokeRepeating("ReadHealth", 0f, 0.8f);
	}
	
    void ReadHealth()
    {
        // Each key is the slot's value followed by Health; a slot holding Starmie reads the key
        // StarmieHealth.
        Slot1Health = ZPlayerPrefs.GetFloat(p.Slot1 + "Health");
        Slot2Health = ZPlayerPrefs.GetFloat(p.Slot2 + "Health");
        Slot3Health = ZPlayerPrefs.GetFloat(p.Slot3 + "Health");
        Slot4Health = ZPlayerPrefs.GetFloat(p.Slot4 + "Health");
        Slot5Health = ZPlayerPrefs.GetFloat(p.Slot5 + "Health");
        Slot6Health = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");
    }
}
