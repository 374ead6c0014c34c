/*
 * Loads Golbat's saved moves in Awake, defaulting the first two slots to Bite and Astonish and
 * saving them. Grow fills the later slots at exact levels: Wing Attack in slot three at 22 and
 * Poison Fang in slot four at 49, each saved as soon as it is set.
 */
using UnityEngine;

public class Golbat : MonoBehaviour {

    public static string Move1, Move2, Move3, Move4;

    void Awake()
    {
        Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
        Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
        Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
        Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");

        if (Move1 == "")
            Move1 = "Bite";
        if (Move2 == "")
            Move2 = "Astonish";

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
    }
    
    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 22:
                Move3 = "Wing Attack";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
            case 49:
                Move4 = "Poison Fang";
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;
        }
    }
}
