/*
 * Shows the player's six-slot party in a battle panel: each slot's level, sprite and health text,
 * an arrow marking the active member, and which slot buttons can be pressed. Slot names and the
 * active name are read from ZPlayerPrefs once in Awake and kept in private fields. Every later
 * refresh works from those cached strings and reads level and health keys built from them, such as
 * "PikachuLevel" or "PikachuHealth". Check redraws levels, sprites and arrows, CheckButtons sets
 * button interactability, and CheckHealth redraws health. ChangeCurrentPKM switches the active
 * member, stores it and then runs Check and CheckHealth.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BattlePanelSync : MonoBehaviour
{



    private BattleExecuter E;
    /// <summary>
    /// Scene BattleUI that supplies the arrow objects, slot buttons and species sprites; it is
    /// looked up once in Awake, and every other method dereferences it, so one must exist in the
    /// scene when this component wakes.
    /// </summary>
    private BattleUI ui;

    /// <summary>
    /// Per-slot portrait images numbered to match Slot1 to Slot6; as public fields they are
    /// assigned in the Unity inspector, and Check only ever writes their sprite.
    /// </summary>
    public Image I1;
    public Image I2;
    public Image I3;
    public Image I4;
    public Image I5;
    public Image I6;

    /// <summary>
    /// Per-slot level labels; Check writes "Lvl : " plus the stored level, or "--" for slots 2 to 6
    /// when the slot is empty.
    /// </summary>
    public Text LText1;
    public Text LText2;
    public Text LText3;
    public Text LText4;
    public Text LText5;
    public Text LText6;
    /// <summary>
    /// Per-slot health labels, written only by CheckHealth as current/max text with a colour that
    /// marks the slot's state.
    /// </summary>
    public Text HText1;
    public Text HText2;
    public Text HText3;
    public Text HText4;
    public Text HText5;
    public Text HText6;
    /// <summary>
    /// Species name held in each party slot; a null or empty value means the slot is empty, and a
    /// non-empty name is also the prefix of that member's Level and Health keys.
    /// </summary>
    private string Slot1;
    private string Slot2;
    private string Slot3;
    private string Slot4;
    private string Slot5;
    private string Slot6;
    /// <summary>
    /// Name of the active party member; it picks out a slot only by string equality with the slot
    /// names, not by slot number.
    /// </summary>
    private string currentPokemon;

    /// <summary>
    /// Unity runs Awake before OnEnable and Start, so ui and the cached names are set before either
    /// of those calls Check.
    /// </summary>
    void Awake()
    {

        ui = FindObjectOfType<BattleUI>();
        E = FindObjectOfType<BattleExecuter>();
        // Slot names are read only here; every refresh uses these fields, so a change to the
        // stored slot keys after this point is not seen by this component.
        Slot1 = ZPlayerPrefs.GetString("Slot1");
        Slot2 = ZPlayerPrefs.GetString("Slot2");
        Slot3 = ZPlayerPrefs.GetString("Slot3");
        Slot4 = ZPlayerPrefs.GetString("Slot4");
        Slot5 = ZPlayerPrefs.GetString("Slot5");
        Slot6 = ZPlayerPrefs.GetString("Slot6");
        // Read from the same key that ChangeCurrentPKM writes, so an earlier choice of active
        // member is restored when the panel is created.
        currentPokemon = ZPlayerPrefs.GetString("CurrentPKM");
    }

    /// <summary>
    /// Start runs after the first OnEnable, so Check has already run once. Hiding all six arrows
    /// and then calling Check again leaves exactly one arrow shown when the active name matches a
    /// slot, and none when it matches no slot.
    /// </summary>
    void Start()
    {
        ui.Arrow1.SetActive(false);
        ui.Arrow2.SetActive(false);
        ui.Arrow3.SetActive(false);
        ui.Arrow4.SetActive(false);
        ui.Arrow5.SetActive(false);
        ui.Arrow6.SetActive(false);
        Check();
    }
    /// <summary>
    /// Runs each time the panel becomes active, including right after Awake, so reopening it
    /// refreshes levels, sprites, arrows and buttons; health labels keep their old text until
    /// CheckHealth is called.
    /// </summary>
    void OnEnable()
    {
        Check();
        CheckButtons();
    }

    /// <summary>
    /// Only buttons two to six are set here; oneButton is not touched by this method. Each of the
    /// five is interactable exactly when its cached slot name is neither null nor empty.
    /// </summary>
    void CheckButtons()
    {
        if(string.IsNullOrEmpty(Slot2)){
            ui.twoButton.interactable = false;
        }else{
            ui.twoButton.interactable = true;
        }
        if(string.IsNullOrEmpty(Slot3)){
            ui.threeButton.interactable = false;
        }else{
            ui.threeButton.interactable = true;
        }
        if(string.IsNullOrEmpty(Slot4)){
            ui.fourButton.interactable = false;
        }else{
            ui.fourButton.interactable = true;
        }
        if(string.IsNullOrEmpty(Slot5)){
            ui.fiveButton.interactable = false;
        }else{
            ui.fiveButton.interactable = true;
        }
        if(string.IsNullOrEmpty(Slot6)){
            ui.sixButton.interactable = false;
        }else{
            ui.sixButton.interactable = true;
        }
    }

    /// <summary>
    /// Redraws level labels, portrait sprites and the active arrow. Levels are read from storage on
    /// every call, but the slot names come from the fields cached in Awake.
    /// </summary>
    public void Check()
    {
        // Slot 1 has no empty-name check, unlike slots 2 to 6, so its label always shows a level.
        // For example Slot1 "Pikachu" reads the key "PikachuLevel", and a stored 12 shows "Lvl :
        // 12".
        LText1.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot1 + "Level").ToString();
        if (!string.IsNullOrEmpty(Slot2))
        {
            LText2.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot2 + "Level").ToString();
        }
        else {
            // An empty slot gets a dash placeholder, and no level key is read for it.
            LText2.text = "--";
        }
        if (!string.IsNullOrEmpty(Slot3))
        {
            LText3.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot3 + "Level").ToString();
        }
        else {
            LText3.text = "--";
        }
        if (!string.IsNullOrEmpty(Slot4))
        {
            LText4.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot4 + "Level").ToString();
        }
        else {
            LText4.text = "--";
        }
        if (!string.IsNullOrEmpty(Slot5))
        {
            LText5.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot5 + "Level").ToString();
        }
        else {
            LText5.text = "--";
        }
        if (!string.IsNullOrEmpty(Slot6))
        {
            LText6.text = "Lvl : " + ZPlayerPrefs.GetInt(Slot6 + "Level").ToString();
        }
        else {
            LText6.text = "--";
        }


        // Each of the six switches maps a species name to its sprite field on ui. Matching is
        // exact and case-sensitive, and a switch on a null string matches no case, so an unknown
        // name or an empty slot leaves that image's current sprite in place.
        switch (Slot1)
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
            // Case labels and sprite field names do not always match (Metapod uses metapad,
            // Jigglypuff uses jiggly), so a new species needs its own label-to-field pair added to
            // all six switches.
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
        }
        // Same cases as slot 1, written into I2; the six switches differ only in the target image.
        switch (Slot2)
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
        }
        // Slot 3 mapping into I3, with the same case list as the switches above.
        switch (Slot3)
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
        }
        // Slot 4 mapping into I4; a case added to one switch must be added here too, or the
        // species shows in some slots and not in others.
        switch (Slot4)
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
        }
        // Slot 5 mapping into I5, identical apart from the image it writes.
        switch (Slot5)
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
        }
        // Last mapping. After it, each image holds either its matched sprite or whatever sprite it
        // already had.
        switch (Slot6)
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
        }

        // The chain tests slots 1 to 6 in order and stops at the first name equal to
        // currentPokemon, so when two slots hold the same species the lower-numbered one gets the
        // arrow. For example, Slot2 and Slot4 both "Pidgey" with currentPokemon "Pidgey" lights
        // Arrow2 only. If no slot matches, no branch runs and the arrows keep their previous
        // states.
        if (currentPokemon == Slot1)
        {
            // Each branch sets all six arrows, so the result does not depend on which arrow was
            // shown before.
            ui.Arrow1.SetActive(true);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot2)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(true);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot3)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(true);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot4)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(true);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot5)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(true);
            ui.Arrow6.SetActive(false);
        }
        else if (currentPokemon == Slot6)
        {
            ui.Arrow1.SetActive(false);
            ui.Arrow2.SetActive(false);
            ui.Arrow3.SetActive(false);
            ui.Arrow4.SetActive(false);
            ui.Arrow5.SetActive(false);
            ui.Arrow6.SetActive(true);
        }


    }
    /// <summary>
    /// Makes slot 1 to 6 the active member, restarts that slot button's BigScale1 animation, stores
    /// the choice and redraws. Any other number matches no case, but the method still stores and
    /// redraws using the unchanged currentPokemon.
    /// </summary>
    public void ChangeCurrentPKM(int slot)
    {
        switch (slot)
        {
            case 1:
                currentPokemon = Slot1;
                // Play with layer -1 and normalized time 0 restarts the state from its start even
                // if it is already playing. GetComponentInParent checks the button's own object
                // first and then its parents for the Animator.
                ui.oneButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;
            case 2:
                currentPokemon = Slot2;
                ui.twoButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;
            case 3:
                currentPokemon = Slot3;
                ui.threeButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;
            case 4:
                currentPokemon = Slot4;
                ui.fourButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;
            case 5:
                currentPokemon = Slot5;
                ui.fiveButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;
            case 6:
                currentPokemon = Slot6;
                ui.sixButton.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
                break;
        }
        // Storing before the redraw keeps the saved active name in step with the arrow that Check
        // is about to place; Awake reads this key back on the next load.
        ZPlayerPrefs.SetString("CurrentPKM",currentPokemon);
        // Check places the arrow and CheckHealth refreshes the health labels. CheckButtons is not
        // needed here because the slot names it reads are only set in Awake.
        Check();
        CheckHealth();
    }

    /// <summary>
    /// Writes each slot's health as current/max, where max is PokemonStats.MaxHealth for the slot's
    /// species and stored level. A stored health of exactly -100 shows as 0 in red, any other value
    /// is printed as stored in white, and empty slots 2 to 6 show "--" in yellow.
    /// </summary>
    public void CheckHealth()
    {
        // Slot 1 Health
        float hp11 = ZPlayerPrefs.GetFloat(Slot1 + "Health");
        // Slot 1 is read without an empty check, the same as in Check, so its name always builds
        // the Health and Level keys.
        float hpm1 = PokemonStats.MaxHealth(Slot1, ZPlayerPrefs.GetInt(Slot1 + "Level"));
        // Exact float comparison with -100, so a value such as -99.5 or 0 skips this branch and is
        // printed as stored. For example, Slot1 "Onix" with OnixHealth -100 and a max of 35 shows
        // "0/35" in red, while OnixHealth 20 shows "20/35" in white.
        if (hp11 == -100)
        {
            HText1.text = "0" + "/" + hpm1.ToString();
            HText1.color = Color.red;
        }
        else
        {
            // Default float ToString uses the current culture's formatting, so a fractional value
            // keeps its decimals, as in "17.5/40".
            HText1.text = hp11.ToString() + "/" + hpm1.ToString();
            HText1.color = Color.white;
        }
        // Slot 2 Health
        if (!string.IsNullOrEmpty(Slot2))
        {
            // Slots 2 to 6 repeat the slot 1 logic behind an empty-name guard, so no Health or
            // Level key is read for an empty slot.
            float hp22 = ZPlayerPrefs.GetFloat(Slot2 + "Health");
            float hpm2 = PokemonStats.MaxHealth(Slot2, ZPlayerPrefs.GetInt(Slot2 + "Level"));
            if (hp22 == -100)
            {
                HText2.text = "0" + "/" + hpm2.ToString();
                HText2.color = Color.red;
            }
            else
            {
                HText2.text = hp22.ToString() + "/" + hpm2.ToString();
                HText2.color = Color.white;
            }
        }
        else {
            // Yellow marks an empty slot, distinct from red for the -100 value and white for any
            // other stored health.
            HText2.text = "--";
            HText2.color = Color.yellow;
        }
        // Slot 3 Health
        if (!string.IsNullOrEmpty(Slot3))
        {
            // Slot 3 follows the same guard, sentinel test and colour choice as slot 2.
            float hp33 = ZPlayerPrefs.GetFloat(Slot3 + "Health");
            float hpm3 = PokemonStats.MaxHealth(Slot3, ZPlayerPrefs.GetInt(Slot3 + "Level"));
            if (hp33 == -100)
            {
                HText3.text = "0" + "/" + hpm3.ToString();
                HText3.color = Color.red;
            }
            else
            {
                HText3.text = hp33.ToString() + "/" + hpm3.ToString();
                HText3.color = Color.white;
            }
        }
        else {
            HText3.text = "--";
            HText3.color = Color.yellow;
        }
        // Slot 4 Health
        if (!string.IsNullOrEmpty(Slot4))
        {
            // Slot 4 health; the level read here is the same stored value that Check shows in
            // LText4.
            float hp44 = ZPlayerPrefs.GetFloat(Slot4 + "Health");
            float hpm4 = PokemonStats.MaxHealth(Slot4, ZPlayerPrefs.GetInt(Slot4 + "Level"));
            if (hp44 == -100)
            {
                HText4.text = "0" + "/" + hpm4.ToString();
                HText4.color = Color.red;
            }
            else
            {
                HText4.text = hp44.ToString() + "/" + hpm4.ToString();
                HText4.color = Color.white;
            }
        }
        else {
            HText4.text = "--";
            HText4.color = Color.yellow;
        }
        // Slot 5 Health
        if (!string.IsNullOrEmpty(Slot5))
        {
            // Slot 5 health, built from the Slot5 name cached in Awake.
            float hp55 = ZPlayerPrefs.GetFloat(Slot5 + "Health");
            float hpm5 = PokemonStats.MaxHealth(Slot5, ZPlayerPrefs.GetInt(Slot5 + "Level"));
            if (hp55 == -100)
            {
                HText5.text = "0" + "/" + hpm5.ToString();
                HText5.color = Color.red;
            }
            else
            {
                HText5.text = hp55.ToString() + "/" + hpm5.ToString();
                HText5.color = Color.white;
            }
        }
        else {
            HText5.text = "--";
            HText5.color = Color.yellow;
        }
        // Slot 6 Health
        if (!string.IsNullOrEmpty(Slot6))
        {
            // Last slot. After it every health label has been rewritten, so each CheckHealth call
            // fully replaces the earlier health text and colours.
            float hp66 = ZPlayerPrefs.GetFloat(Slot6 + "Health");
            float hpm6 = PokemonStats.MaxHealth(Slot6, ZPlayerPrefs.GetInt(Slot6 + "Level"));
            if (hp66 == -100)
            {
                HText6.text = "0" + "/" + hpm6.ToString();
                HText6.color = Color.red;
            }
            else
            {
                HText6.text = hp66.ToString() + "/" + hpm6.ToString();
                HText6.color = Color.white;
            }
        }
        else {
            HText6.text = "--";
            HText6.color = Color.yellow;
        }
    }
    
}
