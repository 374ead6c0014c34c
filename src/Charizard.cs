/*
 * Loads Charizard's four saved moves in Awake, filling each blank slot with a default and saving
 * all four. Grow does not change a slot; at levels 36 and 44 it puts a move in ExtraMove, and
 * ReplaceMove writes a move into the slot a caller picks.
 */
using UnityEngine;

public class Charizard : MonoBehaviour {

    public static string Move1, Move2, Move3, Move4;
    /// <summary>
    /// Not read from or written to PlayerPrefs anywhere in this class.
    /// </summary>
    public static string ExtraMove;

    private void Awake()
    {
        Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
        Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
        Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
        Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");

        if (Move1 == "")
            Move1 = "Scratch";
        if (Move2 == "")
            Move2 = "Ember";
        if (Move3 == "")
            Move3 = "Metal Claw";
        if (Move4 == "")
            Move4 = "Flamethrower";

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
        PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
    }

    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 36:
                ExtraMove = "Wing Attack";
                break;
            case 44:
                ExtraMove = "Slash";
                break;
        }
    }

    public void ReplaceMove(int slot, string move)
    {
        // Slots 1 to 4 are accepted and saved at once; slot 2 with Slash sets Move2 and saves it
        // under the Move2 key, while slot 0 or 5 does nothing.
        switch (slot)
        {
            case 1:
                Move1 = move;
                PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
                break;
            case 2:
                Move2 = move;
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 3:
                Move3 = move;
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
            case 4:
                Move4 = move;
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;
        }
    }
}
