/*
 * Loads Ivysaur's saved moves in Awake, defaults the first two slots to Tackle and Vine Whip and
 * saves them, and Grow adds Razor Leaf to slot three at exactly level 20, saving it.
 */
using UnityEngine;

public class Ivysaur : MonoBehaviour {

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
            Move2 = "Vine Whip";

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
    }

    public void Grow(int lvl)
    {
        if (lvl == 20)
        {
            Move3 = "Razor Leaf";
            PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
        }
    }
}
