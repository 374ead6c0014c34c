/*
 * Loads four move slots from PlayerPrefs, defaults slot one to Scratch when nothing is saved, and
 * fills later slots as Grow reports new levels.
 */
using UnityEngine;

public class Mankey: MonoBehaviour {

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
		
		if(Move1 == string.Empty)
			Move1 = "Scratch";
		PlayerPrefs.SetString(this.ToString()+"Move1", Move1);
	}
	/// <summary>
	/// Only exact levels 6 and 11 teach a move, so a skipped level never teaches its move.
	/// </summary>
	public void Grow(int lvl)
	{
		switch(lvl)
		{
		case 6:
			Move2 = "Low Kick";
			PlayerPrefs.SetString(this.ToString()+"Move2", Move2);
			break;
		case 11:
			Move3 = "Karate Chop";
			PlayerPrefs.SetString(this.ToString()+"Move3", Move3);
			break;
		}
	}
}
