/*
 * Sets up Oddish moves in two modes: an enemy copy writes its moves into the scene's
 * MoveList_Story based on its EnemyPokemon level, while the player copy loads its own slots from
 * PlayerPrefs and learns Acid at level 20 through Grow.
 */
using UnityEngine;

public class Oddish : MonoBehaviour {
	
	public static string Move1;
	public static string Move2;
	public static string Move3;
	public static string Move4;
	/// <summary>
	/// Must be set before Start runs, since Start reads it once to choose the mode.
	/// </summary>
	public bool enemy = false;

	MoveList_Story ml;
	EnemyPokemon EP;
	void Start()
	{

		
		if(enemy){EP = GetComponent<EnemyPokemon>();
			ml = FindObjectOfType<MoveList_Story>();
			CheckEnemyMoves();}
		else{
			Move1 = PlayerPrefs.GetString(this.ToString()+"Move1");
			Move2 = PlayerPrefs.GetString(this.ToString()+"Move2");
			Move3 = PlayerPrefs.GetString(this.ToString()+"Move3");
			Move4 = PlayerPrefs.GetString(this.ToString()+"Move4");
		
		if(Move1 == string.Empty)
			Move1 = "Tackle";
		PlayerPrefs.SetString(this.ToString()+"Move1", Move1);
	}
	}

	/// <summary>
	/// Only level 20 teaches a move, so the player copy gets Acid later than an enemy copy, which
	/// has it from level 5.
	/// </summary>
	public void Grow(int lvl)
	{
		switch(lvl)
		{
		case 20:
			Move2 = "Acid";
			PlayerPrefs.SetString(this.ToString()+"Move2", Move2);
			break;
		}
	}

	/// <summary>
	/// Levels below 5 get Tackle only; level 5 and above also get Acid, so every level sets
	/// all four enemy moves.
	/// </summary>
	void CheckEnemyMoves()
	{
		
		
		if(EP.LevelReturn() < 5)
		{
			ml.EnemyMove1 = "Tackle";
			ml.EnemyMove2 = string.Empty;
			ml.EnemyMove3 = string.Empty;
			ml.EnemyMove4 = string.Empty;
		}
		
		if(EP.LevelReturn() >= 5)
		{
			ml.EnemyMove1 = "Tackle";
			ml.EnemyMove2 = "Acid";
			ml.EnemyMove3 = string.Empty;
			ml.EnemyMove4 = string.Empty;
		}
		ml.EnemyMoveChecker();
	}
}
