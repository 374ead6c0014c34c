/*
 * Loads four move slots from PlayerPrefs with Tackle as the slot one default, then fills slots two
 * to four as Grow reports levels 11, 20 and 26.
 */
using UnityEngine;

public class Pikachu : MonoBehaviour {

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
	}
	/// <summary>
	/// Each case writes one slot and saves it at once, and levels not listed do nothing.
	/// </summary>
	public void Grow(int lvl)
	{
		switch(lvl)
		{
		case 11:
			Move2 = "Attack";
			PlayerPrefs.SetString(this.ToString()+"Move2", Move2);
			break;
		case 20:
			Move3 = "Slam";
			PlayerPrefs.SetString(this.ToString()+"Move3", Move3);
			break;
		case 26:
			Move4 = "Thunderbolt";
			PlayerPrefs.SetString(this.ToString()+"Move4", Move4);
			break;
		}
	}
}
