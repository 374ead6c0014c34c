/*
 * Loads Geodude's four saved moves into shared static fields in Awake, defaults blank first and
 * second slots to Tackle and Rock Throw, and saves those two back.
 */
using UnityEngine;

public class Geodude : MonoBehaviour {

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
}
