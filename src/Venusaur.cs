/*
 * Loads four move slots from PlayerPrefs, defaults empty slots one to three to Tackle, Vine Whip
 * and Razor Leaf, and learns Solar Beam as slot four when Grow reports level 50.
 */
using UnityEngine;

public class Venusaur: MonoBehaviour{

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
		if(Move2 == string.Empty)
			Move2 = "Vine Whip";
		if(Move3 == string.Empty)
			Move3 = "Razor Leaf";
		// The three slots are saved after the checks, so a slot that was loaded with a value is
		// written back unchanged.
		PlayerPrefs.SetString(this.ToString()+"Move1", Move1);
		PlayerPrefs.SetString(this.ToString()+"Move2", Move2);
		PlayerPrefs.SetString(this.ToString()+"Move3", Move3);
	}
	public void Grow(int lvl)
	{
		switch(lvl)
		{
		case 50:
			Move4 = "Solar Beam";
			PlayerPrefs.SetString(this.ToString()+"Move4", Move4);
			break;
		}
	}
}
