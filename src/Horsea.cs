/*
 * Sets Horsea's moves at Start according to the enemy flag. An enemy writes a level-based set
 * straight into the shared MoveList_Story enemy slots, using that object's EnemyLevel. A companion
 * loads its saved moves, defaults slot one to Tackle, and Grow later fills slots two and three at
 * levels 7 and 13.
 */
using UnityEngine;

public class Horsea : MonoBehaviour {

    public static string Move1, Move2, Move3, Move4;
    public bool enemy;
    EnemyPokemon EP;
    MoveList_Story ml;

    void Start()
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

            PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        }
    }

    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 7:
                Move2 = "Ember";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 13:
                Move3 = "Metal Claw";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }

    void CheckEnemyMoves()
    {
        // Reads the level from the move list, not from the EnemyPokemon fetched in Start; level 4
        // gets Tackle only, while level 5 and up also gets Water Gun.
        if (ml.EnemyLevel < 5)
        {
            ml.EnemyMove1 = "Tackle";
            ml.EnemyMove2 = "";
            ml.EnemyMove3 = "";
            ml.EnemyMove4 = "";
        }
        // The else belongs only to this second range check, so a level below 5 also reaches the
        // print.
        if (ml.EnemyLevel >= 5)
        {
            ml.EnemyMove1 = "Tackle";
            ml.EnemyMove2 = "Water Gun";
            ml.EnemyMove3 = "";
            ml.EnemyMove4 = "";
        }
        else
            print("wasnt right agfe, : " + GetComponent<EnemyPokemon>().Level);
    }
}
