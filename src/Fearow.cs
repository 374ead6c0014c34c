/*
 * Loads Fearow's saved moves in Awake, defaults the first two slots to Tackle and Attack and saves
 * them, and Grow puts Aerial Ace in slot three at exactly level 25, saving it immediately.
 */
using UnityEngine;

public class Fearow : MonoBehaviour {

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
            Move2 = "Attack";

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
    }

    public void Grow(int lvl)
    {
        if (lvl == 25)
        {
            Move3 = "Aerial Ace";
            PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
        }
    }
}
