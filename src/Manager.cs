/*
 * Runs one outdoor story scene. On load it records which of the five outdoor scenes is active. It
 * then restores the badge icons, the saved return spot and the party's health from saved
 * preferences. After that it serves the buttons and triggers that open the computer, shop and
 * evolution screens. Most screen changes are coroutines: they fade a black overlay in, swap panels
 * while the overlay is opaque, then fade it out, hiding the on-screen joystick while a panel is
 * up. Evolution flows from OpenEvoPanel's per-slot button states, to CheckEvolution's name lookup,
 * to Evolve's swap that keeps the level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AdColony;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// Scene component whose Start must run before most public methods, because Start fills p, ui, ps
/// and AST, which those methods dereference without checks. Preference keys are built from species
/// names plus "Level" or "Health", and from per-scene keys "Spot" to "Spot5", so these strings must
/// match whatever else in the program writes them.
/// </summary>
public class Manager : MonoBehaviour
{
    /// <summary>
    /// Player_Story found by type in Start; its Slot1 to Slot6 strings name the party members and
    /// are the source of every health, level and evolution key built here.
    /// </summary>
    Player_Story p;
    /// <summary>
    /// UIHolder found in Start; it supplies the black overlay blk, the text labels, the screens and
    /// the six evolve buttons that nearly every method touches.
    /// </summary>
    UIHolder ui;
    /// <summary>
    /// Transform of the Player_Story's game object, set in Start right after p is found.
    /// </summary>
    Transform player;
    /// <summary>
    /// PanelSync found in Start; LogOff calls ps.Check, and OpenEvoPanel copies the sprites of its
    /// I1 to I6 members onto the evolve buttons.
    /// </summary>
    PanelSync ps;
    /// <summary>
    /// Audio_Story found in Start; MusicChecker picks its clips by place name.
    /// </summary>
    Audio_Story AST;
    public PokemonHolder PH;
    public Transform canvas;
    /// <summary>
    /// Spot the player is returned to; Start sets it from the saved spot of the current scene, and
    /// Sync replaces it when a new spot is recorded.
    /// </summary>
    public Transform CenterReturnSpot;
    public Text TownNotifierText;
    /// <summary>
    /// On-screen joystick object; it is hidden while the computer, shop or evolution panel is open
    /// and shown again when they close.
    /// </summary>
    public GameObject LJoystick;
    public GameObject DLight, BadgeWinnerPref, Notifier;
    /// <summary>
    /// BackGroundAudio is the source whose clip MusicChecker replaces and plays.
    /// </summary>
    public AudioSource BackGroundAudio, SFX;
    [HideInInspector]
    public string current;
    public GameObject CenterGO, MartGO;

	/// <summary>
	/// Writes the integer "Scene" key as 1 to 5 for the five outdoor scene names; any other scene
	/// name leaves the stored value untouched. Awake runs before Start, so the value is saved
	/// before the rest of this component's setup.
	/// </summary>
	void Awake()
	{
		switch (Loader.SceneName())
		{
			case "Outside":
				PlayerPrefs.SetInt("Scene", 1);
				break;

			case "Outside2":
				PlayerPrefs.SetInt("Scene", 2);
				break;

			case "Outside3":
				PlayerPrefs.SetInt("Scene", 3);
				break;

			case "Outside4":
				PlayerPrefs.SetInt("Scene", 4);
				break;

			case "Outside5":
				PlayerPrefs.SetInt("Scene", 5);
				break;
		}
	}

	/// <summary>
	/// Looks up the shared scene components by type, fades in from black, restores the badges,
	/// resolves the saved return spot, then repairs party health. FindObjectOfType returns one
	/// match or null, so each type is expected in the scene; without a Player_Story the next line
	/// throws.
	/// </summary>
	void Start()
    {
		p = FindObjectOfType<Player_Story>();
		player = p.gameObject.transform;
        ui = FindObjectOfType<UIHolder>();
        ps = FindObjectOfType<PanelSync>();
        AST = FindObjectOfType<Audio_Story>();

        // The overlay is activated first because an inactive object is not drawn, and the fade
        // below would not be seen.
        if (!ui.blk.gameObject.activeInHierarchy)
            ui.blk.gameObject.SetActive(true);

        // Asks for full opacity almost at once and then for a one-second fade to transparent, so
        // the scene opens from black.
        ui.blk.CrossFadeAlpha(1, 0.01f, false);
        ui.blk.CrossFadeAlpha(0, 1, false);
        
        // Closes the rating panel if it was left open.
        if (ui.ratePanel.activeInHierarchy)
            ui.ratePanel.SetActive(false);        

        // CheckBadges reads ui, so it must come after ui is found.
        CheckBadges();

		// Picks this scene's spot key, "Spot" for Outside and "Spot2" to "Spot5" for Outside2 to
		// Outside5. An empty value defaults to "CenterReturn", and then the object with that name
		// is looked up. The name must match an active object, since GameObject.Find returns null
		// otherwise and reading its transform throws. Any other scene name leaves CenterReturnSpot
		// as it was assigned in the Inspector.
		switch (Loader.SceneName())
		{
			case "Outside":
				// First visit to this scene: with no saved spot, the default object name is stored
				// and then used like a saved one.
				if (string.IsNullOrEmpty(PlayerPrefs.GetString("Spot")))
				{
					PlayerPrefs.SetString("Spot", "CenterReturn");
				}

				// The saved value is a game object name, the same form Sync writes.
				var sPos = GameObject.Find(PlayerPrefs.GetString("Spot"));
				CenterReturnSpot = sPos.transform;
				break;

			case "Outside2":
				if (string.IsNullOrEmpty(PlayerPrefs.GetString("Spot2")))
				{
					PlayerPrefs.SetString("Spot2", "CenterReturn");
				}

				var sPos2 = GameObject.Find(PlayerPrefs.GetString("Spot2"));
				CenterReturnSpot = sPos2.transform;
				break;

			case "Outside3":
				if (string.IsNullOrEmpty(PlayerPrefs.GetString("Spot3")))
				{
					PlayerPrefs.SetString("Spot3", "CenterReturn");
				}

				var sPos3 = GameObject.Find(PlayerPrefs.GetString("Spot3"));
				CenterReturnSpot = sPos3.transform;
				break;

			case "Outside4":
				if (string.IsNullOrEmpty(PlayerPrefs.GetString("Spot4")))
				{
					PlayerPrefs.SetString("Spot4", "CenterReturn");
				}

				var sPos4 = GameObject.Find(PlayerPrefs.GetString("Spot4"));
				CenterReturnSpot = sPos4.transform;
				break;

			case "Outside5":
				if (string.IsNullOrEmpty(PlayerPrefs.GetString("Spot5")))
				{
					PlayerPrefs.SetString("Spot5", "CenterReturn");
				}

				var sPos5 = GameObject.Find(PlayerPrefs.GetString("Spot5"));
				CenterReturnSpot = sPos5.transform;
				break;

		}

		// Runs last because it reads p's slot names, and p is only set at the top of Start.
		CheckRosterHealth();
    }

    /// <summary>
    /// Replaces each badge image with its earned sprite when that badge key is above zero. A
    /// missing key reads as 0, so the default image stays.
    /// </summary>
    void CheckBadges()
    {
        if (PlayerPrefs.GetInt("Badge1") > 0)
        {
            ui.Badge1.sprite = ui.RockBadge;
        }else
            ui.runButton.gameObject.SetActive(false);
        if (PlayerPrefs.GetInt("Badge2") > 0)
        {
            ui.Badge2.sprite = ui.WaterBadge;
        }
        if (PlayerPrefs.GetInt("Badge3") > 0)
        {
            ui.Badge3.sprite = ui.ElectricBadge;
        }
        if (PlayerPrefs.GetInt("Badge4") > 0)
        {
            ui.Badge4.sprite = ui.GrassBadge;
        }
    }

    /// <summary>
    /// Reads the saved health of all six slots and sizes the party by the first empty slot name.
    /// Only when every filled slot reads exactly -100 does it rewrite each of them with
    /// PokemonStats.MaxHealth for that name and its saved level. If any filled slot holds another
    /// value, nothing is written. Example: with Slot4 empty, the three-slot branch runs; readings
    /// -100, -100, -100 reset all three, while -100, 42, -100 leave all three unchanged.
    /// </summary>
    void CheckRosterHealth()
    {
        // Reads happen for empty slots too, under the bare key "Health"; the branch below decides
        // which readings are compared.
        var hp1 = ZPlayerPrefs.GetFloat(p.Slot1 + "Health");
        var hp2 = ZPlayerPrefs.GetFloat(p.Slot2 + "Health");
        var hp3 = ZPlayerPrefs.GetFloat(p.Slot3 + "Health");
        var hp4 = ZPlayerPrefs.GetFloat(p.Slot4 + "Health");
        var hp5 = ZPlayerPrefs.GetFloat(p.Slot5 + "Health");
        var hp6 = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");

        // If there is only one unit
        if (p.Slot2 == string.Empty)
        {
            // A lone member is reset when its own reading is -100, using the level stored under
            // its name.
            if (hp1 == -100)
            {
                var hp = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", hp);
            }
        }
        // if there are 2 values
        else if (p.Slot3 == string.Empty)
        {
            // With two members, both readings must be -100 before either is reset.
            if (hp1 == -100 && hp2 == -100)
            {
                var hp = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", hp);

                var hp0 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", hp0);
            }
        }
        else if (p.Slot4 == string.Empty)
        {
            if (hp1 == -100 && hp2 == -100 && hp3 == -100)
            {
                var hp = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", hp);

                var hp0 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", hp0);

                var hp2a = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", hp2a);
            }
        }
        else if (p.Slot5 == string.Empty)
        {
            if (hp1 == -100 && hp2 == -100 && hp3 == -100 && hp4 == -100)
            {
                var hp = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", hp);

                var hp0 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", hp0);

                var hp2a = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", hp2a);

                var hp3a = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot4 + "Health", hp3a);
            }
        }
        else if (p.Slot6 == string.Empty)
        {
            if (hp1 == -100 && hp2 == -100 && hp3 == -100 && hp4 == -100 && hp5 == -100)
            {
                var hp = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", hp);

                var hp0 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", hp0);

                var hp2a = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", hp2a);

                var hp3a = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot4 + "Health", hp3a);

                var hp4a = PokemonStats.MaxHealth(p.Slot5, ZPlayerPrefs.GetInt(p.Slot5 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot5 + "Health", hp4a);
            }
        }
        else // all 6 have a value
        {
            // All six readings must be -100 before any slot is reset.
            if (hp1 == -100 && hp2 == -100 && hp3 == -100 && hp4 == -100 && hp5 == -100 && hp6 == -100)
            {
                var hp = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot1 + "Health", hp);

                var hp0 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", hp0);

                var hp2a = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", hp2a);

                var hp3a = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot4 + "Health", hp3a);

                var hp4a = PokemonStats.MaxHealth(p.Slot5, ZPlayerPrefs.GetInt(p.Slot5 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot5 + "Health", hp4a);

                var hp5a = PokemonStats.MaxHealth(p.Slot6, ZPlayerPrefs.GetInt(p.Slot6 + "Level"));
                ZPlayerPrefs.SetFloat(p.Slot6 + "Health", hp5a);
            }
        }
    }

    /// <summary>
    /// If the "bike" product is recorded as purchased, shows a message. Otherwise it finds the
    /// CanvasHolder at call time and opens its bike screen.
    /// </summary>
    void Bike()
    {
        if (SIS.DBManager.isPurchased("bike"))
        {
            ui.GuiderText.gameObject.SetActive(true);
            ui.GuiderText.text = "Cool Bike";
        }
        else
        {
            var ch = FindObjectOfType<CanvasHolder>();
            ch.BikeScreen.SetActive(true);
        }
    }

    /// <summary>
    /// Passes the product id straight to the purchase call; nothing here waits for or reads the
    /// result.
    /// </summary>
    public void Buy(string i)
    {
        SIS.IAPManager.PurchaseProduct(i);
    }

    /// <summary>
    /// Shows a fixed line of dialogue, first activating the text object if it is hidden. The text
    /// stays until something else hides or clears it.
    /// </summary>
    public void Dude()
    {
        if (!ui.GuiderText.gameObject.activeInHierarchy)
            ui.GuiderText.gameObject.SetActive(true);

        ui.GuiderText.text = "Dude : Brr... Im so cold!";
    }

    /// <summary>
    /// Shows a second fixed line in the same way as Dude.
    /// </summary>
    public void Dude2()
    {
        if (!ui.GuiderText.gameObject.activeInHierarchy)
            ui.GuiderText.gameObject.SetActive(true);

        ui.GuiderText.text = "Dude : Nom Nom";
    }

    /// <summary>
    /// Toggles the computer screen at once, without the fade or joystick change that LogOn and
    /// LogOff make.
    /// </summary>
    public void Com()
    {
        if (ui.computerScreen.activeInHierarchy)
            ui.computerScreen.SetActive(false);
        else 
            ui.computerScreen.SetActive(true);
    }

    /// <summary>
    /// Coroutine, so it only runs when started with StartCoroutine. Fades to black, shows the
    /// computer screen and hides the joystick, then fades back over one second.
    /// </summary>
    public IEnumerator LogOn()
    {
        ui.blk.CrossFadeAlpha(1, 0.4f, false);
        // The 0.5 s wait is a little longer than the 0.4 s fade, so the overlay is fully black
        // before the screen appears.
        yield return new WaitForSeconds(.5f);
        ui.computerScreen.SetActive(true);
        LJoystick.SetActive(false);
        ui.blk.CrossFadeAlpha(0, 1, false);
    }

    /// <summary>
    /// Reverse of LogOn: hides the screen under the opaque overlay and restores the joystick.
    /// ps.Check is called after the fade back has begun, not after it ends.
    /// </summary>
    public IEnumerator LogOff()
    {
        ui.blk.CrossFadeAlpha(1, 0.4f, false);
        yield return new WaitForSeconds(.5f);
        ui.computerScreen.SetActive(false);
        LJoystick.SetActive(true);
        ui.blk.CrossFadeAlpha(0, 1, false);
        ps.Check();
    }

    /// <summary>
    /// Shows the clerk greeting for one second and hides it. Then, under a 0.4 s fade, it opens the
    /// market screen with the joystick hidden, about 1.5 s after the call.
    /// </summary>
    public IEnumerator Prompt()
    {
        ui.GuiderText.gameObject.SetActive(true);
        ui.GuiderText.text = "Clerk : Hello";
        yield return new WaitForSeconds(1);
        ui.GuiderText.gameObject.SetActive(false);
        ui.blk.CrossFadeAlpha(1, 0.4f, false);
        yield return new WaitForSeconds(.5f);
        ui.marketScreen.SetActive(true);
        LJoystick.SetActive(false);
        ui.blk.CrossFadeAlpha(0, 1, false);
    }

    /// <summary>
    /// Closes the market with a one-second fade in, hides the screen, fades out over 0.5 s, and
    /// then shows the farewell line for three seconds.
    /// </summary>
    public IEnumerator PromptOff()
    {
        ui.blk.CrossFadeAlpha(1, 1, false);
        // Here the wait equals the one-second fade, so the swap happens at full black.
        yield return new WaitForSeconds(1);
        ui.marketScreen.SetActive(false);
        ui.blk.CrossFadeAlpha(0, 0.5f, false);
        yield return new WaitForSeconds(0.5f);
        ui.GuiderText.gameObject.SetActive(true);
        ui.GuiderText.text = "Clerk : Have a great day!";
        LJoystick.SetActive(true);
        // The knob and base are zeroed in both their 2D and 3D anchored positions after the reset
        // call, so they end at their anchors whatever that call leaves.
        p.UJ.ResetJoystick();
        p.UJ.joystick.anchoredPosition = Vector2.zero;
        p.UJ.joystick.anchoredPosition3D = Vector3.zero;
        p.UJ.joystickBase.anchoredPosition = Vector2.zero;
        p.UJ.joystickBase.anchoredPosition3D = Vector3.zero;
        // After three seconds the text object is hidden, even if other text was set on it in the
        // meantime.
        yield return new WaitForSeconds(3);
        ui.GuiderText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Empties the guider text but leaves its object active.
    /// </summary>
    public void TextFree()
    {
        ui.GuiderText.text = string.Empty;
    }

    /// <summary>
    /// Gate for the evolution screen: it needs at least 20 Diamonds but spends none; Evolve deducts
    /// 10 when a button is used. Example: 19 Diamonds shows the notice for two seconds, while 20
    /// opens the panel.
    /// </summary>
    public IEnumerator Wizard()
    {
        if (SIS.DBManager.GetFunds("Diamonds") >= 20)
        {
            // p.FP is disabled before the fade and stays so until LeaveW or Evolve re-enables it.
            p.FP.enabled = false;
            ui.blk.CrossFadeAlpha(1, 1, false);
            yield return new WaitForSeconds(1);
            OpenEvoPanel();
            ui.blk.CrossFadeAlpha(0, 1, false);
        }
        else
        {
            ui.GuiderText.gameObject.SetActive(true);
            ui.GuiderText.text = "You need at least 20 Diamonds to evolve a Pixel Monster!";
            yield return new WaitForSeconds(2);
            ui.GuiderText.gameObject.SetActive(false);
        }
        // This trailing yield only adds one frame before the coroutine ends.
        yield return null;
    }

    /// <summary>
    /// Leaves the evolution screen without evolving. Under the opaque overlay it restores
    /// regScreen, hides evoPanel, re-enables p.FP and the joystick, and recentres the joystick knob
    /// and base.
    /// </summary>
    public IEnumerator LeaveW()
    {
        ui.blk.CrossFadeAlpha(1, 1, false);
        yield return new WaitForSeconds(1);
        ui.regScreen.SetActive(true);
        ui.evoPanel.SetActive(false);
        p.FP.enabled = true;
        LJoystick.SetActive(true);
        p.UJ.ResetJoystick();
        p.UJ.joystick.anchoredPosition = Vector2.zero;
        p.UJ.joystickBase.anchoredPosition = Vector2.zero;
        ui.blk.CrossFadeAlpha(0, 1, false);
    }

    /// <summary>
    /// Shows the evolution panel. For each slot it copies the matching sprite onto that slot's
    /// button and enables the button only when the species' saved level reaches its threshold.
    /// Levels are read by species name plus "Level", so slots holding the same species share one
    /// key. Final forms and empty slots get a disabled button. A name with no case leaves that
    /// button's sprite and state as they were before the call.
    /// </summary>
    public void OpenEvoPanel()
    {
        ui.evoPanel.SetActive(true);
        ui.regScreen.SetActive(false);
        LJoystick.SetActive(false);
        // Slot 1 has cases only for the Charmander, Bulbasaur and Squirtle lines; any other name
        // leaves button 1 untouched.
        switch (p.Slot1)
        {
            case "Charmander":
                // The sprite is copied before the level test, so the button shows the slot's
                // picture whether or not it becomes interactable.
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("CharmanderLevel") >= 16)
                {
                    ui.evolveBttn1.interactable = true;
                    // When enabled, the button's image reference is also pointed at ps.I1 itself.
                    // Only the cases for Charmander, Charmeleon, Bulbasaur, Ivysaur, Squirtle and
                    // Wartortle do this, in slot 1 and, for Charmander and Charmeleon, in slot 4.
                    ui.evolveBttn1.image = ps.I1;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;

            case "Charmeleon":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("CharmeleonLevel") >= 36)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image = ps.I1;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;

            // Last form of this line: the picture is shown, but the button is never enabled.
            case "Charizard":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                ui.evolveBttn1.interactable = false;
                break;

            case "Bulbasaur":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("BulbasaurLevel") >= 16)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image = ps.I1;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;

            case "Ivysaur":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("IvysaurLevel") >= 32)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image = ps.I1;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;

            case "Venusaur":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                ui.evolveBttn1.interactable = false;
                break;

            case "Squirtle":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("SquirtleLevel") >= 16)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image = ps.I1;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;

            case "Wartortle":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                if (ZPlayerPrefs.GetInt("WartortleLevel") >= 36)
                {
                    ui.evolveBttn1.interactable = true;
                    ui.evolveBttn1.image = ps.I1;
                }
                else
                    ui.evolveBttn1.interactable = false;
                break;

            case "Blastoise":
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                ui.evolveBttn1.interactable = false;
                break;

            // An empty slot always gets a disabled button with its sprite refreshed.
            case "":
                ui.evolveBttn1.interactable = false;
                ui.evolveBttn1.image.sprite = ps.I1.sprite;
                break;
        }

        // Slot 2 has cases for the list below, including Raticate; the species of slot 1's list
        // match no case here.
        switch (p.Slot2)
        {
            case "Caterpie":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                // Example: CaterpieLevel 7 enables the button and 6 disables it. Its next form
                // Metapod always gets a disabled button, so that line goes no further in this
                // panel.
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Metapod":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                ui.evolveBttn2.interactable = false;
                break;

            case "Pidgey":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;
            case "Pidgeotto":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Pidgeot":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                ui.evolveBttn2.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Raticate":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                ui.evolveBttn2.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Fearow":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                ui.evolveBttn2.interactable = false;
                break;

            case "Ekans":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                {
                    ui.evolveBttn2.interactable = true;
                }
                else
                    ui.evolveBttn2.interactable = false;
                break;

            case "":
                ui.evolveBttn2.interactable = false;
                ui.evolveBttn2.image.sprite = ps.I2.sprite;
                break;
        }

        // Slot 3 uses the same thresholds as slot 2 but has no Raticate case, so a Raticate here
        // leaves button 3 unchanged.
        switch (p.Slot3)
        {
            case "Caterpie":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Pidgey":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Pidgeotto":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Pidgeot":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                ui.evolveBttn3.interactable = false;
                break;

            case "Fearow":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                ui.evolveBttn3.interactable = false;
                break;

            case "Metapod":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                ui.evolveBttn3.interactable = false;
                break;

            case "Ekans":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                {
                    ui.evolveBttn3.interactable = true;
                }
                else
                    ui.evolveBttn3.interactable = false;
                break;

            case "":
                ui.evolveBttn3.interactable = false;
                ui.evolveBttn3.image.sprite = ps.I3.sprite;
                break;

        }

        // Slot 4 adds Charmander and Charmeleon to slot 3's list, with slot 1's thresholds of 16
        // and 36.
        switch (p.Slot4)
        {
            case "Charmander":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("CharmanderLevel") >= 16)
                {
                    ui.evolveBttn4.interactable = true;
                    ui.evolveBttn4.image = ps.I4;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Charmeleon":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("CharmeleonLevel") >= 36)
                {
                    ui.evolveBttn4.interactable = true;
                    ui.evolveBttn4.image = ps.I4;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Pidgeot":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                ui.evolveBttn4.interactable = false;
                break;

            case "Fearow":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                ui.evolveBttn4.interactable = false;
                break;

            case "Metapod":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                ui.evolveBttn4.interactable = false;
                break;

            case "Caterpie":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Pidgey":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Pidgeotto":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Ekans":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                {
                    ui.evolveBttn4.interactable = true;
                }
                else
                    ui.evolveBttn4.interactable = false;
                break;

            case "":
                ui.evolveBttn4.interactable = false;
                ui.evolveBttn4.image.sprite = ps.I4.sprite;
                break;
        }

        // Slot 5 has the same species and thresholds as slot 3, listed in a different order.
        switch (p.Slot5)
        {
            case "Pidgeot":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                ui.evolveBttn5.interactable = false;
                break;

            case "Fearow":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                ui.evolveBttn5.interactable = false;
                break;

            case "Metapod":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                ui.evolveBttn5.interactable = false;
                break;

            case "Caterpie":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Pidgey":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Pidgeotto":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Ekans":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                {
                    ui.evolveBttn5.interactable = true;
                }
                else
                    ui.evolveBttn5.interactable = false;
                break;

            case "":
                ui.evolveBttn5.interactable = false;
                ui.evolveBttn5.image.sprite = ps.I5.sprite;
                break;
        }

        // Slot 6 matches slot 5 case for case.
        switch (p.Slot6)
        {
            case "Pidgeot":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                ui.evolveBttn6.interactable = false;
                break;

            case "Fearow":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                ui.evolveBttn6.interactable = false;
                break;

            case "Metapod":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                ui.evolveBttn6.interactable = false;
                break;

            case "Caterpie":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("CaterpieLevel") >= 7)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Pidgey":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("PidgeyLevel") >= 18)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Pidgeotto":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("PidgeottoLevel") >= 36)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Rattata":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("RattataLevel") >= 20)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Spearow":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("SpearowLevel") >= 20)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Ekans":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("EkansLevel") >= 22)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Nidoran":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("NidoranLevel") >= 16)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Zubat":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("ZubatLevel") >= 22)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Mankey":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("MankeyLevel") >= 28)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "Geodude":
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                if (ZPlayerPrefs.GetInt("GeodudeLevel") >= 25)
                {
                    ui.evolveBttn6.interactable = true;
                }
                else
                    ui.evolveBttn6.interactable = false;
                break;

            case "":
                ui.evolveBttn6.interactable = false;
                ui.evolveBttn6.image.sprite = ps.I6.sprite;
                break;
        }
    }

    // The next form of each creature whose button OpenEvoPanel can enable.
    static readonly Dictionary<string, string> Evolutions = new Dictionary<string, string>
    {
        { "Charmander", "Charmeleon" }, { "Charmeleon", "Charizard" },
        { "Bulbasaur", "Ivysaur" }, { "Ivysaur", "Venusaur" },
        { "Squirtle", "Wartortle" }, { "Wartortle", "Blastoise" },
        { "Caterpie", "Metapod" }, { "Pidgey", "Pidgeotto" }, { "Pidgeotto", "Pidgeot" },
        { "Rattata", "Raticate" }, { "Spearow", "Fearow" }, { "Ekans", "Arbok" },
        { "Nidoran", "Nidorino" }, { "Zubat", "Golbat" }, { "Mankey", "Primeape" },
        { "Geodude", "Graveler" }
    };

    /// <summary>
    /// Returns the mapped next form, or the name unchanged when there is no entry. Example:
    /// "Pidgey" gives "Pidgeotto", "Pidgeot" gives "Pidgeot", and "" gives "". A null name makes
    /// TryGetValue throw.
    /// </summary>
    static string NextForm(string name)
    {
        return Evolutions.TryGetValue(name, out var next) ? next : name;
    }

    /// <summary>
    /// Takes a 1-based slot number; values outside 1 to 6 do nothing. It reads the slot's current
    /// name, maps it through NextForm and starts Evolve, so Evolve receives the new form. Example:
    /// slot 2 holding "Rattata" starts Evolve("Raticate", 2). Nothing here rechecks the level or
    /// the funds; that gating comes from OpenEvoPanel's button states and Wizard's diamond check.
    /// </summary>
    public void CheckEvolution(int slot)
    {
        switch (slot)
        {
            case 1:
                StartCoroutine(Evolve(NextForm(p.Slot1), slot));
                break;

            case 2:
                StartCoroutine(Evolve(NextForm(p.Slot2), slot));
                break;

            case 3:
                StartCoroutine(Evolve(NextForm(p.Slot3), slot));
                break;

            case 4:
                StartCoroutine(Evolve(NextForm(p.Slot4), slot));
                break;

            case 5:
                StartCoroutine(Evolve(NextForm(p.Slot5), slot));
                break;

            case 6:
                StartCoroutine(Evolve(NextForm(p.Slot6), slot));
                break;
        }
    }

    /// <summary>
    /// Spends 10 Diamonds, swaps the slot's creature through p.RecievePokemon behind a black
    /// overlay, then restores the controls and screens. Example: Evolve("Charmeleon", 1) with 30
    /// Diamonds leaves 20.
    /// </summary>
    public IEnumerator Evolve(string PKM, int slot)
    {
        // Funds are lowered by passing a negative amount. The charge is applied before the
        // seven-second wait and before the swap.
        SIS.DBManager.IncreaseFunds("Diamonds", -10);
        // Both labels are refreshed from the stored funds rather than from a local sum.
        ui.goldText.text = SIS.DBManager.GetFunds("Gold").ToString();
        ui.DiamondsTxt.text = SIS.DBManager.GetFunds("Diamonds").ToString();
        ui.evoPanel.SetActive(false);
        LJoystick.SetActive(false);
 
        ui.blk.CrossFadeAlpha(1, 1, false);
        // The seven-second hold keeps the screen black well after the one-second fade completes.
        yield return new WaitForSeconds(7);

        // A slot outside 1 to 6 skips the swap, but the rest still runs, including setting
        // currentPokemon.
        switch (slot)
        {
            case 1:
                // The level is read under the old name before RecievePokemon runs and written
                // back under the new form's name after it, so the old level carries over. Cases 2
                // to 6 follow the same order.
                var c = ZPlayerPrefs.GetInt(p.Slot1 + "Level");
                p.RecievePokemon(slot, PKM);
                ZPlayerPrefs.SetInt(p.Slot1 + "Level", c);
                break;
            case 2:
                var c2 = ZPlayerPrefs.GetInt(p.Slot2 + "Level");
                p.RecievePokemon(slot, PKM);
                ZPlayerPrefs.SetInt(p.Slot2 + "Level", c2);
                break;
            case 3:
                var c3 = ZPlayerPrefs.GetInt(p.Slot3 + "Level");
                p.RecievePokemon(slot, PKM);
                ZPlayerPrefs.SetInt(p.Slot3 + "Level", c3);
                break;
            case 4:
                var c4 = ZPlayerPrefs.GetInt(p.Slot4 + "Level");
                p.RecievePokemon(slot, PKM);
                ZPlayerPrefs.SetInt(p.Slot4 + "Level", c4);
                break;
            case 5:
                var c5 = ZPlayerPrefs.GetInt(p.Slot5 + "Level");
                p.RecievePokemon(slot, PKM);
                ZPlayerPrefs.SetInt(p.Slot5 + "Level", c5);
                break;
            case 6:
                var c6= ZPlayerPrefs.GetInt(p.Slot6 + "Level");
                p.RecievePokemon(slot, PKM);
                ZPlayerPrefs.SetInt(p.Slot6 + "Level", c6);
                break;
        }

        // PKM is the next form CheckEvolution passed in.
        p.currentPokemon = PKM;

        // Fades out over one second, so the message only appears once the scene is visible again.
        ui.blk.CrossFadeAlpha(0, 1, false);
        yield return new WaitForSeconds(1);
        ui.GuiderText.gameObject.SetActive(true);
        ui.GuiderText.text = "Your Pixel Monster evolved! Come Again!";
        yield return new WaitForSeconds(2);
        ui.GuiderText.gameObject.SetActive(false);
        // Re-enables p.FP, which Wizard disabled, and recentres the joystick as LeaveW does.
        LJoystick.SetActive(true);
        p.FP.enabled = true;
        p.UJ.ResetJoystick();
        p.UJ.joystick.anchoredPosition = Vector2.zero;
        p.UJ.joystickBase.anchoredPosition = Vector2.zero;
        // regScreen was hidden by OpenEvoPanel and is restored last.
        ui.regScreen.SetActive(true);
    }

    /// <summary>
    /// Chooses the background clip from the saved "Place" string and plays it. Several places share
    /// a clip: the three gyms use AST.BrockGym, Route1, 2, 3, 7, 8, 9 and BeforePewter use
    /// AST.Route2, and Nether, PixelmonTower, GhostCity and Olopton use AST.NetherLution. An
    /// unlisted place keeps the current clip.
    /// </summary>
    public void MusicChecker()
    {
        switch (PlayerPrefs.GetString("Place"))
        {
            case "RockGym":
                BackGroundAudio.clip = AST.BrockGym;
                break;

            case "WaterGym":
                BackGroundAudio.clip = AST.BrockGym;
                break;

            case "GrassGym":
                BackGroundAudio.clip = AST.BrockGym;
                break;

            case "Pallet":
                BackGroundAudio.clip = AST.PalletTown;
                break;

            case "Viridian":
                BackGroundAudio.clip = AST.Viridian;
                break;

            case "ViridianForest":
                BackGroundAudio.clip = AST.ViridianForest;
                break;

            case "Route1":
                BackGroundAudio.clip = AST.Route2;
                break;

            case "Route2":
                BackGroundAudio.clip = AST.Route2;
                break;

            case "Route3":
                BackGroundAudio.clip = AST.Route2;
                break;

            case "Route8":
                BackGroundAudio.clip = AST.Route2;
                break;

            case "Route9":
                BackGroundAudio.clip = AST.Route2;
                break;

            case "Center":
                BackGroundAudio.clip = AST.Center;
                break;

            case "Mart":
                BackGroundAudio.clip = AST.Mart;
                break;

            case "BeforePewter":
                BackGroundAudio.clip = AST.Route2;
                break;

            case "Pewter":
                BackGroundAudio.clip = AST.PewterCity;
                break;

            case "Nether":
                BackGroundAudio.clip = AST.NetherLution;
                break;

            case "Cave":
                BackGroundAudio.clip = AST.Cave;
                break;

            case "Route7":
                BackGroundAudio.clip = AST.Route2;
                break;

            case "PixelmonTower":
                BackGroundAudio.clip = AST.NetherLution;
                break;

            case "GhostCity":
                BackGroundAudio.clip = AST.NetherLution;
                break;

            case "Olopton":
                BackGroundAudio.clip = AST.NetherLution;
                break;
        }

        // Play sits outside the switch, so it runs even when no case matched, and it restarts the
        // clip from the beginning.
        BackGroundAudio.Play();
    }

    /// <summary>
    /// Acts only on "Rate": it opens a fixed web address and stores "Rated" as 1. Any other string
    /// does nothing. The flag is written right after the open call, whether or not the page is
    /// used.
    /// </summary>
    public void URLOpener(string s)
    {
        if (s == "Rate")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.X.CM");
            PlayerPrefs.SetInt("Rated", 1);
        }
    }

    /// <summary>
    /// Records a new return spot named n: it stores n in current, points CenterReturnSpot at that
    /// object, and saves n under this scene's spot key. That is the key Start reads, so the next
    /// load of this scene resumes there. Example: Sync("CenterReturn") in "Outside3" writes
    /// "Spot3". n must name an active object, or the transform access throws before anything is
    /// saved.
    /// </summary>
    public void Sync(string n)
    {
        // current is set before the lookup, so it changes even if the lookup then fails.
        current = n;
        var sPos = GameObject.Find(n);
        CenterReturnSpot = sPos.transform;
		switch (Loader.SceneName())
		{
			case "Outside":
				PlayerPrefs.SetString("Spot", n);
				break;

			case "Outside2":
				PlayerPrefs.SetString("Spot2", n);
				break;

			case "Outside3":
				PlayerPrefs.SetString("Spot3", n);
				break;

			case "Outside4":
				PlayerPrefs.SetString("Spot4", n);
				break;

			case "Outside5":
				PlayerPrefs.SetString("Spot5", n);
				break;
		}
	}

    /// <summary>
    /// Requests an ad of the first kind and then loads the "Menu" scene; nothing here waits for the
    /// request before the load.
    /// </summary>
    public void Quit()
    {
        Ads(1);
        Loader.Load("Menu");
    }

    /// <summary>
    /// Builds ad options with both popups turned off and requests an interstitial for one of three
    /// ids from Constants. An i outside 1 to 3 builds the options and requests nothing. Only the
    /// request is made here; showing the ad is not part of this method.
    /// </summary>
    public void Ads(int i)
    {
        AdOptions ao = new AdOptions();
        ao.ShowPrePopup = false;
        ao.ShowPostPopup = false;

        switch (i)
        {
            case 1:
                AdColony.Ads.RequestInterstitialAd(Constants.InterstitialStory, ao);
                break;
            case 2:
                AdColony.Ads.RequestInterstitialAd(Constants.DIAMONDV4VCID, ao);
                break;
            case 3:
                AdColony.Ads.RequestInterstitialAd(Constants.GOLDV4VCID, ao);
                break;
        }
    }

}
