/*
 * Drives the in-game menu and HUD. Start caches the RoomManager, applies the saved language to one
 * label and fades the black overlay out. SwitchScreen steps through three panels with a counter
 * that must stay in step with which panel is active. T swaps between the choose screen and the
 * menu panel, and on return pulls the current monster name from the RoomManager so UpdateIMG can
 * set the button sprite. Pointer events toggle the held flag, and CC broadcasts chat over Photon.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;

public class UI : Photon.MonoBehaviour, IEventSystemHandler
{

	public Transform Chat;
	public GameObject JoystickCanv, RegScreen, MenuScreen, one, two, three, chooseScreen, MenuPanel, BuyPrompt;
	public Button PlayBttn, RunBttn, OneBttn, TwoButtn, ThreeButtn, FourBttn, CurBttn, JumpBttn, ElevateBttn, FirstPersonBttn, BuyPromptDiamonds, BuyPromptMoney;
	/// <summary>
	/// Ranges over 1 to 3 and must match whichever of one, two or three is active; only
	/// SwitchScreen changes it.
	/// </summary>
	int currentscreen = 1;
	/// <summary>
	/// Written only by Held and NotHeld; public so other scripts can poll it, hidden so the
	/// inspector cannot preset it.
	/// </summary>
	[HideInInspector] public bool held = false;
	public Image blk, BuyPromptIMG;
	/// <summary>
	/// Assigned in Start; T and CC dereference it, so calling them before Start runs throws a
	/// NullReferenceException.
	/// </summary>
	RoomManager rm;
	public InputField chatTxt;
	public Text loadtxt, CurrentPKMTxt;
	public Sprite charmander, charmeleon, charizard, bulbasaur, ivysaur, venusaur, squirtle, wartortle, blastoise, caterpie, metapad, butterfree, weedle, pidgey, pidgeotto, pidgeot, rattata, raticate, spearow, fearow, ekans, arbok, pikachu, nidoran, nidorina, nidoqueen, jiggly, wiggly, zubat, golbat, oddish, psyduck, mankey, poliwag, poliwhirl, poliwrath, abra, geodude, graveler, ponyta, onix, paras, snorlax, articuno, zapdos, moltres, mew, arrowUp, Wings;
	public AudioClip thunder, fire, bubble, smack, ice, snore;

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 when the key is missing, so values other than 1 or 2 leave the
    /// label text as set in the scene.
    /// </summary>
    int l;

	void Start ()
	{

		rm = FindObjectOfType<RoomManager> ();

        l = PlayerPrefs.GetInt("Language");

		// Fades to alpha 0 over one second; with ignoreTimeScale false the fade follows scaled
		// time, so a time scale of 0 would stall it.
		blk.CrossFadeAlpha(0, 1, false);

        if (l == 1)
        {
            CurrentPKMTxt.text = "Current Pixel Monster";
        }
        else if (l == 2)
        {
            CurrentPKMTxt.text = "Monster Pixel actual";
        }

	}

	/// <summary>
	/// "R" moves one panel forward and "L" one back, swapping which panel is active. Calls past
	/// either end are ignored, as are any other strings. Example: at 2, "R" activates three, hides
	/// two and sets 3; another "R" matches no case.
	/// </summary>
	public void SwitchScreen (string direction)
	{
		if (direction == "R") {
		    
			switch (currentscreen) {
			case 1:
                one.SetActive (false);
                two.SetActive (true);
                currentscreen = 2;
				break;
			case 2:
                three.SetActive(true);
                two.SetActive(false);
                currentscreen = 3;
				break;
			}
		}
		if (direction == "L") {
			switch (currentscreen) {
			case 2:
                one.SetActive(true);
                two.SetActive(false);
                currentscreen = 1;
				break;
			case 3:
                three.SetActive(false);
                two.SetActive(true);
                currentscreen = 2;
				break;
			}
		}
	}

	/// <summary>
	/// Toggles on the choose screen's activeInHierarchy, so an inactive parent makes it read as
	/// hidden and the next call shows it again.
	/// </summary>
	public void T ()
	{

		if (chooseScreen.activeInHierarchy) {
			chooseScreen.SetActive (false);
			MenuPanel.SetActive (true);

			// The sprite is refreshed only when leaving the choose screen, so it reflects the
			// selection made there.
			UpdateIMG (rm.CurrentPKM);
		} else {
			chooseScreen.SetActive (true);
			MenuPanel.SetActive (false);
		}
	}

	/// <summary>
	/// Matching is exact and case-sensitive; a name with no case, or null, leaves the current
	/// sprite unchanged.
	/// </summary>
	public void UpdateIMG (string pp)
	{
		switch (pp) {
		case "Bulbasaur":
			CurBttn.image.sprite = bulbasaur;
			break;
		case "Ivysaur":
			CurBttn.image.sprite = ivysaur;
			break;
		case "Venusaur":
			CurBttn.image.sprite = venusaur;
			break;
		case "Charmander":
			CurBttn.image.sprite = charmander;
			break;
		case "Charmeleon":
			CurBttn.image.sprite = charmeleon;
			break;
		case "Charizard":
			CurBttn.image.sprite = charizard;
			break;
		case "Squirtle":
			CurBttn.image.sprite = squirtle;
			break;
		case "Wartortle":
			CurBttn.image.sprite = wartortle;
			break;
		case "Blastoise":
			CurBttn.image.sprite = blastoise;
			break;
		case "Caterpie":
			CurBttn.image.sprite = caterpie;
			break;
		case "Metapod":
			// The case label and the field are spelled differently; the label is what must match
			// the incoming name.
			CurBttn.image.sprite = metapad;
			break;
		case "Butterfree":
			CurBttn.image.sprite = butterfree;
			break;
		case "Weedle":
			CurBttn.image.sprite = weedle;
			break;
		case "Pidgey":
			CurBttn.image.sprite = pidgey;
			break;
		case "Pidgeotto":
			CurBttn.image.sprite = pidgeotto;
			break;
		case "Pidgeot":
			CurBttn.image.sprite = pidgeot;
			break;
		case "Rattata":
			CurBttn.image.sprite = rattata;
			break;
		case "Raticate":
			CurBttn.image.sprite = raticate;
			break;
		case "Spearow":
			CurBttn.image.sprite = spearow;
			break;
		case "Fearow":
			CurBttn.image.sprite = fearow;
			break;
		case "Ekans":
			CurBttn.image.sprite = ekans;
			break;
		case "Arbok":
			CurBttn.image.sprite = arbok;
			break;
		case "Pikachu":
			CurBttn.image.sprite = pikachu;
			break;
		case "Nidoran":
			CurBttn.image.sprite = nidoran;
			break;
		case "Nidorina":
			CurBttn.image.sprite = nidorina;
			break;
		case "Nidoqueen":
			CurBttn.image.sprite = nidoqueen;
			break;
		case "Jigglypuff":
			CurBttn.image.sprite = jiggly;
			break;
		case "Wigglytuff":
			CurBttn.image.sprite = wiggly;
			break;
		case "Zubat":
			CurBttn.image.sprite = zubat;
			break;
		case "Golbat":
			CurBttn.image.sprite = golbat;
			break;
		case "Oddish":
			CurBttn.image.sprite = oddish;
			break;
		case "Psyduck":
			CurBttn.image.sprite = psyduck;
			break;
		case "Mankey":
			CurBttn.image.sprite = mankey;
			break;
		case "Poliwag":
			CurBttn.image.sprite = poliwag;
			break;
		case "Poliwhirl":
			CurBttn.image.sprite = poliwhirl;
			break;
		case "Poliwrath":
			CurBttn.image.sprite = poliwrath;
			break;
		case "Abra":
			CurBttn.image.sprite = abra;
			break;
		case "Geodude":
			CurBttn.image.sprite = geodude;
			break;
		case "Graveler":
			CurBttn.image.sprite = graveler;
			break;
		case "Ponyta":
			CurBttn.image.sprite = ponyta;
			break;
		case "Onix":
			CurBttn.image.sprite = onix;
			break;
		case "Paras":
			CurBttn.image.sprite = paras;
			break;
		case "Snorlax":
			CurBttn.image.sprite = snorlax;
			break;
		case "Articuno":
			CurBttn.image.sprite = articuno;
			break;
		case "Zapdos":
			CurBttn.image.sprite = zapdos;
			break;
		case "Moltres":
			CurBttn.image.sprite = moltres;
			break;
		case "Mew":
			CurBttn.image.sprite = mew;
			break;
		}
	}

	/// <summary>
	/// The BaseEventData parameter lets these be bound to EventTrigger entries; the data itself is
	/// ignored.
	/// </summary>
	public void Held (BaseEventData b)
	{
		held = true;
	}

	public void NotHeld (BaseEventData b)
	{
		held = false;
	}

	public void CC (string msg)
	{
        // Sent through the RoomManager's PhotonView to all clients, including the sender, with the
        // local player name attached; the receiving method must be named ChatSend and take both
        // strings.
        rm.GetComponent<PhotonView>().RPC("ChatSend", PhotonTargets.All, msg, PhotonNetwork.playerName);
		// The field is cleared right after the send, whatever msg contained, including an empty
		// string.
		chatTxt.text = string.Empty;
    }

}
