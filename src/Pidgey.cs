/*
 * Gives Pidgey its moves: the player path loads slots from PlayerPrefs with Tackle as the slot one
 * default and learns Gust at level 9 and Attack at level 13, while the enemy path writes moves
 * into the scene's MoveList_Story by EnemyLevel.
 */
using UnityEngine;

public class Pidgey: MonoBehaviour {

	public static string Move1;
	public static string Move2;
	public static string Move3;
	public static string Move4;
	
	bool enemy = false;
	
	MoveList_Story ml;
	void Awake()
	{
		if(enemy){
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
	/// A level that skips 9 or 13 never teaches that move, since only exact matches count.
	/// </summary>
	public void Grow(int lvl)
	{
		switch(lvl)
		{
		case 9:
			Move2 = "Gust";
			PlayerPrefs.SetString(this.ToString()+"Move2", Move2);
			break;
		case 13:
			Move3 = "Attack";
			PlayerPrefs.SetString(this.ToString()+"Move3", Move3);
			break;
		}
	}
	
	/// <summary>
	/// Levels 18 and above leave the enemy moves unchanged.
	/// </summary>
	void CheckEnemyMoves()
	{

		
		// For example, EnemyLevel 3 gives Tackle only and 10 gives Tackle and Gust, and
		// EnemyMoveChecker runs in both cases.
		if(ml.EnemyLevel >= 1 && ml.EnemyLevel <= 5)
		{
			ml.EnemyMove1 = "Tackle";
			ml.EnemyMove2 = string.Empty;
			ml.EnemyMove3 = string.Empty;
			ml.EnemyMove4 = string.Empty;
		}
		
		if(ml.EnemyLevel > 5 && ml.EnemyLevel < 18)
		{
			ml.EnemyMove1 = "Tackle";
			ml.EnemyMove2 = "Gust";
			ml.EnemyMove3 = string.Empty;
			ml.EnemyMove4 = string.Empty;
		}
		ml.EnemyMoveChecker();
	}
}
