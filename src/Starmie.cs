/*
 * Holds Starmie's move set in static fields shared by every Starmie instance. As a player Pokémon,
 * it loads four move names from PlayerPrefs, defaulting Move1 to Tackle and saving it back. Grow
 * adds Water Gun at level 7 and Rapid Spin at level 22. As an enemy, it writes level-based moves
 * into MoveList_Story's enemy slots instead.
 */
using UnityEngine;

public class Starmie : MonoBehaviour
{
    //Move1 - Tackle, Level Gained: 1
    //Move2 - Water Gun, Level Gained: 7
    //Move3 - Rapid Spin, Level Gained: 22
    //Move4 - Water Pulse, TM/HM only

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;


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

            // The keys come from ToString, which for a Unity component gives the object name and
            // the type, so renaming the object changes which saved moves load.
            Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
            Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
            Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
            Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");

            if (Move1 == string.Empty)
            {
                Move1 = "Tackle";
            }
            PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        }

    }

    /// <summary>
    /// Only the exact values 7 and 22 unlock a move; if Grow is never called with one of them, that
    /// move is never added.
    /// </summary>
    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 7:
                Move2 = "Water Gun";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;

            case 22:
                Move3 = "Rapid Spin";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }

    /// <summary>
    /// Fills the enemy move slots from its level, then lets MoveList_Story apply them. Only levels
    /// 2–21 change the slots here.
    /// </summary>
    void CheckEnemyMoves()
    {
        if (EP.LevelReturn() > 1 && EP.LevelReturn() <= 5)
        {
            ml.EnemyMove1 = "Tackle";
            ml.EnemyMove2 = string.Empty;
            ml.EnemyMove3 = string.Empty;
            ml.EnemyMove4 = string.Empty;
        }

        if (EP.LevelReturn() > 5 && EP.LevelReturn() < 22)
        {
            ml.EnemyMove1 = "Tackle";
            ml.EnemyMove2 = "Water Gun";
            ml.EnemyMove3 = "Water Pulse";
            ml.EnemyMove4 = string.Empty;
        }

        ml.EnemyMoveChecker();
    }
}
