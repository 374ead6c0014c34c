using UnityEngine;

public class Charmander : MonoBehaviour {

    public static string Move1, Move2, Move3, Move4;
    public bool enemy;
    EnemyPokemon EP;
    MoveList_Story ml;

    /// <summary>
    /// Enemies fill the shared move list by level. Companions load their saves, and slot 1 is
    /// written back under the same key.
    /// </summary>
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
                Move1 = "Scratch";

            PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        }
    }

    /// <summary>
    /// Ember is learned at exactly level 7 and Metal Claw at exactly level 13, each saved to its
    /// slot.
    /// </summary>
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
        // Levels 5 and below know only Scratch; higher levels also know Ember and Metal Claw.
        if (EP.LevelReturn() <= 5)
        {
            ml.EnemyMove1 = "Scratch";
            ml.EnemyMove2 = "";
            ml.EnemyMove3 = "";
            ml.EnemyMove4 = "";
        }
        else
        {
            ml.EnemyMove1 = "Scratch";
            ml.EnemyMove2 = "Ember";
            ml.EnemyMove3 = "Metal Claw";
            ml.EnemyMove4 = "";
        }
    }
}
