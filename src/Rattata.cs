/*
 * Loads four move slots from PlayerPrefs, defaults slot one to Tackle, and learns Attack as slot
 * two when Grow reports exactly level 7.
 */
using UnityEngine;

public class Rattata: MonoBehaviour {
	
	public static string Move1;
	public static string Move2;
	public static string Move3;
	public static string Move4;
	
	MoveList_Story ml;

	void Awake()
	{
		Move1 = PlayerPrefs.GetString(this.ToString()+"Move1");
		Move2 = PlayerPrefs.GetString(this.ToString()+"Move2");
		Move3 = PlayerPrefs.GetString(this.ToString()+"Move3");
		Move4 = PlayerPrefs.GetString(this.ToString()+"Move4");
		
		// PlayerPrefs returns an empty string for a missing key, so this detects a first run.
		if(Move1 == string.Empty)
			Move1 = "Tackle";
		PlayerPrefs.SetString(this.ToString()+"Move1", Move1);
	}
	public void Grow(int lvl)
	{
		switch(lvl)
		{
		case 7:
			Move2 = "Attack";
			PlayerPrefs.SetString(this.ToString()+"Move2", Move2);
			break;
		}
	}
}
