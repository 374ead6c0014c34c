/*
 * Loads Charmeleon's saved moves in Awake whether or not it is an enemy, defaulting and saving the
 * first three slots, and Grow adds Flamethrower to slot four at level 34.
 */
using UnityEngine;

public class Charmeleon : MonoBehaviour {

    public static string Move1, Move2, Move3, Move4;
    public bool enemy;
    EnemyPokemon EP;
    MoveList_Story ml;

	void Awake ()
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

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        PlayerPrefs.SetString(this.ToString() + "Move3", Move3);

        // The enemy setup comes after the load, so an enemy starts from the same saved values.
        if (enemy)
        {
            EP = GetComponent<EnemyPokemon>();
            ml = FindObjectOfType<MoveList_Story>();
            CheckEnemyMoves();
        }
    }

    public void Grow(int lvl)
    {
        if (lvl == 34)
        {
            Move4 = "Flamethrower";
            PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
        }
    }

    void CheckEnemyMoves()
    {
        // Levels 16 to 33 reset the first three slots to the defaults, as at level 20; level 15 or
        // 34 keeps what Awake loaded.
        if (EP.LevelReturn() > 15 && EP.LevelReturn() < 34)
        {
            Move1 = "Scratch";
            Move2 = "Ember";
            Move3 = "Metal Claw";
        }

        ml.EnemyMoveChecker();
    }
}
