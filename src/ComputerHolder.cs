/*
 * Runs a three-page creature storage screen. It marks which creatures have a saved level above
 * zero and lets a chosen creature replace the one in party slots 2 to 6, which are held on
 * Player_Story and saved through ZPlayerPrefs. Awake finds the Player_Story and UIHolder. Start
 * then paints all six side-panel slot icons with CheckPanel, sets up the creature buttons with
 * CheckOneScreen, and leaves page one showing. Current stores a picked name and opens the animated
 * side panel. ChangePokemon then saves the outgoing creature's health, writes the new name,
 * repaints that slot in the CheckPanelScreen coroutine and rebuilds every button's state through
 * RefreshButtons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Creatures are named by plain strings throughout. The same string picks a switch case and forms
/// saved keys by adding a suffix, so "Pidgey" reads "PidgeyLevel" and writes "PidgeyHealth". The
/// scene needs a Player_Story before Awake, and the Inspector must fill every page, button and
/// panel field, since the code looks up only p and ui.
/// </summary>
public class ComputerHolder : MonoBehaviour {
    /// <summary>
    /// Supplies every creature sprite used on the buttons and side-panel icons. An Inspector value
    /// is kept; Awake fills the field from the scene only when it is left empty, so either route
    /// must give a UIHolder whose sprite fields are set.
    /// </summary>
    public UIHolder ui;
    /// <summary>
    /// The visible page, kept between 1 and 3 by Start and SwitchScreen. It has to agree with which
    /// of one, two and three is active, because SwitchScreen chooses what to hide and show from
    /// this number alone and never checks the objects themselves.
    /// </summary>
    int currentscreen;
    /// <summary>
    /// Switching this Animator's GameObject on and off shows or hides the whole side panel. Current
    /// also plays its SidePanelAnim state, and CheckPanelScreen and PanelGO hide the panel through
    /// the same object.
    /// </summary>
    public Animator sidePanelanim;
    /// <summary>
    /// Holds the party as six name strings, Slot1 to Slot6. It is read by Start, ChangePokemon and
    /// DisableIfInParty. ChangePokemon writes slots 2 to 6 here and to the matching ZPlayerPrefs
    /// key in one step, which keeps the in-memory party and the saved one equal.
    /// </summary>
    Player_Story p;

    /// <summary>
    /// The three page roots. After Start exactly one of them, one, is active, and SwitchScreen
    /// steps between them one at a time. The creature buttons live on these pages, but the code
    /// never ties a button to a page.
    /// </summary>
    public GameObject one, two, three;

    //screen 1
    public Button charmander, charmeleon, charizard, bulbasaur, ivysaur, venusaur, squirtle, wartortle, blastoise,
        caterpie, metapad, butterfree, pidgey, pidgeotto, pidgeot, rattata, raticate, spearow, fearow, ekans, arbok, pikachu, nidoran, nidorina, nidoqueen, jiggly, zubat,
        golbat, oddish, mankey, abra, geodude, graveler, onix, paras;

    //side panel
    public Button sidePanel1, sidePanel2, sidePanel3, sidePanel4, sidePanel5, sidePanel6;

    //sprites
    public Sprite def;

    //current pokemon selected from computer screen
    public string current;

    /// <summary>
    /// Runs before Start, so p and ui are both set by the time Start paints the panels and reads
    /// the party slots.
    /// </summary>
    void Awake()
    {
        // FindObjectOfType returns the first active Player_Story in the scene. Start,
        // ChangePokemon and DisableIfInParty all read p's slots directly, so the scene must hold
        // one.
        p = FindObjectOfType<Player_Story>();
        // An Inspector-assigned UIHolder takes priority. The scene search runs only when the field
        // is empty, which also avoids a second lookup when the reference is already wired.
        if (ui == null)
        {
            ui = FindObjectOfType<UIHolder>();
        }
    }

    /// <summary>
    /// Builds the opening look of the computer: side-panel icons, then creature buttons, then page
    /// visibility. The visibility block comes last, so it fixes which objects stay visible whatever
    /// the icon and button work did.
    /// </summary>
    void Start()
    {
        // Turns on every page and the side panel before any painting. The closing block below then
        // sets a fixed end state, no matter how these objects were saved in the scene.
        one.SetActive(true);
        two.SetActive(true);
        three.SetActive(true);
        sidePanelanim.gameObject.SetActive(true);

        // One call per party slot, each passing the name stored in that slot, so every side-panel
        // button shows its occupant's sprite. If a slot's name matches no case in CheckPanel, that
        // icon keeps the sprite it had in the scene.
        CheckPanel(1, p.Slot1);
        CheckPanel(2, p.Slot2);
        CheckPanel(3, p.Slot3);
        CheckPanel(4, p.Slot4);
        CheckPanel(5, p.Slot5);
        CheckPanel(6, p.Slot6);

        // Paints caught creatures on their buttons and disables the uncaught ones and those
        // already in the party. It must follow Awake because the party check reads p's six slots.
        CheckOneScreen();

        // End state: page one showing, the side panel hidden until Current opens it, and
        // currentscreen matching. The first SwitchScreen("R") therefore goes from page one to page
        // two.
        one.SetActive(true);
        two.SetActive(false);
        three.SetActive(false);
        sidePanelanim.gameObject.SetActive(false);
        // Must agree with the pages just set, because SwitchScreen trusts this value and never
        // looks at which object is actually active.
        currentscreen = 1;
    }

    // this is for the little pokemon display on the side of the computer screen UI
    //grabs the string from the button called w/ the current String value
    public void Current(string n)
    {
        // The name stays stored until the next Current call. ChangePokemon copies it into a slot
        // but does not clear it, so a second slot choice without a new pick places the same name
        // again.
        current = n;
        // The panel object is switched on before Play so the Animator is active when asked to run
        // the state.
        sidePanelanim.gameObject.SetActive(true);
        // Layer -1 plays the first state named SidePanelAnim on any layer, and normalized time 0f
        // starts it from the beginning. Picking another creature while the panel is already open
        // replays the animation from the start rather than continuing it.
        sidePanelanim.Play("SidePanelAnim", -1, 0f);
    }

    /// <summary>
    /// Puts the name in current into party slot 2 to 6. Each case first saves the outgoing
    /// creature's health at its maximum, then writes the new name to p and to ZPlayerPrefs, then
    /// repaints that slot's icon. Slot 1 and any other number match no case, so only RefreshButtons
    /// runs and the party is unchanged.
    /// </summary>
    public void ChangePokemon(int slot)
    {
        // Every case repeats the same three steps for its own slot. The Player_Story property, the
        // "SlotN" key and the panel number passed to CheckPanelScreen must all name the same slot,
        // or the screen, the saved party and p will disagree.
        switch(slot)
        {
            // Worked case: slot 2 holds "Pidgey". The level is read from "PidgeyLevel", and
            // PokemonStats.MaxHealth turns the name and that level into a value. That value is
            // stored under "PidgeyHealth", so Pidgey leaves the party with its health set to that
            // maximum.
            case 2:
                //Health save
                float maxHealth2 = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
                // This write has to happen before the slot is overwritten. The key is built from
                // the old name still in p.Slot2, and after the assignment it would refer to the
                // incoming creature instead.
                ZPlayerPrefs.SetFloat(p.Slot2 + "Health", maxHealth2);

                //Set player prefs in PTHs
                p.Slot2 = current;
                // Saves the same name under "Slot2", so the saved party matches p.Slot2 rather
                // than only the in-memory value changing.
                ZPlayerPrefs.SetString("Slot2", current);

                // StartCoroutine runs CheckPanelScreen at once up to its first yield, so the slot
                // 2 icon changes before RefreshButtons below. The side panel is hidden about two
                // seconds later.
                StartCoroutine(CheckPanelScreen(2, p.Slot2));
                break;
            // Slot 3 repeats the slot 2 steps with Slot3, the "Slot3" key and side panel 3. The
            // health key again comes from the outgoing name, e.g. "Zubat" gives "ZubatLevel" and
            // "ZubatHealth".
            case 3:
                //Health save
                float maxHealth3 = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
                // Written while p.Slot3 still holds the outgoing creature, for the same ordering
                // reason as in slot 2.
                ZPlayerPrefs.SetFloat(p.Slot3 + "Health", maxHealth3);

                //Set player prefs in PTHs
                p.Slot3 = current;
                // Keeps the saved slot 3 name equal to the value just placed in p.
                ZPlayerPrefs.SetString("Slot3", current);

                // Repaints side panel 3 with the new occupant, then hides the panel after the
                // coroutine's wait.
                StartCoroutine(CheckPanelScreen(3, p.Slot3));
                break;
            // Slot 4 follows the same save-health, replace, persist, repaint order, using Slot4,
            // "Slot4" and panel 4.
            case 4:
                //Health save
                float maxHealth4 = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
                // The outgoing slot 4 creature's maximum is written before the slot changes, so
                // the health key still uses its name.
                ZPlayerPrefs.SetFloat(p.Slot4 + "Health", maxHealth4);

                //Set player prefs in PTHs
                p.Slot4 = current;
                // Persists the new slot 4 name under "Slot4".
                ZPlayerPrefs.SetString("Slot4", current);

                StartCoroutine(CheckPanelScreen(4, p.Slot4));
                break;
            // Slot 5, same steps with Slot5, "Slot5" and panel 5.
            case 5:
                //Health save
                float maxHealth5 = PokemonStats.MaxHealth(p.Slot5, ZPlayerPrefs.GetInt(p.Slot5 + "Level"));
                // Saved before the overwrite so the health key refers to the creature leaving slot
                // 5.
                ZPlayerPrefs.SetFloat(p.Slot5 + "Health", maxHealth5);

                //Set player prefs in PTHs
                p.Slot5 = current;
                // Persists the new slot 5 name under "Slot5".
                ZPlayerPrefs.SetString("Slot5", current);

                StartCoroutine(CheckPanelScreen(5, p.Slot5));
                break;
            // Slot 6, the last case, with Slot6, "Slot6" and panel 6. A slot value of 7 or 0 falls
            // through every case and changes nothing here.
            case 6:
                //Health save
                float maxHealth6 = PokemonStats.MaxHealth(p.Slot6, ZPlayerPrefs.GetInt(p.Slot6 + "Level"));
                // As with the other slots, this uses the outgoing slot 6 name before the
                // assignment replaces it.
                ZPlayerPrefs.SetFloat(p.Slot6 + "Health", maxHealth6);

                //Set player prefs in PTHs
                p.Slot6 = current;
                // Persists the new slot 6 name under "Slot6".
                ZPlayerPrefs.SetString("Slot6", current);

                StartCoroutine(CheckPanelScreen(6, p.Slot6));
                break;
        }
        // Runs for every slot value, including those with no case. The creature just placed
        // becomes disabled, and the one taken out becomes pressable again if its level is above 0.
        RefreshButtons();
    }

    /// <summary>
    /// Enables every creature button, then lets CheckOneScreen disable the uncaught ones and those
    /// now in the party.
    /// </summary>
    private void RefreshButtons()
    {
        // The reset is needed because CheckOneScreen and DisableIfInParty only ever set
        // interactable to false. Without it, a creature moved out of the party would stay
        // disabled. The array lists all 35 creature buttons, so a new button field must be added
        // here as well as in CheckOneScreen.
        foreach (Button b in new Button[] { charmander, charmeleon, charizard, bulbasaur, ivysaur, venusaur, squirtle, wartortle, blastoise,
            caterpie, metapad, butterfree, pidgey, pidgeotto, pidgeot, rattata, raticate, spearow, fearow, ekans, arbok, pikachu, nidoran, nidorina, nidoqueen, jiggly, zubat,
            golbat, oddish, mankey, abra, geodude, graveler, onix, paras })
        {
            // No frame passes between this loop and the call below, so an uncaught creature's
            // button is never left pressable where a player could reach it.
            b.interactable = true;
        }
        CheckOneScreen();
    }

    /// <summary>
    /// Moves one page left with "L" or right with "R" among one, two and three. Only those exact,
    /// case-sensitive strings act. "R" on page 3 and "L" on page 1 match no case and change
    /// nothing, so the pages do not wrap around.
    /// </summary>
    public void SwitchScreen (string direction)
    {
        // The left and right checks are separate ifs, but one string can satisfy only one of them,
        // so at most one step happens per call.
        if (direction == "R")
        {
            // Which pages change depends only on currentscreen. If it ever held a value outside 1
            // to 3, neither switch would match and no step in either direction would be possible.
            switch (currentscreen)
            {
                // Page 1 to 2: the old page is hidden and the new one shown, then currentscreen is
                // updated so the next call starts from page 2.
                case 1:
                    one.SetActive(false);
                    two.SetActive(true);
                    currentscreen = 2;
                    break;

                // Page 2 to 3. With no case 3 in this switch, a further "R" does nothing.
                case 2:
                    three.SetActive(true);
                    two.SetActive(false);
                    currentscreen = 3;
                    break;

            }
        }

        // Mirror of the right-hand moves, stepping 2 to 1 and 3 to 2. Page 1 has no case here,
        // which makes it the left end.
        if (direction == "L")
        {
            switch (currentscreen)
            {
                // Page 2 to 1 restores the start-up view set in Start.
                case 2:
                    one.SetActive(true);
                    two.SetActive(false);
                    currentscreen = 1;
                    break;

                // Page 3 to 2. Hiding and showing both happen within this call, so their order
                // makes no visible difference.
                case 3:
                    three.SetActive(false);
                    two.SetActive(true);
                    currentscreen = 2;
                    break;

            }
        }

    }

    /// <summary>
    /// Coroutine started only by ChangePokemon. It sets the icon on side-panel button 2 to 6 to the
    /// sprite for creature name pp, waits two seconds, then hides the side panel. There is no panel
    /// 1 block, which matches ChangePokemon having no slot 1 case.
    /// </summary>
    IEnumerator CheckPanelScreen(int panel, string pp)
    {
        // The panel blocks are separate ifs on the same number, so only one can match. A number
        // outside 2 to 6 skips them all but still reaches the wait and the hide at the end.
        if (panel == 2)
        {
            // Exact, case-sensitive match on the name string. A name with no case, or null,
            // matches nothing and leaves the slot's previous sprite showing.
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel2.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel2.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel2.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel2.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel2.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel2.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel2.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel2.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel2.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel2.image.sprite = ui.caterpie;
                    break;
                // The key "Metapod" selects the UIHolder field metapad. This name-to-field pairing
                // appears in every panel block here, in CheckPanel, in CheckOneScreen and in
                // DisableIfInParty.
                case "Metapod":
                    sidePanel2.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel2.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel2.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel2.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel2.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel2.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel2.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel2.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel2.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel2.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel2.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel2.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel2.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel2.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel2.image.sprite = ui.nidoqueen;
                    break;
                // "Jigglypuff" maps to the field jiggly, the same pairing used in the other
                // switches.
                case "Jigglypuff":
                    sidePanel2.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel2.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel2.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel2.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel2.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel2.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel2.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel2.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel2.image.sprite = ui.paras;
                    break;


            }
        }
        // Panel 3 block, identical to panel 2 except that it targets sidePanel3. Adding a creature
        // means adding a case to all five blocks here and all six in CheckPanel.
        if (panel == 3)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel3.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel3.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel3.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel3.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel3.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel3.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel3.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel3.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel3.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel3.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel3.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel3.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel3.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel3.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel3.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel3.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel3.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel3.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel3.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel3.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel3.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel3.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel3.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel3.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel3.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel3.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel3.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel3.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel3.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel3.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel3.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel3.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel3.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel3.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 4 block. Only the target button differs from the blocks above.
        if (panel == 4)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel4.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel4.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel4.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel4.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel4.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel4.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel4.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel4.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel4.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel4.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel4.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel4.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel4.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel4.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel4.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel4.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel4.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel4.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel4.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel4.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel4.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel4.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel4.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel4.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel4.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel4.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel4.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel4.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel4.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel4.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel4.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel4.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel4.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel4.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 5 block, same name list and sprite mapping.
        if (panel == 5)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel5.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel5.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel5.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel5.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel5.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel5.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel5.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel5.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel5.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel5.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel5.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel5.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel5.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel5.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel5.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel5.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel5.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel5.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel5.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel5.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel5.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel5.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel5.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel5.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel5.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel5.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel5.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel5.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel5.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel5.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel5.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel5.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel5.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel5.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 6 block. After this one, any panel number has either been handled or skipped.
        if (panel == 6)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel6.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel6.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel6.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel6.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel6.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel6.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel6.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel6.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel6.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel6.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel6.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel6.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel6.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel6.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel6.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel6.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel6.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel6.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel6.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel6.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel6.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel6.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel6.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel6.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel6.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel6.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel6.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel6.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel6.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel6.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel6.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel6.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel6.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel6.image.sprite = ui.paras;
                    break;
            }
        }

        // WaitForSeconds counts scaled time, so with Time.timeScale at 0 the panel stays open.
        // Deactivating this GameObject stops the coroutine, and the hide below then never runs.
        yield return new WaitForSeconds(2f);
        // Each ChangePokemon call starts its own coroutine and none is cancelled. If Current
        // reopens the panel during the two seconds, the earlier timer still closes it.
        sidePanelanim.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the side panel at once. A CheckPanelScreen that is still waiting will later hide the
    /// already hidden panel, which has no visible effect.
    /// </summary>
    public void PanelGO()
    {
        sidePanelanim.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets up every creature button from its saved level. A level above 0 counts as caught: the
    /// button shows the UIHolder sprite and is disabled if the creature is in the party. Otherwise
    /// the button is disabled and keeps its existing sprite. It never sets interactable to true, so
    /// RefreshButtons enables all buttons before calling it.
    /// </summary>
    void CheckOneScreen()
    {
        // Each key is the creature name plus "Level", e.g. "BulbasaurLevel". A stored level of 0
        // or below takes the else branch.
        if(ZPlayerPrefs.GetInt("BulbasaurLevel") > 0)
        {
            // The sprite is assigned on every call for each caught creature. The else branch only
            // changes interactable, so a sprite set earlier is not cleared if the level later
            // reads 0.
            bulbasaur.image.sprite = ui.bulbasaur;
            // The name passed must match the slot strings and the case labels in DisableIfInParty
            // exactly. A mismatch leaves the button enabled even when the creature is in the
            // party.
            DisableIfInParty("Bulbasaur");
        }
        else
        {
            // A non-interactable Button ignores clicks, so this creature cannot be chosen from the
            // button.
            bulbasaur.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("IvysaurLevel") > 0)
        {
            ivysaur.image.sprite = ui.ivysaur;
            DisableIfInParty("Ivysaur");
        }
        else
        {
            ivysaur.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("VenusaurLevel") > 0)
        {
            venusaur.image.sprite = ui.venusaur;
            DisableIfInParty("Venusaur");
        }
        else
        {
            venusaur.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("CharmanderLevel") > 0)
        {
            charmander.image.sprite = ui.charmander;
            DisableIfInParty("Charmander");
        }
        else
        {
            charmander.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("CharmeleonLevel") > 0)
        {
            charmeleon.image.sprite = ui.charmeleon;
            DisableIfInParty("Charmeleon");
        }
        else
        {
            charmeleon.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("CharizardLevel") > 0)
        {
            charizard.image.sprite = ui.charizard;
            DisableIfInParty("Charizard");
        }
        else
        {
            charizard.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("SquirtleLevel") > 0)
        {
            squirtle.image.sprite = ui.squirtle;
            DisableIfInParty("Squirtle");
        }
        else
        {
            squirtle.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("WartortleLevel") > 0)
        {
            wartortle.image.sprite = ui.wartortle;
            DisableIfInParty("Wartortle");
        }
        else
        {
            wartortle.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("BlastoiseLevel") > 0)
        {
            blastoise.image.sprite = ui.blastoise;
            DisableIfInParty("Blastoise");
        }
        else
        {
            blastoise.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("CaterpieLevel") > 0)
        {
            caterpie.image.sprite = ui.caterpie;
            DisableIfInParty("Caterpie");
        }
        else
        {
            caterpie.interactable = false;
        }

        // Reads "MetapodLevel" but paints and disables the field metapad, following the same
        // name-to-field pairing as the panel switches.
        if (ZPlayerPrefs.GetInt("MetapodLevel") > 0)
        {
            metapad.image.sprite = ui.metapad;
            DisableIfInParty("Metapod");
        }
        else
        {
            metapad.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("ButterfreeLevel") > 0)
        {
            butterfree.image.sprite = ui.butterfree;
            DisableIfInParty("Butterfree");
        }
        else
        {
            butterfree.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("PidgeyLevel") > 0)
        {
            pidgey.image.sprite = ui.pidgey;
            DisableIfInParty("Pidgey");
        }
        else
        {
            pidgey.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("PidgeottoLevel") > 0)
        {
            pidgeotto.image.sprite = ui.pidgeotto;
            DisableIfInParty("Pidgeotto");
        }
        else
        {
            pidgeotto.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("PidgeotLevel") > 0)
        {
            pidgeot.image.sprite = ui.pidgeot;
            DisableIfInParty("Pidgeot");
        }
        else
        {
            pidgeot.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("RattataLevel") > 0)
        {
            rattata.image.sprite = ui.rattata;
            DisableIfInParty("Rattata");
        }
        else
        {
            rattata.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("RaticateLevel") > 0)
        {
            raticate.image.sprite = ui.raticate;
            DisableIfInParty("Raticate");
        }
        else
        {
            raticate.interactable = false;
        }

        // The blocks do not depend on one another, so their order, which differs from the field
        // list, has no effect on which buttons end up enabled.
        if (ZPlayerPrefs.GetInt("EkansLevel") > 0)
        {
            ekans.image.sprite = ui.ekans;
            DisableIfInParty("Ekans");
        }
        else
        {
            ekans.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("ArbokLevel") > 0)
        {
            arbok.image.sprite = ui.arbok;
            DisableIfInParty("Arbok");
        }
        else
        {
            arbok.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("PikachuLevel") > 0)
        {
            pikachu.image.sprite = ui.pikachu;
            DisableIfInParty("Pikachu");
        }
        else
        {
            pikachu.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("NidoranLevel") > 0)
        {
            nidoran.image.sprite = ui.nidoran;
            DisableIfInParty("Nidoran");
        }
        else
        {
            nidoran.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("NidoqueenLevel") > 0)
        {
            nidoqueen.image.sprite = ui.nidoqueen;
            DisableIfInParty("Nidoqueen");
        }
        else
        {
            nidoqueen.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("NidorinaLevel") > 0)
        {
            nidorina.image.sprite = ui.nidorina;
            DisableIfInParty("Nidorina");
        }
        else
        {
            nidorina.interactable = false;
        }

        // "JigglypuffLevel" decides the state of the field jiggly, and "Jigglypuff" is the name
        // checked against the party.
        if (ZPlayerPrefs.GetInt("JigglypuffLevel") > 0)
        {
            jiggly.image.sprite = ui.jiggly;
            DisableIfInParty("Jigglypuff");
        }
        else
        {
            jiggly.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("ZubatLevel") > 0)
        {
            zubat.image.sprite = ui.zubat;
            DisableIfInParty("Zubat");
        }
        else
        {
            zubat.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("GolbatLevel") > 0)
        {
            golbat.image.sprite = ui.golbat;
            DisableIfInParty("Golbat");
        }
        else
        {
            golbat.interactable = false;
        }

        // Oddish is handled like the others here and in DisableIfInParty, using ui.oddish for its
        // button sprite.
        if (ZPlayerPrefs.GetInt("OddishLevel") > 0)
        {
            oddish.image.sprite = ui.oddish;
            DisableIfInParty("Oddish");
        }
        else
        {
            oddish.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("ParasLevel") > 0)
        {
            paras.image.sprite = ui.paras;
            DisableIfInParty("Paras");
        }
        else
        {
            paras.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("MankeyLevel") > 0)
        {
            mankey.image.sprite = ui.mankey;
            DisableIfInParty("Mankey");
        }
        else
        {
            mankey.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("AbraLevel") > 0)
        {
            abra.image.sprite = ui.abra;
            DisableIfInParty("Abra");
        }
        else
        {
            abra.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("GeodudeLevel") > 0)
        {
            geodude.image.sprite = ui.geodude;
            DisableIfInParty("Geodude");
        }
        else
        {
            geodude.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("GravelerLevel") > 0)
        {
            graveler.image.sprite = ui.graveler;
            DisableIfInParty("Graveler");
        }
        else
        {
            graveler.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("OnixLevel") > 0)
        {
            onix.image.sprite = ui.onix;
            DisableIfInParty("Onix");
        }
        else
        {
            onix.interactable = false;
        }

        // Spearow and Fearow come last. Each block is independent, so their position changes
        // nothing.
        if (ZPlayerPrefs.GetInt("SpearowLevel") > 0)
        {
            spearow.image.sprite = ui.spearow;
            DisableIfInParty("Spearow");
        }
        else
        {
            spearow.interactable = false;
        }

        if (ZPlayerPrefs.GetInt("FearowLevel") > 0)
        {
            fearow.image.sprite = ui.fearow;
            DisableIfInParty("Fearow");
        }
        else
        {
            fearow.interactable = false;
        }

    }

    /// <summary>
    /// Disables the button of creature pkm when any of the six party slots holds that exact name,
    /// so a creature already in the party cannot be picked for another slot. Slot 1 is checked too,
    /// so its creature's button is disabled whenever its level is above 0.
    /// </summary>
    void DisableIfInParty(string pkm)
    {
        // String == compares contents ordinally, so case and spelling must match the saved slot
        // names exactly. A name found in several slots still leads to the same single disable.
        if (p.Slot1 == pkm || p.Slot2 == pkm || p.Slot3 == pkm || p.Slot4 == pkm || p.Slot5 == pkm || p.Slot6 == pkm)
        {
            // Maps the name back to its button field. A name with no case here changes nothing,
            // even when it is in the party.
            switch (pkm)
            {
                case "Bulbasaur":
                    bulbasaur.interactable = false;
                    break;
                case "Ivysaur":
                    ivysaur.interactable = false;
                    break;
                case "Venusaur":
                    venusaur.interactable = false;
                    break;
                case "Charmander":
                    charmander.interactable = false;
                    break;
                case "Charmeleon":
                    charmeleon.interactable = false;
                    break;
                case "Charizard":
                    charizard.interactable = false;
                    break;
                case "Squirtle":
                    squirtle.interactable = false;
                    break;
                case "Wartortle":
                    wartortle.interactable = false;
                    break;
                case "Blastoise":
                    blastoise.interactable = false;
                    break;
                case "Caterpie":
                    caterpie.interactable = false;
                    break;
                // "Metapod" again selects the field metapad.
                case "Metapod":
                    metapad.interactable = false;
                    break;
                case "Butterfree":
                    butterfree.interactable = false;
                    break;
                case "Pidgey":
                    pidgey.interactable = false;
                    break;
                case "Pidgeotto":
                    pidgeotto.interactable = false;
                    break;
                case "Pidgeot":
                    pidgeot.interactable = false;
                    break;
                case "Rattata":
                    rattata.interactable = false;
                    break;
                case "Raticate":
                    raticate.interactable = false;
                    break;
                case "Spearow":
                    spearow.interactable = false;
                    break;
                case "Fearow":
                    fearow.interactable = false;
                    break;
                case "Ekans":
                    ekans.interactable = false;
                    break;
                case "Arbok":
                    arbok.interactable = false;
                    break;
                case "Pikachu":
                    pikachu.interactable = false;
                    break;
                case "Nidoran":
                    nidoran.interactable = false;
                    break;
                case "Nidorina":
                    nidorina.interactable = false;
                    break;
                case "Nidoqueen":
                    nidoqueen.interactable = false;
                    break;
                // "Jigglypuff" selects the field jiggly.
                case "Jigglypuff":
                    jiggly.interactable = false;
                    break;
                case "Zubat":
                    zubat.interactable = false;
                    break;
                case "Golbat":
                    golbat.interactable = false;
                    break;
                case "Oddish":
                    oddish.interactable = false;
                    break;
                case "Mankey":
                    mankey.interactable = false;
                    break;
                case "Abra":
                    abra.interactable = false;
                    break;
                case "Geodude":
                    geodude.interactable = false;
                    break;
                case "Graveler":
                    graveler.interactable = false;
                    break;
                case "Onix":
                    onix.interactable = false;
                    break;
                case "Paras":
                    paras.interactable = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Sets side-panel button 1 to 6 to the sprite for creature name pp, with no delay and no
    /// hiding. Start calls it once per slot. Its panel 2 to 6 blocks repeat those of
    /// CheckPanelScreen, so both must list the same names for start-up icons and swapped-in icons
    /// to agree.
    /// </summary>
    void CheckPanel(int panel, string pp)
    {
        // Panel 1 is painted only here, at start-up, because ChangePokemon never changes slot 1.
        if (panel == 1)
        {
            // A name that matches no case, including null, passes through without error and leaves
            // the icon as it was set in the scene.
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel1.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel1.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel1.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel1.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel1.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel1.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel1.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel1.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel1.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel1.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel1.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel1.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel1.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel1.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel1.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel1.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel1.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel1.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel1.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel1.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel1.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel1.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel1.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel1.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel1.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel1.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel1.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel1.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel1.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel1.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel1.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel1.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel1.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel1.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 2 repeats the mapping with only the target button changed. The blank lines before
        // its closing brace do not affect the switch.
        if (panel == 2)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel2.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel2.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel2.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel2.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel2.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel2.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel2.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel2.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel2.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel2.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel2.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel2.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel2.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel2.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel2.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel2.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel2.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel2.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel2.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel2.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel2.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel2.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel2.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel2.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel2.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel2.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel2.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel2.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel2.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel2.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel2.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel2.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel2.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel2.image.sprite = ui.paras;
                    break;


            }
        }
        // Panel 3 block, same mapping aimed at sidePanel3.
        if (panel == 3)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel3.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel3.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel3.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel3.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel3.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel3.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel3.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel3.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel3.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel3.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel3.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel3.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel3.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel3.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel3.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel3.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel3.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel3.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel3.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel3.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel3.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel3.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel3.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel3.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel3.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel3.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel3.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel3.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel3.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel3.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel3.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel3.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel3.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel3.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 4 block, same mapping aimed at sidePanel4.
        if (panel == 4)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel4.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel4.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel4.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel4.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel4.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel4.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel4.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel4.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel4.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel4.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel4.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel4.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel4.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel4.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel4.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel4.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel4.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel4.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel4.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel4.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel4.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel4.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel4.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel4.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel4.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel4.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel4.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel4.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel4.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel4.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel4.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel4.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel4.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel4.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 5 block, same mapping aimed at sidePanel5.
        if (panel == 5)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel5.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel5.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel5.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel5.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel5.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel5.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel5.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel5.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel5.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel5.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel5.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel5.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel5.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel5.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel5.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel5.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel5.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel5.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel5.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel5.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel5.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel5.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel5.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel5.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel5.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel5.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel5.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel5.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel5.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel5.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel5.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel5.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel5.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel5.image.sprite = ui.paras;
                    break;
            }
        }
        // Panel 6, the last. A panel number below 1 or above 6 passes all six checks and returns
        // with nothing changed.
        if (panel == 6)
        {
            switch (pp)
            {
                case "Bulbasaur":
                    sidePanel6.image.sprite = ui.bulbasaur;
                    break;
                case "Ivysaur":
                    sidePanel6.image.sprite = ui.ivysaur;
                    break;
                case "Venusaur":
                    sidePanel6.image.sprite = ui.venusaur;
                    break;
                case "Charmander":
                    sidePanel6.image.sprite = ui.charmander;
                    break;
                case "Charmeleon":
                    sidePanel6.image.sprite = ui.charmeleon;
                    break;
                case "Charizard":
                    sidePanel6.image.sprite = ui.charizard;
                    break;
                case "Squirtle":
                    sidePanel6.image.sprite = ui.squirtle;
                    break;
                case "Wartortle":
                    sidePanel6.image.sprite = ui.wartortle;
                    break;
                case "Blastoise":
                    sidePanel6.image.sprite = ui.blastoise;
                    break;
                case "Caterpie":
                    sidePanel6.image.sprite = ui.caterpie;
                    break;
                case "Metapod":
                    sidePanel6.image.sprite = ui.metapad;
                    break;
                case "Butterfree":
                    sidePanel6.image.sprite = ui.butterfree;
                    break;
                case "Pidgey":
                    sidePanel6.image.sprite = ui.pidgey;
                    break;
                case "Pidgeotto":
                    sidePanel6.image.sprite = ui.pidgeotto;
                    break;
                case "Pidgeot":
                    sidePanel6.image.sprite = ui.pidgeot;
                    break;
                case "Rattata":
                    sidePanel6.image.sprite = ui.rattata;
                    break;
                case "Raticate":
                    sidePanel6.image.sprite = ui.raticate;
                    break;
                case "Spearow":
                    sidePanel6.image.sprite = ui.spearow;
                    break;
                case "Fearow":
                    sidePanel6.image.sprite = ui.fearow;
                    break;
                case "Ekans":
                    sidePanel6.image.sprite = ui.ekans;
                    break;
                case "Arbok":
                    sidePanel6.image.sprite = ui.arbok;
                    break;
                case "Pikachu":
                    sidePanel6.image.sprite = ui.pikachu;
                    break;
                case "Nidoran":
                    sidePanel6.image.sprite = ui.nidoran;
                    break;
                case "Nidorina":
                    sidePanel6.image.sprite = ui.nidorina;
                    break;
                case "Nidoqueen":
                    sidePanel6.image.sprite = ui.nidoqueen;
                    break;
                case "Jigglypuff":
                    sidePanel6.image.sprite = ui.jiggly;
                    break;
                case "Zubat":
                    sidePanel6.image.sprite = ui.zubat;
                    break;
                case "Golbat":
                    sidePanel6.image.sprite = ui.golbat;
                    break;
                case "Mankey":
                    sidePanel6.image.sprite = ui.mankey;
                    break;
                case "Abra":
                    sidePanel6.image.sprite = ui.abra;
                    break;
                case "Geodude":
                    sidePanel6.image.sprite = ui.geodude;
                    break;
                case "Graveler":
                    sidePanel6.image.sprite = ui.graveler;
                    break;
                case "Onix":
                    sidePanel6.image.sprite = ui.onix;
                    break;
                case "Paras":
                    sidePanel6.image.sprite = ui.paras;
                    break;
            }
        }
    }
}
