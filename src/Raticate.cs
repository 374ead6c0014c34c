/*
 * Loads four move slots from PlayerPrefs, defaults slots one and two to Tackle and Attack when
 * empty, and learns Super Fang as slot three when Grow reports level 40.
 */
using UnityEngine;

public class Raticate: MonoBehaviour {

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
			Move1 = "Tackle";
		PlayerPrefs.SetString(this.ToString()+"Move1", Move1);
		
		if(Move2 == string.Empty)
			Move2 = "Attack";
		PlayerPrefs.SetString(this.ToString()+"Move2", Move2);
	}
	/// <summary>
	/// Only level 40 exactly changes anything.
	/// </summary>
	public void Grow(int lvl)
	{
		switch(lvl)
		{
		case 40:
			Move3 = "Super Fang";
			PlayerPrefs.SetString(this.ToString()+"Move3", Move3);
			break;
		}
	}
}
