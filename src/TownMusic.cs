/*
 * Switches the background music and shows a place-name banner when the player walks into a trigger
 * zone. Start caches the Manager's background AudioSource and the Audio_Story clip bank. On entry,
 * the Place value picks the new clip, the banner text and a "Place" string saved to PlayerPrefs.
 * ChangeMusic then fades the old volume down, restarts the source with the new clip fading up, and
 * hides the banner.
 */
using UnityEngine;
using System.Collections;


public class TownMusic : MonoBehaviour 
{
	/// <summary>
	/// Background AudioSource owned by the Manager; this component only sets its clip, loop flag
	/// and volume.
	/// </summary>
	AudioSource a;	
	Manager M;Audio_Story aS;

	/// <summary>
	/// Every value has a case in OnTriggerEnter. All routes and BeforePewter reuse the Route2 clip,
	/// and the three gyms share the BrockGym clip.
	/// </summary>
	public enum Town {None, Pallet, Viridian, Route1, Route2, Route3, Center, Mart, ViridianForest,BeforePewter, PewterCity, NetherLution, BrockGym, Cave , Route4, Cerulean, MistyGym, Route5, Route6, Route7, PixelmonTower, GhostCity,Route8,Route9,OloptonCity,GrassGym};
	public Town Place;
	void Start () 
	{
		// Requires one Manager and one Audio_Story in the scene; the next line dereferences M
		// without a check.
		M = FindObjectOfType<Manager>();aS = FindObjectOfType<Audio_Story>();
		a = M.BackGroundAudio;
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			switch (Place) 
			{
			// None only prints, yet still reaches the loop flag and ChangeMusic below, so the
			// current clip is faded and restarted from the start.
			case Town.None:
				print("none");
				break;
			case Town.BrockGym:
				M.Notifier.SetActive(true);	
				a.clip = aS.BrockGym;
				M.TownNotifierText.text = "Rock Gym";
				// The saved strings do not always match the enum names (RockGym, WaterGym, Pewter,
				// Nether, Olopton), so anything reading "Place" must use these exact strings.
				PlayerPrefs.SetString("Place", "RockGym");
				break;
			case Town.Pallet:
				M.Notifier.SetActive(true);	
				a.clip = aS.PalletTown;
				M.TownNotifierText.text = "Home Town";
				PlayerPrefs.SetString("Place", "Pallet");
				break;
			case Town.Viridian:
				M.Notifier.SetActive(true);	
				a.clip = aS.Viridian;
				M.TownNotifierText.text = "Vurydyan City";
				PlayerPrefs.SetString("Place", "Viridian");
				break;
			case Town.ViridianForest:
				M.Notifier.SetActive(true);
				a.clip = aS.ViridianForest;
				M.TownNotifierText.text = "Buggy Forest";
				PlayerPrefs.SetString("Place", "ViridianForest");
				break;
			case Town.Route1:
				M.Notifier.SetActive(true);
				a.clip = aS.Route2;
				M.TownNotifierText.text = "Route 1";
				PlayerPrefs.SetString("Place", "Route1");
				break;
			case Town.Route2:
				M.Notifier.SetActive(true);
				a.clip = aS.Route2;
				M.TownNotifierText.text = "Route 2";
				PlayerPrefs.SetString("Place", "Route2");
				break;
			case Town.Route3:
				M.Notifier.SetActive(true);
				a.clip = aS.Route2;
				M.TownNotifierText.text = "Route 3";
				PlayerPrefs.SetString("Place", "Route3");
				break;
			case Town.Route4:
				M.Notifier.SetActive(true);		
				a.clip = aS.Route2;
				M.TownNotifierText.text = "Route 4";
				PlayerPrefs.SetString("Place", "Route4");
				break;
			case Town.Route5:
				M.Notifier.SetActive(true);		
				a.clip = aS.Route2;
				M.TownNotifierText.text = "Route 5";
				PlayerPrefs.SetString("Place", "Route5");
				break;
			case Town.Route6:
				M.Notifier.SetActive(true);		
				a.clip = aS.Route2;
				M.TownNotifierText.text = "Route 6";
				PlayerPrefs.SetString("Place", "Route6");
				break;
			case Town.Route7:
				M.Notifier.SetActive(true);		
				a.clip = aS.Route2;
				M.TownNotifierText.text = "Route 7";
				PlayerPrefs.SetString("Place", "Route7");
				break;
			case Town.Route8:
				M.Notifier.SetActive(true);	
				a.clip = aS.Route2;
				M.TownNotifierText.text = "Route 8";
				PlayerPrefs.SetString("Place", "Route8");
				break;
			case Town.Route9:
				M.Notifier.SetActive(true);	
				a.clip = aS.Route2;
				M.TownNotifierText.text = "Route 9";
				PlayerPrefs.SetString("Place", "Route9");
				break;
			case Town.Center:
				M.Notifier.SetActive(true);		
				a.clip = aS.Center;
				M.TownNotifierText.text = "Health Center";
				PlayerPrefs.SetString("Place", "Center");
				break;
			case Town.Mart:
				M.Notifier.SetActive(true);	
				a.clip = aS.Mart;
				M.TownNotifierText.text = "Great Mart";
				PlayerPrefs.SetString("Place", "Mart");
				break;
			// BeforePewter and Cave change the music without activating the banner or setting its
			// text; ChangeMusic still deactivates the banner afterwards.
			case Town.BeforePewter:
				a.clip = aS.Route2;
				PlayerPrefs.SetString("Place", "BeforePewter");
				break;
			case Town.PewterCity:
				M.Notifier.SetActive(true);	
				a.clip = aS.PewterCity;
				M.TownNotifierText.text = "Pixel City";
				PlayerPrefs.SetString("Place", "Pewter");
				break;
			case Town.NetherLution:
				M.Notifier.SetActive(true);	
				a.clip = aS.NetherLution;
				M.TownNotifierText.text = "Nether-Lution";
				PlayerPrefs.SetString("Place", "Nether");
				break;
			case Town.PixelmonTower:
				M.Notifier.SetActive(true);	
				a.clip = aS.NetherLution;
				M.TownNotifierText.text = "Pixelmon Tower";
				PlayerPrefs.SetString("Place", "PixelmonTower");
				break;
			case Town.Cave:
				a.clip = aS.Cave;

				PlayerPrefs.SetString("Place", "Cave");
				break;
			case Town.Cerulean:
				M.Notifier.SetActive(true);		
				a.clip = aS.Cerulean;
				M.TownNotifierText.text = "Blue City";
				PlayerPrefs.SetString("Place", "Cerulean");
				break;
			case Town.MistyGym:
				M.Notifier.SetActive(true);	
				a.clip = aS.BrockGym;
				M.TownNotifierText.text = "Water Gym";
				PlayerPrefs.SetString("Place", "WaterGym");
				break;
			case Town.GhostCity:
				M.Notifier.SetActive(true);	
				a.clip = aS.NetherLution;
				M.TownNotifierText.text = "Ghost City";
				PlayerPrefs.SetString("Place", "GhostCity");
				break;
			case Town.OloptonCity:
				M.Notifier.SetActive(true);	
				a.clip = aS.Olopton;
				M.TownNotifierText.text = "Olopton City";
				PlayerPrefs.SetString("Place", "Olopton");
				break;
			case Town.GrassGym:
				M.Notifier.SetActive(true);
				a.clip = aS.BrockGym;
				M.TownNotifierText.text = "Grass Gym";
				PlayerPrefs.SetString("Place", "GrassGym");
				break;
			}
			// Set for every case, so each place's clip repeats until another zone changes it.
			a.loop = true;						
			StartCoroutine(ChangeMusic());
		}
	}
	/// <summary>
	/// Timeline after entry: the fade-out starts at 0 s, the new clip starts fading in at 0.3 s,
	/// and the banner is hidden at about 2.1 s.
	/// </summary>
	IEnumerator ChangeMusic()
	{
		StartCoroutine(fadeOut());
		yield return new WaitForSeconds(0.3f);
		StartCoroutine(fadeIn());
		yield return new WaitForSeconds(1.8f);
		M.Notifier.SetActive(false);
	}

	/// <summary>
	/// Play restarts the clip already assigned in OnTriggerEnter. Volume rises by deltaTime each
	/// frame, so it reaches 1 after about one second; at 60 fps each step adds roughly 0.017.
	/// </summary>
	IEnumerator fadeIn()
	{		
		a.Play();
		float t = 0;		
		while(t < 1)
		{
			t+=Time.deltaTime;
			a.volume = t;
			// WaitForSeconds(0) resumes on a later frame, so volume is updated once per frame.
			yield return new WaitForSeconds(0);
		}		
	}

	/// <summary>
	/// Volume drops by twice deltaTime per frame, so it takes about 0.5 s. The line after the loop
	/// clamps the last, possibly negative, value to 0.
	/// </summary>
	IEnumerator fadeOut()
	{   	
		float t = 1;		
		while(t>0)
		{
			t -= 2 * Time.deltaTime;
			a.volume = t;
			yield return new WaitForSeconds(0);
		}	
		a.volume = 0;
	}
}
