/*
 * Keeps a six-slot party panel in step with the party held in the Player_Story component and with
 * values saved through ZPlayerPrefs. For each slot it shows a level label, a health label, a
 * sprite chosen by the slot's name string, and one arrow marking the slot whose name equals
 * currentPokemon. OnEnable redraws everything each time the panel is shown and clears the
 * enemy_died flag on the Executer. ChangeCurrentPKM is the public entry for switching the current
 * slot, saving that choice and redrawing. Level and health are read under keys built from the slot
 * name, so they belong to the name, not to the slot position.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelSync : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake along with ui and p; only its enemy_died flag is touched in this class.
    /// </summary>
    private Executer E;
    private UIHolder ui;
    private Player_Story p;
    /// <summary>
    /// Slot images 1 to 6; Check gives each one the sprite matching the name held in the slot with
    /// the same number.
    /// </summary>
    public Image I1, I2, I3, I4, I5, I6;
    /// <summary>
    /// Level labels, filled by Check with "Lvl : " and the stored level, or with "--" for an empty
    /// slot 2 to 6.
    /// </summary>
    public Text LText1, LText2, LText3, LText4, LText5, LText6;
    /// <summary>
    /// Health labels, filled by CheckHealth with current over maximum health and a colour: white
    /// normally, red for a stored -100, yellow with "--" for an empty slot.
    /// </summary>
    public Text HText1, HText2, HText3, HText4, HText5, HText6;

    /// <summary>
    /// Looks up the three scene objects once. Unity runs Awake before OnEnable and Start on the
    /// same object, so these fields are set before either uses them. FindObjectOfType returns null
    /// when no such object is found, and every later method would then throw on its first use of
    /// that field.
    /// </summary>
    private void Awake()
    {
        ui = FindObjectOfType<UIHolder>();
        p = FindObjectOfType<Player_Story>();
        E = FindObjectOfType<Executer>();
    }

    /// <summary>
    /// Hides all six arrows before the first Check, because Check only turns an arrow on when some
    /// slot matches currentPokemon; without this, an arrow left active in the scene would stay
    /// visible when nothing matches. For an object active at load, Unity calls OnEnable before
    /// Start, so this is a second refresh; it skips CheckButtons, which OnEnable has already run.
    /// </summary>
    private void Start()
    {
        ui.Arrow1.SetActive(false);
        ui.Arrow2.SetActive(false);
        ui.Arrow3.SetActive(false);
        ui.Arrow4.SetActive(false);
        ui.Arrow5.SetActive(false);
        ui.Arrow6.SetActive(false);
        Check();
        CheckHealth();
    }

    /// <summary>
    /// Runs every time the panel object is enabled, redrawing levels, sprites, the arrow, button
    /// states and health from the current saved values, so the panel reflects anything changed
    /// while it was hidden.
    /// </summary>
    private void OnEnable() 
    {
        Check();
        CheckButtons();
        CheckHealth();
        // The flag always ends false after an enable; the test only skips writing false when it is
        // already false.
        if (E.enemy_died)
        {
            E.enemy_died = false;
        }
        
    }

    /// <summary>
    /// Enables the buttons for slots 2 to 6 only when that slot holds a non-empty name, so an empty
    /// slot cannot be picked through its button. Each button is set both ways, so a slot emptied
    /// since the last call gets its button disabled again. Slot 1's button is never changed here
    /// and keeps whatever state it has in the scene.
    /// </summary>
    private void CheckButtons() 
    {
        if (string.IsNullOrEmpty(p.Slot2))
        {
            ui.twoButton.interactable = false;
        }
        else 
        {
            ui.twoButton.interactable = true;
        }

        if (string.IsNullOrEmpty(p.Slot3))
        {
            ui.threeButton.interactable = false;
        }
        else
        {
            ui.threeButton.interactable = true;
        }

        if (string.IsNullOrEmpty(p.Slot4))
        {
            ui.fourButton.interactable = false;
        }
        else
        {
            ui.fourButton.interactable = true;
        }

        if (string.IsNullOrEmpty(p.Slot5))
        {
            ui.fiveButton.interactable = false;
        }
        else
        {
            ui.fiveButton.interactable = true;
        }

        if (string.IsNullOrEmpty(p.Slot6))
        {
            ui.sixButton.interactable = false;
        }
        else
        {
            ui.sixButton.interactable = true;
        }


    }

    /// <summary>
    /// Redraws the level labels, the slot sprites and the current-slot arrow from p and
    /// ZPlayerPrefs. It is called by Start, by OnEnable and at the end of every ChangeCurrentPKM.
    /// Health labels are drawn separately by CheckHealth.
    /// </summary>
    public void Check()
    {
        // Slot 1 is read without an empty check. The key is the slot name followed by "Level": a
        // slot holding "Abra" reads "AbraLevel", and a stored 12 gives "Lvl : 12". Two slots
        // holding the same name read the same key and so show the same level.
        LText1.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot1 + "Level").ToString();

        // Slots 2 to 6 show "--" when empty instead of reading a key built from an empty name.
        if (!string.IsNullOrEmpty(p.Slot2))
        {
            LText2.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot2 + "Level").ToString();
        }
        else
        {
            LText2.text = "--";
        }
        if (!string.IsNullOrEmpty(p.Slot3))
        {
            LText3.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot3 + "Level").ToString();
        }
        else
        {
            LText3.text = "--";
        }
        if (!string.IsNullOrEmpty(p.Slot4))
        {
            LText4.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot4 + "Level").ToString();
        }
        else
        {
            LText4.text = "--";
        }
        if (!string.IsNullOrEmpty(p.Slot5))
        {
            LText5.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot5 + "Level").ToString();
        }
        else
        {
            LText5.text = "--";
        }
        if (!string.IsNullOrEmpty(p.Slot6))
        {
            LText6.text = "Lvl : " + ZPlayerPrefs.GetInt(p.Slot6 + "Level").ToString();
        }
        else
        {
            LText6.text = "--";
        }



        // Picks the sprite for image 1 by exact, case-sensitive match of the slot name against the
        // names listed here. A name not listed, an empty name, or a null name (a string switch
        // sends null to default) leaves the image's previous sprite in place. A new name needs a
        // case in each of the six switches, or the slots it can occupy will not change their image
        // for it.
        switch (p.Slot1)
        {
            case "Bulbasaur":

                I1.sprite = ui.bulbasaur;

                break;

            case "Ivysaur":

                I1.sprite = ui.ivysaur;

                break;

            case "Venusaur":

                I1.sprite = ui.venusaur;

                break;

            case "Squirtle":

                I1.sprite = ui.squirtle;

                break;

            case "Wartortle":

                I1.sprite = ui.wartortle;

                break;

            case "Blastoise":

                I1.sprite = ui.blastoise;

                break;

            case "Charmander":

                I1.sprite = ui.charmander;

                break;

            case "Charmeleon":

                I1.sprite = ui.charmeleon;

                break;

            case "Charizard":

                I1.sprite = ui.charizard;

                break;

            case "Caterpie":

                I1.sprite = ui.caterpie;

                break;

            case "Metapod":

                I1.sprite = ui.metapad;

                break;

            case "Pidgey":

                I1.sprite = ui.pidgey;

                break;

            case "Pidgeotto":

                I1.sprite = ui.pidgeotto;

                break;

            case "Pidgeot":

                I1.sprite = ui.pidgeot;

                break;

            case "Rattata":

                I1.sprite = ui.rattata;

                break;

            case "Raticate":

                I1.sprite = ui.raticate;

                break;

            case "Spearow":

                I1.sprite = ui.spearow;

                break;

            case "Fearow":

                I1.sprite = ui.fearow;

                break;

            case "Ekans":

                I1.sprite = ui.ekans;

                break;

            case "Arbok":

                I1.sprite = ui.arbok;

                break;

            case "Pikachu":

                I1.sprite = ui.pikachu;

                break;

            case "Nidoran":

                I1.sprite = ui.nidoran;

                break;

            case "Nidorina":

                I1.sprite = ui.nidorina;

                break;

            case "Nidoqueen":

                I1.sprite = ui.nidoqueen;

                break;

            case "Jigglypuff":

                I1.sprite = ui.jiggly;

                break;

            case "Zubat":

                I1.sprite = ui.zubat;

                break;

            case "Geodude":

                I1.sprite = ui.geodude;

                break;

            case "Graveler":

                I1.sprite = ui.graveler;

                break;

            case "Abra":

                I1.sprite = ui.abra;

                break;

            case "Paras":

                I1.sprite = ui.paras;

                break;

            case "Onix":

                I1.sprite = ui.onix;

                break;

            case "Mankey":

                I1.sprite = ui.mankey;

                break;

            case "Growlithe":

                I1.sprite = ui.growlithe;

                break;

            default:

                break;
        }

        // Same name-to-sprite mapping for slot 2 into I2. An empty slot matches nothing, so I2
        // keeps its old sprite while its level and health labels change to "--".
        switch (p.Slot2)
        {
            case "Bulbasaur":

                I2.sprite = ui.bulbasaur;

                break;

            case "Ivysaur":

                I2.sprite = ui.ivysaur;

                break;

            case "Venusaur":

                I2.sprite = ui.venusaur;

                break;

            case "Squirtle":

                I2.sprite = ui.squirtle;

                break;

            case "Wartortle":

                I2.sprite = ui.wartortle;

                break;

            case "Blastoise":

                I2.sprite = ui.blastoise;

                break;

            case "Charmander":

                I2.sprite = ui.charmander;

                break;

            case "Charmeleon":

                I2.sprite = ui.charmeleon;

                break;

            case "Charizard":

                I2.sprite = ui.charizard;

                break;

            case "Caterpie":

                I2.sprite = ui.caterpie;

                break;

            case "Metapod":

                I2.sprite = ui.metapad;

                break;

            case "Pidgey":

                I2.sprite = ui.pidgey;

                break;

            case "Pidgeotto":

                I2.sprite = ui.pidgeotto;

                break;

            case "Pidgeot":

                I2.sprite = ui.pidgeot;

                break;

            case "Rattata":

                I2.sprite = ui.rattata;

                break;

            case "Raticate":

                I2.sprite = ui.raticate;

                break;

            case "Spearow":

                I2.sprite = ui.spearow;

                break;

            case "Fearow":

                I2.sprite = ui.fearow;

                break;

            case "Ekans":

                I2.sprite = ui.ekans;

                break;

            case "Arbok":

                I2.sprite = ui.arbok;

                break;

            case "Pikachu":

                I2.sprite = ui.pikachu;

                break;

            case "Nidoran":

                I2.sprite = ui.nidoran;

                break;

            case "Nidorina":

                I2.sprite = ui.nidorina;

                break;

            case "Nidoqueen":

                I2.sprite = ui.nidoqueen;

                break;

            case "Jigglypuff":

                I2.sprite = ui.jiggly;

                break;

            case "Zubat":

                I2.sprite = ui.zubat;

                break;

            case "Geodude":

                I2.sprite = ui.geodude;

                break;

            case "Graveler":

                I2.sprite = ui.graveler;

                break;

            case "Abra":

                I2.sprite = ui.abra;

                break;

            case "Paras":

                I2.sprite = ui.paras;

                break;

            case "Onix":

                I2.sprite = ui.onix;

                break;

            case "Mankey":

                I2.sprite = ui.mankey;

                break;

            case "Growlithe":

                I2.sprite = ui.growlithe;

                break;

            default:

                break;
        }

        // Same mapping for slot 3 into I3, with the same default behaviour for empty or unlisted
        // names.
        switch (p.Slot3)
        {
            case "Bulbasaur":

                I3.sprite = ui.bulbasaur;

                break;

            case "Ivysaur":

                I3.sprite = ui.ivysaur;

                break;

            case "Venusaur":

                I3.sprite = ui.venusaur;

                break;

            case "Squirtle":

                I3.sprite = ui.squirtle;

                break;

            case "Wartortle":

                I3.sprite = ui.wartortle;

                break;

            case "Blastoise":

                I3.sprite = ui.blastoise;

                break;

            case "Charmander":

                I3.sprite = ui.charmander;

                break;

            case "Charmeleon":

                I3.sprite = ui.charmeleon;

                break;

            case "Charizard":

                I3.sprite = ui.charizard;

                break;

            case "Caterpie":

                I3.sprite = ui.caterpie;

                break;

            case "Metapod":

                I3.sprite = ui.metapad;

                break;

            case "Pidgey":

                I3.sprite = ui.pidgey;

                break;

            case "Pidgeotto":

                I3.sprite = ui.pidgeotto;

                break;

            case "Pidgeot":

                I3.sprite = ui.pidgeot;

                break;

            case "Rattata":

                I3.sprite = ui.rattata;

                break;

            case "Raticate":

                I3.sprite = ui.raticate;

                break;

            case "Spearow":

                I3.sprite = ui.spearow;

                break;

            case "Fearow":

                I3.sprite = ui.fearow;

                break;

            case "Ekans":

                I3.sprite = ui.ekans;

                break;

            case "Arbok":

                I3.sprite = ui.arbok;

                break;

            case "Pikachu":

                I3.sprite = ui.pikachu;

                break;

            case "Nidoran":

                I3.sprite = ui.nidoran;

                break;

            case "Nidorina":

                I3.sprite = ui.nidorina;

                break;

            case "Nidoqueen":

                I3.sprite = ui.nidoqueen;

                break;

            case "Jigglypuff":

                I3.sprite = ui.jiggly;

                break;

            case "Zubat":

                I3.sprite = ui.zubat;

                break;

            case "Geodude":

                I3.sprite = ui.geodude;

                break;

            case "Graveler":

                I3.sprite = ui.graveler;

                break;

            case "Abra":

                I3.sprite = ui.abra;

                break;

            case "Paras":

                I3.sprite = ui.paras;

                break;

            case "Onix":

                I3.sprite = ui.onix;

                break;

            case "Mankey":

                I3.sprite = ui.mankey;

                break;

            case "Growlithe":

                I3.sprite = ui.growlithe;

                break;

            default:

                break;
        }

        // Same mapping for slot 4 into I4.
        switch (p.Slot4)
        {
            case "Bulbasaur":

                I4.sprite = ui.bulbasaur;

                break;

            case "Ivysaur":

                I4.sprite = ui.ivysaur;

                break;

            case "Venusaur":

                I4.sprite = ui.venusaur;

                break;

            case "Squirtle":

                I4.sprite = ui.squirtle;

                break;

            case "Wartortle":

                I4.sprite = ui.wartortle;

                break;

            case "Blastoise":

                I4.sprite = ui.blastoise;

                break;

            case "Charmander":

                I4.sprite = ui.charmander;

                break;

            case "Charmeleon":

                I4.sprite = ui.charmeleon;

                break;

            case "Charizard":

                I4.sprite = ui.charizard;

                break;

            case "Caterpie":

                I4.sprite = ui.caterpie;

                break;

            case "Metapod":

                I4.sprite = ui.metapad;

                break;

            case "Pidgey":

                I4.sprite = ui.pidgey;

                break;

            case "Pidgeotto":

                I4.sprite = ui.pidgeotto;

                break;

            case "Pidgeot":

                I4.sprite = ui.pidgeot;

                break;

            case "Rattata":

                I4.sprite = ui.rattata;

                break;

            case "Raticate":

                I4.sprite = ui.raticate;

                break;

            case "Spearow":

                I4.sprite = ui.spearow;

                break;

            case "Fearow":

                I4.sprite = ui.fearow;

                break;

            case "Ekans":

                I4.sprite = ui.ekans;

                break;

            case "Arbok":

                I4.sprite = ui.arbok;

                break;

            case "Pikachu":

                I4.sprite = ui.pikachu;

                break;

            case "Nidoran":

                I4.sprite = ui.nidoran;

                break;

            case "Nidorina":

                I4.sprite = ui.nidorina;

                break;

            case "Nidoqueen":

                I4.sprite = ui.nidoqueen;

                break;

            case "Jigglypuff":

                I4.sprite = ui.jiggly;

                break;

            case "Zubat":

                I4.sprite = ui.zubat;

                break;

            case "Geodude":

                I4.sprite = ui.geodude;

                break;

            case "Graveler":

                I4.sprite = ui.graveler;

                break;

            case "Abra":

                I4.sprite = ui.abra;

                break;

            case "Paras":

                I4.sprite = ui.paras;

                break;

            case "Onix":

                I4.sprite = ui.onix;

                break;

            case "Mankey":

                I4.sprite = ui.mankey;

                break;

            case "Growlithe":

                I4.sprite = ui.growlithe;

                break;

            default:

                break;
        }

        // Same mapping for slot 5 into I5.
        switch (p.Slot5)
        {
            case "Bulbasaur":

                I5.sprite = ui.bulbasaur;

                break;

            case "Ivysaur":

                I5.sprite = ui.ivysaur;

                break;

            case "Venusaur":

                I5.sprite = ui.venusaur;

                break;

            case "Squirtle":

                I5.sprite = ui.squirtle;

                break;

            case "Wartortle":

                I5.sprite = ui.wartortle;

                break;

            case "Blastoise":

                I5.sprite = ui.blastoise;

                break;

            case "Charmander":

                I5.sprite = ui.charmander;

                break;

            case "Charmeleon":

                I5.sprite = ui.charmeleon;

                break;

            case "Charizard":

                I5.sprite = ui.charizard;

                break;

            case "Caterpie":

                I5.sprite = ui.caterpie;

                break;

            case "Metapod":

                I5.sprite = ui.metapad;

                break;

            case "Pidgey":

                I5.sprite = ui.pidgey;

                break;

            case "Pidgeotto":

                I5.sprite = ui.pidgeotto;

                break;

            case "Pidgeot":

                I5.sprite = ui.pidgeot;

                break;

            case "Rattata":

                I5.sprite = ui.rattata;

                break;

            case "Raticate":

                I5.sprite = ui.raticate;

                break;

            case "Spearow":

                I5.sprite = ui.spearow;

                break;

            case "Fearow":

                I5.sprite = ui.fearow;

                break;

            case "Ekans":

                I5.sprite = ui.ekans;

                break;

            case "Arbok":

                I5.sprite = ui.arbok;

                break;

            case "Pikachu":

                I5.sprite = ui.pikachu;

                break;

            case "Nidoran":

                I5.sprite = ui.nidoran;

                break;

            case "Nidorina":

                I5.sprite = ui.nidorina;

                break;

            case "Nidoqueen":

                I5.sprite = ui.nidoqueen;

                break;

            case "Jigglypuff":

                I5.sprite = ui.jiggly;

                break;

            case "Zubat":

                I5.sprite = ui.zubat;

                break;

            case "Geodude":

                I5.sprite = ui.geodude;

                break;

            case "Graveler":

                I5.sprite = ui.graveler;

                break;

            case "Abra":

                I5.sprite = ui.abra;

                break;

            case "Paras":

                I5.sprite = ui.paras;

                break;

            case "Onix":

                I5.sprite = ui.onix;

                break;

            case "Mankey":

                I5.sprite = ui.mankey;

                break;

            case "Growlithe":

                I5.sprite = ui.growlithe;

                break;

            default:

                break;
        }

        // Same mapping for slot 6 into I6; this is the last sprite switch before the arrow update.
        switch (p.Slot6)
        {
            case "Bulbasaur":

                I6.sprite = ui.bulbasaur;

                break;

            case "Ivysaur":

                I6.sprite = ui.ivysaur;

                break;

            case "Venusaur":

                I6.sprite = ui.venusaur;

                break;

            case "Squirtle":

                I6.sprite = ui.squirtle;

                break;

            case "Wartortle":

                I6.sprite = ui.wartortle;

                break;

            case "Blastoise":

                I6.sprite = ui.blastoise;

                break;

            case "Charmander":

                I6.sprite = ui.charmander;

                break;

            case "Charmeleon":

                I6.sprite = ui.charmeleon;

                break;

            case "Charizard":

                I6.sprite = ui.charizard;

                break;

            case "Caterpie":

                I6.sprite = ui.caterpie;

                break;

            case "Metapod":

                I6.sprite = ui.metapad;

                break;

            case "Pidgey":

                I6.sprite = ui.pidgey;

                break;

            case "Pidgeotto":

                I6.sprite = ui.pidgeotto;

                break;

            case "Pidgeot":

                I6.sprite = ui.pidgeot;

                break;

            case "Rattata":

                I6.sprite = ui.rattata;

                break;

            case "Raticate":

                I6.sprite = ui.raticate;

                break;

            case "Spearow":

                I6.sprite = ui.spearow;

                break;

            case "Fearow":

                I6.sprite = ui.fearow;

                break;

            case "Ekans":

                I6.sprite = ui.ekans;

                break;

            case "Arbok":

                I6.sprite = ui.arbok;

                break;

            case "Pikachu":

                I6.sprite = ui.pikachu;

                break;

            case "Nidoran":

                I6.sprite = ui.nidoran;

                break;

            case "Nidorina":

                I6.sprite = ui.nidorina;

                break;

            case "Nidoqueen":

                I6.sprite = ui.nidoqueen;

                break;

            case "Jigglypuff":

                I6.sprite = ui.jiggly;

                break;

            case "Zubat":

                I6.sprite = ui.zubat;

                break;

            case "Geodude":

                I6.sprite = ui.geodude;

                break;

            case "Graveler":

                I6.sprite = ui.graveler;

                break;

            case "Abra":

                I6.sprite = ui.abra;

                break;

            case "Paras":

                I6.sprite = ui.paras;

                break;

            case "Onix":

                I6.sprite = ui.onix;

                break;

            case "Mankey":

                I6.sprite = ui.mankey;

                break;

            case "Growlithe":

                I6.sprite = ui.growlithe;

                break;

            default:

                break;
        }

        //Arrow

        if (p.currentPokemon == p.Slot1)
        {
            // This branch and the ones below turn on exactly one arrow: the one for the first
            // slot, checked in order 1 to 6, whose name equals currentPokemon by string value. For
            // example, currentPokemon equal to Slot3 but not to Slot1 or Slot2 leaves only Arrow3
            // active. Two slots with the same name mark only the lower-numbered one, and an empty
            // currentPokemon matches the first empty slot. If nothing matches, no branch runs and
            // every arrow keeps its previous state.
            ui.Arrow1.SetActive(true);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (p.currentPokemon == p.Slot2)
        {
            // Reached only when Slot1 did not match, so Arrow1 is switched off explicitly here.
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(true);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (p.currentPokemon == p.Slot3)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(true);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (p.currentPokemon == p.Slot4)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(true);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (p.currentPokemon == p.Slot5)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(true);
            ui.Arrow6.SetActive(false);
        }
        else if (p.currentPokemon == p.Slot6)
        {
            // Last branch; if Slot6 does not match either, the arrows are left as they were.
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(true);

        }
    }

    /// <summary>
    /// Makes the given slot number (1 to 6) the current one. It copies that slot's name into
    /// currentPokemon, replays the BigScale1 animation for that slot's button, saves the name under
    /// "CurrentPKM" and calls Check so the arrow moves. The slot is not checked for emptiness here,
    /// so an empty slot's name is copied as it is.
    /// </summary>
    public void ChangeCurrentPKM(int slot)
    {
        switch (slot)
        {
            case 1:

                p.currentPokemon = p.Slot1;
                // GetComponentInParent searches the button's own object first and then its
                // parents; if none has an Animator it returns null and this line throws. Layer -1
                // with normalized time 0 restarts the named state from its beginning, even when it
                // is already playing.
                ui.oneButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0);

                break;

            case 2:

                p.currentPokemon = p.Slot2;
                ui.twoButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0);

                break;

            case 3:

                p.currentPokemon = p.Slot3;
                ui.threeButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0);

                break;
            case 4:

                p.currentPokemon = p.Slot4;
                ui.fourButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0);

                break;
            case 5:

                p.currentPokemon = p.Slot5;
                ui.fiveButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0);

                break;
            case 6:

                p.currentPokemon = p.Slot6;
                ui.sixButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0);

                break;

            // Any other number leaves currentPokemon unchanged, but the code below still saves it
            // and still calls Check.
            default:

                break;
        }

        // Persists currentPokemon under "CurrentPKM" on every call, out-of-range slot numbers
        // included.
        ZPlayerPrefs.SetString("CurrentPKM", p.currentPokemon);

        // Moves the arrow to the new slot. Health labels are not redrawn here because CheckHealth
        // is not called.
        Check();

    }

    /// <summary>
    /// Writes each slot's health label as stored health over maximum health. Health is read as a
    /// float under the name plus "Health". The maximum comes from PokemonStats.MaxHealth, given the
    /// name and the level stored under the name plus "Level". Called from Start and OnEnable.
    /// </summary>
    public void CheckHealth()
    {
        // Slot 1 is read without an empty check, as in Check.
        float health = ZPlayerPrefs.GetFloat(p.Slot1 + "Health");
        float max = PokemonStats.MaxHealth(p.Slot1, ZPlayerPrefs.GetInt(p.Slot1 + "Level"));
        // Exact float comparison: only a stored value of exactly -100 shows as zero in red. Any
        // other value, other negatives included, is printed as stored in white. For example, a
        // stored 35 with a maximum of 50 gives "35/50" in white, and a stored -100 gives "0/50" in
        // red.
        if (health == -100)
        {
            HText1.text = "0/" + max.ToString();
            HText1.color = Color.red;
        }
        else
        {
            // float.ToString uses the current culture, so fractional values print with that
            // culture's decimal separator.
            HText1.text = health.ToString() + "/" + max.ToString();
            HText1.color = Color.white;
        }

        // An empty slot shows "--" in yellow and skips both reads, so MaxHealth is never called
        // with an empty name.
        if (string.IsNullOrEmpty(p.Slot2))
        {
            HText2.text = "--";
            HText2.color = Color.yellow;
        }
        else
        {
            // Reuses the health and max locals from slot 1; both are overwritten before use, so no
            // value carries over between slots.
            health = ZPlayerPrefs.GetFloat(p.Slot2 + "Health");
            max = PokemonStats.MaxHealth(p.Slot2, ZPlayerPrefs.GetInt(p.Slot2 + "Level"));
            if (health == -100)
            {
                HText2.text = "0/" + max.ToString();
                HText2.color = Color.red;
            }
            else
            {
                HText2.text = health.ToString() + "/" + max.ToString();
                HText2.color = Color.white;
            }
        }

        // Slot 3 follows the same three outcomes: yellow "--" when empty, red zero for -100, white
        // otherwise.
        if (string.IsNullOrEmpty(p.Slot3))
        {
            HText3.text = "--";
            HText3.color = Color.yellow;
        }
        else
        {
            health = ZPlayerPrefs.GetFloat(p.Slot3 + "Health");
            max = PokemonStats.MaxHealth(p.Slot3, ZPlayerPrefs.GetInt(p.Slot3 + "Level"));
            if (health == -100)
            {
                HText3.text = "0/" + max.ToString();
                HText3.color = Color.red;
            }
            else
            {
                HText3.text = health.ToString() + "/" + max.ToString();
                HText3.color = Color.white;
            }
        }

        // Slot 4, same three outcomes on its own name's keys.
        if (string.IsNullOrEmpty(p.Slot4))
        {
            HText4.text = "--";
            HText4.color = Color.yellow;
        }
        else
        {
            health = ZPlayerPrefs.GetFloat(p.Slot4 + "Health");
            max = PokemonStats.MaxHealth(p.Slot4, ZPlayerPrefs.GetInt(p.Slot4 + "Level"));
            if (health == -100)
            {
                HText4.text = "0/" + max.ToString();
                HText4.color = Color.red;
            }
            else
            {
                HText4.text = health.ToString() + "/" + max.ToString();
                HText4.color = Color.white;
            }
        }

        // Slot 5, same three outcomes on its own name's keys.
        if (string.IsNullOrEmpty(p.Slot5))
        {
            HText5.text = "--";
            HText5.color = Color.yellow;
        }
        else
        {
            health = ZPlayerPrefs.GetFloat(p.Slot5 + "Health");
            max = PokemonStats.MaxHealth(p.Slot5, ZPlayerPrefs.GetInt(p.Slot5 + "Level"));
            if (health == -100)
            {
                HText5.text = "0/" + max.ToString();
                HText5.color = Color.red;
            }
            else
            {
                HText5.text = health.ToString() + "/" + max.ToString();
                HText5.color = Color.white;
            }
        }

        // Slot 6, the last label; a name repeated in several slots shows identical health in each,
        // since the keys depend only on the name.
        if (string.IsNullOrEmpty(p.Slot6))
        {
            HText6.text = "--";
            HText6.color = Color.yellow;
        }
        else
        {
            health = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");
            max = PokemonStats.MaxHealth(p.Slot6, ZPlayerPrefs.GetInt(p.Slot6 + "Level"));
            if (health == -100)
            {
                HText6.text = "0/" + max.ToString();
                HText6.color = Color.red;
            }
            else
            {
                HText6.text = health.ToString() + "/" + max.ToString();
                HText6.color = Color.white;
            }
        }

    }


}
