/*
 * Loads four move slots from PlayerPrefs and fills every empty slot with a fixed default, so a
 * fresh Pidgeot starts with Tackle, Gust, Attack and Wing Attack.
 */
using UnityEngine;

public class Pidgeot: MonoBehaviour {
	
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
		// Each slot is written back even when it was loaded, so its saved key always exists after
		// Awake.
		PlayerPrefs.SetString(this.ToString()+"Move1", Move1);
		
		if(Move2 == string.Empty)
			Move2 = "Gust";
		PlayerPrefs.SetString(this.ToString()+"Move2", Move2);
		
		if(Move3 == string.Empty)
			Move3 = "Attack";
		PlayerPrefs.SetString(this.ToString()+"Move3", Move3);
		
		if(Move4 == string.Empty)
			Move4 = "Wing Attack";
		PlayerPrefs.SetString(this.ToString()+"Move4", Move4);
	}
}
