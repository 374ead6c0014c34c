/*
 * Loads four move slots from PlayerPrefs and, when slot one has nothing saved, sets it to Tackle
 * and asks the scene's MoveList_Story to recheck the moves.
 */
using UnityEngine;

public class Metapod: MonoBehaviour {

	public static string Move1;
	public static string Move2;
	public static string Move3;
	public static string Move4;
	
	void Awake()
	{
		Move1 = PlayerPrefs.GetString(this.ToString()+"Move1");
		Move2 = PlayerPrefs.GetString(this.ToString()+"Move2");
		Move3 = PlayerPrefs.GetString(this.ToString()+"Move3");
		Move4 = PlayerPrefs.GetString(this.ToString()+"Move4");
		
		if(Move1 == string.Empty) {
			Move1 = "Tackle";
			// Needs a MoveList_Story in the scene, or this call fails.
			FindObjectOfType<MoveList_Story>().MoveChecker();
		}
		PlayerPrefs.SetString(this.ToString()+"Move1", Move1);
	}
}
