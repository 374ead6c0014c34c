/*
 * Loads Jigglypuff's saved moves in Awake, defaulting slot one to Pound and saving it. Grow fills
 * later slots only at exact levels, Rollout in slot two at 19 and Body Slam in slot three at 34,
 * saving each at once.
 */
using UnityEngine;

public class Jigglypuff : MonoBehaviour {

    public static string Move1, Move2, Move3, Move4;

    void Awake()
    {
        Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
        Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
        Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
        Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");

        if (Move1 == "")
            Move1 = "Pound";

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
    }

    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 19:
                Move2 = "Rollout";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 34:
                Move3 = "Body Slam";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }
}
