/*
 * Gives Onix its moves: an enemy copy writes them into the scene's MoveList_Story from its
 * EnemyLevel, and a player copy loads them from PlayerPrefs, defaulting slots one and two to
 * Tackle and Rock Throw.
 */
using UnityEngine;

public class Onix : MonoBehaviour {

	public static string Move1;
	public static string Move2;
	public static string Move3;
	public static string Move4;
	/// <summary>
	/// Read once in Awake to choose between enemy and player setup.
	/// </summary>
	public bool enemy = false;
	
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
			if(Move2 == string.Empty)
				Move2 = "Rock Throw";
			PlayerPrefs.SetString(this.ToString()+"Move1", Move1);
			PlayerPrefs.SetString(this.ToString()+"Move2", Move2);
		}
	}
	/// <summary>
	/// Levels 18 and above set nothing, and EnemyMoveChecker is not called here.
	/// </summary>
	void CheckEnemyMoves()
	{
		
		
		// An EnemyLevel of 0 or below matches neither range, so the previous enemy moves stay. For
		// example, level 5 gives Tackle only and level 6 adds Rock Throw.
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
			ml.EnemyMove2 = "Rock Throw";
			ml.EnemyMove3 = string.Empty;
			ml.EnemyMove4 = string.Empty;
		}
	}
}
