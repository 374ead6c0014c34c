/*
 * Loads four move slots from PlayerPrefs and, when slot one has no saved value, sets it to Scratch
 * and saves it; there is no level-up behaviour.
 */
using UnityEngine;

public class Paras: MonoBehaviour {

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
}
