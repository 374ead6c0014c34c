/*
 * Loads Ekans's four saved moves in Awake, fills any empty slot among the first three with Bite,
 * Poison Sting or Tackle, and writes those three back; slot four is read but not defaulted.
 */
using UnityEngine;

public class Ekans : MonoBehaviour {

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
            Move2 = "Poison Sting";
        if (Move3 == "")
            Move3 = "Tackle";

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
    }
}
