/*
 * A Staryu component that sets up its attack names in one of two ways. An enemy copy reads its
 * level from a sibling EnemyPokemon and writes matching attacks into the scene's MoveList_Story. A
 * player copy loads its attacks from PlayerPrefs. Grow adds new attacks at set levels and saves
 * them at once.
 */
using UnityEngine;

public class Staryu : MonoBehaviour {

    /// <summary>
    /// Static, so every Staryu instance shares these four slots, and each player-side Start
    /// overwrites them.
    /// </summary>
    public static string Move1, Move2, Move3, Move4;
    public bool enemy;
    EnemyPokemon EP;
    MoveList_Story ml;

    void Start () { 
        if (enemy)
        {
            EP = GetComponent<EnemyPokemon>();
            ml = FindObjectOfType<MoveList_Story>();
            CheckEnemyMoves();
        }
        else
        {
            // Keys are the component's string form plus the slot name, so a change in that string
            // points to other saved entries.
            Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
            Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
            Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
            Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");
            // A fresh save has no attacks, so slot one falls back to Tackle and is written back.
            if (Move1 == string.Empty)
            {
                Move1 = "Tackle";
            }
            PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        }   
    }

    /// <summary>
    /// Only levels 7 and 13 teach an attack; every other level leaves the slots and saved values as
    /// they are.
    /// </summary>
    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 7:
                Move2 = "Water Gun";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 13:
                Move3 = "Rapid Spin";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }

    void CheckEnemyMoves()
    {

        // Outer bounds are strict, so levels 1 and 21 and above match neither range and keep whatever
        // enemy attacks were set before.
        if (EP.LevelReturn() > 1 && EP.LevelReturn() <= 5)
        {
            ml.EnemyMove1 = "Tackle";
            ml.EnemyMove2 = string.Empty;
            ml.EnemyMove3 = string.Empty;
            ml.EnemyMove4 = string.Empty;
        }
        if (EP.LevelReturn() > 5 && EP.LevelReturn() < 21)
        {
            ml.EnemyMove1 = "Tackle";
            ml.EnemyMove2 = "Water Gun";
            ml.EnemyMove3 = string.Empty;
            ml.EnemyMove4 = string.Empty;
        }
        // Runs after the slots are filled, so the checker sees this level's attacks.
        ml.EnemyMoveChecker();
    }
}
