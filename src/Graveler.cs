/*
 * Loads Graveler's saved moves in Awake, defaulting the first two slots to Tackle and Rock Throw
 * and saving them. Grow fills the later slots at exact levels: Rollout in slot three at 29 and
 * Earthquake in slot four at 45, each saved as soon as it is set.
 */
using UnityEngine;

public class Graveler : MonoBehaviour {

    public static string Move1, Move2, Move3, Move4;

    void Awake()
    {
        Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
        Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
        Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
        Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");

        if (Move1 == "")
            Move1 = "Tackle";
        if (Move2 == "")
            Move2 = "Rock Throw";

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
    }

    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 29:
                Move3 = "Rollout";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
            case 45:
                Move4 = "Earthquake";
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;
        }
    }
}
