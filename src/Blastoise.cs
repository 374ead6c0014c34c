/*
 * Sets up Blastoise's moves in Awake. A companion loads all four saved slots, fills any blank one
 * with a default and saves all four; an enemy instead gets a fixed set in the same static fields
 * before EnemyMoveChecker runs. Grow only offers a new move through ExtraMove, and ReplaceMove
 * puts a chosen move into a slot and saves it.
 */
using UnityEngine;

public class Blastoise : MonoBehaviour {

    public static string Move1, Move2, Move3, Move4;
    public static string ExtraMove;
    public bool enemy;
    EnemyPokemon EP;
    MoveList_Story ml;

    void Awake()
    {
        if (enemy)
        {
            EP = GetComponent<EnemyPokemon>();
            ml = FindObjectOfType<MoveList_Story>();
            CheckEnemyMoves();
        }
        else
        {
            Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
            Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
            Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
            Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");

            if (Move1 == "")
                Move1 = "Tackle";
            if (Move2 == "")
                Move2 = "Bubble";
            if (Move3 == "")
                Move3 = "Water Gun";
            if (Move4 == "")
                Move4 = "Rapid Spin";

            PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
            PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
            PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
            PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
        }
    }

    public void Grow(int lvl)
    {
        // At level 45 or 53 the learned move is held in ExtraMove, which this class does not save
        // to PlayerPrefs; other levels leave it unchanged.
        switch (lvl)
        {
            case 45:
                ExtraMove = "Skull Bash";
                break;
            case 53:
                ExtraMove = "Hydro Pump";
                break;
        }
    }

    void CheckEnemyMoves()
    {
        // The enemy set does not depend on level.
        Move1 = "Skull Bash";
        Move2 = "Bubble";
        Move3 = "Hydro Pump";
        Move4 = "Water Gun";
        ml.EnemyMoveChecker();
    }

    public void ReplaceMove(int slot, string move)
    {
        // Slot runs 1 to 4; any other number changes nothing, and a valid slot is saved
        // immediately under its key.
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
