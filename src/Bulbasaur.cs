/*
 * Loads Bulbasaur's saved moves in Awake, defaulting slot one to Tackle, and Grow writes Vine Whip
 * to slot two and saves it.
 */
using UnityEngine;

public class Bulbasaur : MonoBehaviour {

    public static string Move1, Move2, Move3, Move4;

    /// <summary>
    /// Reads and writes use this.ToString() keys.
    /// </summary>
    void Awake()
    {
        Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
        Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
        Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
        Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");

        if (Move1 == "")
            Move1 = "Tackle";

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
    }

    public void Grow(int lvl)
    {
        // An exact match, so a level change that jumps past 9 adds nothing.
        if (lvl == 9)
        {
            Move2 = "Vine Whip";
            PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        }
    }
}
