using UnityEngine;

/// <summary>
/// The local player's team levels and health as sent to the opponent (RecieveLevel takes ints and
/// RecieveHealth floats, so the field types must stay as they are). UpdateData reloads them from
/// the saved party: the creature name in "Slot1".."Slot6" plus "Level" or "Health".
/// </summary>
public class BattleTrainer : MonoBehaviour {

    public int Slot1Level, Slot2Level, Slot3Level, Slot4Level, Slot5Level, Slot6Level;
    public float Slot1Health, Slot2Health, Slot3Health, Slot4Health, Slot5Health, Slot6Health;

    public void UpdateData()
    {
        string s1 = ZPlayerPrefs.GetString("Slot1");
        string s2 = ZPlayerPrefs.GetString("Slot2");
        string s3 = ZPlayerPrefs.GetString("Slot3");
        string s4 = ZPlayerPrefs.GetString("Slot4");
        string s5 = ZPlayerPrefs.GetString("Slot5");
        string s6 = ZPlayerPrefs.GetString("Slot6");

        Slot1Level = ZPlayerPrefs.GetInt(s1 + "Level");
        Slot2Level = ZPlayerPrefs.GetInt(s2 + "Level");
        Slot3Level = ZPlayerPrefs.GetInt(s3 + "Level");
        Slot4Level = ZPlayerPrefs.GetInt(s4 + "Level");
        Slot5Level = ZPlayerPrefs.GetInt(s5 + "Level");
        Slot6Level = ZPlayerPrefs.GetInt(s6 + "Level");

        Slot1Health = ZPlayerPrefs.GetFloat(s1 + "Health");
        Slot2Health = ZPlayerPrefs.GetFloat(s2 + "Health");
        Slot3Health = ZPlayerPrefs.GetFloat(s3 + "Health");
        Slot4Health = ZPlayerPrefs.GetFloat(s4 + "Health");
        Slot5Health = ZPlayerPrefs.GetFloat(s5 + "Health");
        Slot6Health = ZPlayerPrefs.GetFloat(s6 + "Health");
    }
}
