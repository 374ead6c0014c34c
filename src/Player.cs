/*
 * Keeps the player's six party slots mirrored between public fields and ZPlayerPrefs, switches
 * between exploration and battle cameras and control, and tracks the active creature's object,
 * components and damage. Start loads the slots and the first-person controller, and Battle and
 * ReturnFromBattle use that controller. ChangeCurrentPokemon must come before Exceptionn, which
 * reads the component it stores.
 */
using UnityEngine;

public class Player : MonoBehaviour {
    /// <summary>
    /// Found once in Awake, and ChangeCurrentPokemon hands it the active creature's health
    /// component.
    /// </summary>
    MoveExecuter E;

    public GameObject BattlePanel;
    public GameObject cam, battle_cam;
    [HideInInspector]
    public GameObject currentPokemonGO;
    public Pokemon currentPokemonClass;
    public BattlePanel bp;

    FirstPersonController FP;
    public float myCurrent_damage;


    public string Slot1, Slot2, Slot3, Slot4, Slot5, Slot6; //Current Pokemon in the player's slots
    public string currentPokemon; //Current Active Pokemon (The outdoors one)

    void Awake()
    {
        E = GameObject.FindObjectOfType<MoveExecuter>();
    }

    void Start()
    {
        // Each slot is read by its fixed key "SlotN", the same key RecievePokemon writes.
        Slot1 = ZPlayerPrefs.GetString("Slot1");
        Slot2 = ZPlayerPrefs.GetString("Slot2");
        Slot3 = ZPlayerPrefs.GetString("Slot3");
        Slot4 = ZPlayerPrefs.GetString("Slot4");
        Slot5 = ZPlayerPrefs.GetString("Slot5");
        Slot6 = ZPlayerPrefs.GetString("Slot6");
        FP = GetComponent<FirstPersonController>();
    }


    /// <summary>
    /// Writes storage and the field together so both agree. A slot outside 1 to 6 matches no branch
    /// and changes nothing.
    /// </summary>
    public void RecievePokemon(int slot, string name)
    {
        if (slot == 1)
        {
            ZPlayerPrefs.SetString("Slot1", name);
            Slot1 = name;
        }

        if (slot == 2)
        {
            ZPlayerPrefs.SetString("Slot2", name);
            Slot2 = name;
        }

        if (slot == 3)
        {
            ZPlayerPrefs.SetString("Slot3", name);
            Slot3 = name;
        }

        if (slot == 4)
        {
            ZPlayerPrefs.SetString("Slot4", name);
            Slot4 = name;
        }

        if (slot == 5)
        {
            ZPlayerPrefs.SetString("Slot5", name);
            Slot5 = name;
        }

        if (slot == 6)
        {
            ZPlayerPrefs.SetString("Slot6", name);
            Slot6 = name;
        }

    }

    public void Battle()
    {
        // Removes the "Player" tag for the length of the battle, and ReturnFromBattle puts it
        // back.
        this.tag = "Untagged";
        cam.SetActive(false);
        battle_cam.SetActive(true);
        FP.enabled = false;
    }

    public void ReturnFromBattle()
    {
        this.tag = "Player";
        FP.enabled = true;
        this.BattlePanel.SetActive(false);
        cam.SetActive(true);
        battle_cam.SetActive(false);
        // Both health bars are hidden here, so each battle has to turn them on again.
        bp.enemybar.gameObject.SetActive(false);
        bp.bar.gameObject.SetActive(false);
    }

    public void ChangeCurrentPokemon(string n, GameObject go)
    {
        currentPokemon = n;
        currentPokemonGO = go;
        E.cH = go.GetComponent<CurrentHealth>();
        // The Pokemon component is kept for Exceptionn and passed to CheckStats.
        var p = currentPokemonClass = go.GetComponent<Pokemon>();
        CheckStats(p);

    }

    public void Exceptionn()
    {
        // Keys are the Slot1 name plus a suffix, so both values are stored under slot 1's
        // creature, while the health comes from the current creature's component.
        ZPlayerPrefs.SetInt(Slot1 + "Level", 6);
        ZPlayerPrefs.SetFloat(Slot1 + "Health", currentPokemonClass.maxHealth);
    }
    void CheckStats(Pokemon p)
    {
        // Damage is set to 7 whatever the passed component holds.
        myCurrent_damage = 7f;
    }

}
