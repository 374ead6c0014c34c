/*
 * Gives Beedrill its moves in one of two ways, chosen by the enemy flag at Start. An enemy copies
 * a level-based set into the shared MoveList_Story enemy slots and then calls its
 * EnemyMoveChecker. A companion loads its saved moves into the static fields, and Grow later adds
 * moves at set levels and saves them.
 */
using UnityEngine;

public class Beedrill : MonoBehaviour {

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
        // Only exact levels 12 and 15 change anything; each writes one slot and saves it at once,
        // so a level that is skipped adds nothing.
        switch (lvl)
        {
            case 12:
                Move2 = "Attack";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 15:
                Move3 = "Poison Sting";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }

    void CheckEnemyMoves()
    {
        // Levels up to 5 know only Tackle; every higher level knows all three moves, so each
        // level sets the enemy move fields before EnemyMoveChecker runs.
        if (EP.LevelReturn() <= 5)
        {
            ml.EnemyMove1 = "Tackle";
            // Blank strings clear slots the shared move list may still hold from an earlier enemy.
            ml.EnemyMove2 = "";
            ml.EnemyMove3 = "";
            ml.EnemyMove4 = "";
        }
        if (EP.LevelReturn() > 5)
        {
            ml.EnemyMove1 = "Tackle";
            ml.EnemyMove2 = "Attack";
            ml.EnemyMove3 = "Poison Sting";
            ml.EnemyMove4 = "";
        }

        ml.EnemyMoveChecker();
    }
}
