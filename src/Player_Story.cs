/*
 * Drives the player in the story scenes: it restores the saved party and position on load, saves
 * the position every few seconds while walking, and runs wild and trainer battles from the first
 * fade to the return. Party members are six slot strings mirrored in ZPlayerPrefs, and each
 * member's health and level live under keys made of its name plus "Health" or "Level". Battle and
 * TrainerBattle hide the overworld, activate both sides' models and hand types and animations to
 * the Executer. TrainerDefeat, Ran and a capture in ThrowBall end through ReturnFromBattle, while
 * Lost loads the menu; Chance decides captures from Rate, Ball and enemy health.
 */
using AdColony;
using SIS;
using SimpleJSON;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Player_Story : MonoBehaviour
{
    /// <summary>
    /// Move list for story battles. This class gives it the trainer's six party slots, the player's
    /// health and XP bars, and asks it to check moves and to start enemy attacks.
    /// </summary>
    private MoveList_Story ML;

    /// <summary>
    /// Scene manager used for the background audio source, the PokemonHolder reached as M.PH, the
    /// overworld joystick, the canvas and the badge popup prefab.
    /// </summary>
    private Manager M;

    /// <summary>
    /// Battle executer shared by both sides. CheckPokemon fills its player half (MyType, MyType2,
    /// currentAnimation, cH) and the enemy checks fill its enemy half (EnemyType, EnemyType2,
    /// currentEnemyAnimation); SwitchPokemon clears its died flag.
    /// </summary>
    private Executer E;

    /// <summary>
    /// UI holder with the black fade image blk, the overworld screen regScreen, the gold and
    /// diamond texts, the badge images and the rate panel.
    /// </summary>
    private UIHolder ui;

    private RaycastHit hit;

    private Audio_Story aS;

    /// <summary>
    /// Transform of the object named by the saved spot in q. RosterStatus sets it only when q is
    /// not empty and uses it as the place to move the saved position to.
    /// </summary>
    private Transform t;

    /// <summary>
    /// Canvas holder whose store panel and inventory are closed when a battle begins.
    /// </summary>
    private CanvasHolder C;

    /// <summary>
    /// A wild battle starts on the first frame this is at or below zero while canEncounter is true
    /// (see Update). This class only reads it; it starts at 7.
    /// </summary>
    public float encounterTime = 7f;

    /// <summary>
    /// On-screen joystick whose ResetJoystick runs in ReturnFromBattle, when the overworld controls
    /// are switched back on.
    /// </summary>
    public UltimateJoystick UJ;

    [HideInInspector]
    public PokemonHolder PH;

    /// <summary>
    /// Party panel; ReturnFromBattle reruns its Check and CheckHealth after a battle has changed
    /// health values.
    /// </summary>
    public PanelSync ps;

    [HideInInspector]
    public Trainer T;

    [HideInInspector]
    public bool canEncounter;

    [HideInInspector]
    public bool wildPokemonBattle;

    [HideInInspector]
    public bool trainerBattle;

    public GameObject BattlePanel;

    /// <summary>
    /// Overworld camera object. It is off during battles and back on in ReturnFromBattle;
    /// TrainerDefeat resets its local rotation before that.
    /// </summary>
    public GameObject cam;

    [HideInInspector]
    public GameObject currentPokemonGO;

    /// <summary>
    /// Pokemon component on that model; ChangeCurrentPokemon reads curXP and maxXP from it for the
    /// XP bar.
    /// </summary>
    public Pokemon currentPokemonClass;

    /// <summary>
    /// Battle panel: Run button, guider and battle texts, the enemy panel, the party chooser
    /// pokemonPanel and the six enemy-party markers one to six.
    /// </summary>
    public BattlePanel_Story bp;

    [HideInInspector]
    public FirstPersonController FP;

    public float RepelTime;

    /// <summary>
    /// Counts calls to Ran. On the tenth call it goes back to 0 and an interstitial ad is
    /// requested, so ads come on calls 10, 20, 30 and so on. It is a plain field and is not saved
    /// to preferences.
    /// </summary>
    private int ad;

    /// <summary>
    /// Name of the saved spot object, read from PlayerPrefs in RosterStatus as "Spot" in the
    /// "Outside" scene or "Spot" plus the scene number elsewhere.
    /// </summary>
    private string q;

    /// <summary>
    /// The six slots hold creature names and mirror the ZPlayerPrefs keys "Slot1" to "Slot6". Awake
    /// loads them and this class writes them only through RecievePokemon. Each name is also the
    /// prefix of that creature's "Health" and "Level" keys.
    /// </summary>
    public string Slot1;

    public string Slot2;

    public string Slot3;

    public string Slot4;

    public string Slot5;

    public string Slot6;

    /// <summary>
    /// Name of the player creature in battle. CheckPokemon falls back to Slot1 when it is empty,
    /// SwitchPokemon sets it to the chosen slot, and ChangeCurrentPokemon overwrites it with the
    /// bound name.
    /// </summary>
    public string currentPokemon;

    /// <summary>
    /// Name matched by CheckWildEnemyPokemon for wild battles; it is public and this class never
    /// assigns it.
    /// </summary>
    public string currentWildPokemon;

    /// <summary>
    /// Scenery passed to Biomes.SpawnBiomeStory by both battle flows when the battle view is built.
    /// </summary>
    public Player_Story.BiomeType currentBiome;

    public enum BiomeType
    {
        Grass,
        Ground,
        Rocky,
        Cave,
        Water,
        Mansion,
        BrockGym,
        MistyGym,
        Mountain
    }

    public Player_Story()
    {
    }

    /// <summary>
    /// Slots are loaded before RosterStatus runs because it reads each slot's health key. The
    /// lookups use FindObjectOfType with an "as" cast, so a component missing from the scene leaves
    /// its field null, and later uses of that field fail.
    /// </summary>
    private void Awake()
    {
        this.Slot1 = ZPlayerPrefs.GetString("Slot1");
        this.Slot2 = ZPlayerPrefs.GetString("Slot2");
        this.Slot3 = ZPlayerPrefs.GetString("Slot3");
        this.Slot4 = ZPlayerPrefs.GetString("Slot4");
        this.Slot5 = ZPlayerPrefs.GetString("Slot5");
        this.Slot6 = ZPlayerPrefs.GetString("Slot6");
        this.E = Object.FindObjectOfType(typeof(Executer)) as Executer;
        this.ui = Object.FindObjectOfType(typeof(UIHolder)) as UIHolder;
        this.ML = Object.FindObjectOfType(typeof(MoveList_Story)) as MoveList_Story;
        this.M = Object.FindObjectOfType(typeof(Manager)) as Manager;
        this.aS = Object.FindObjectOfType(typeof(Audio_Story)) as Audio_Story;
        this.C = Object.FindObjectOfType(typeof(CanvasHolder)) as CanvasHolder;
        // GetComponent looks only on this GameObject, so the FirstPersonController must be on the
        // same object as this script.
        this.FP = base.GetComponent<FirstPersonController>();
        // Allows the first wild encounter as soon as encounterTime runs out.
        this.canEncounter = true;
        this.RosterStatus();
    }

    /// <summary>
    /// Clears both battle flags, then picks the autosave for the loaded scene. Each of the five
    /// outdoor scenes saves its position every 3 seconds, the first save coming 3 seconds after
    /// Start; any other scene name starts no autosave.
    /// </summary>
    private void Start()
    {
        this.wildPokemonBattle = false;
        this.trainerBattle = false;
        string str = Loader.SceneName();
        switch (str)
        {
            case "Outside":
                {
                    // "Outside" writes the unsuffixed keys PlayerX/PlayerY/PlayerZ, which
                    // RosterStatus reads directly in that scene.
                    base.InvokeRepeating("SavePosition", 3f, 3f);
                    break;
                }
            case "Outside2":
                {
                    // The numbered scenes write keys with a matching suffix, so "Outside2" saves
                    // PlayerX2 and so on.
                    base.InvokeRepeating("SavePosition2", 3f, 3f);
                    break;
                }
            case "Outside3":
                {
                    base.InvokeRepeating("SavePosition3", 3f, 3f);
                    break;
                }
            case "Outside4":
                {
                    base.InvokeRepeating("SavePosition4", 3f, 3f);
                    break;
                }
            case "Outside5":
                {
                    base.InvokeRepeating("SavePosition5", 3f, 3f);
                    break;
                }
        }
    }

    /// <summary>
    /// Writes the world position to PlayerPrefs, not ZPlayerPrefs, as three floats. RosterStatus
    /// reads these keys back in the "Outside" scene and may overwrite them there first.
    /// </summary>
    private void SavePosition()
    {
        float single = base.transform.position.x;
        float single1 = base.transform.position.y;
        float single2 = base.transform.position.z;
        PlayerPrefs.SetFloat("PlayerX", single);
        PlayerPrefs.SetFloat("PlayerY", single1);
        PlayerPrefs.SetFloat("PlayerZ", single2);
    }

    /// <summary>
    /// Same as SavePosition with suffix 2. RosterStatus reads suffixed keys using the int stored
    /// under "Scene", so this position is restored only when that stored number is 2.
    /// </summary>
    private void SavePosition2()
    {
        float single = base.transform.position.x;
        float single1 = base.transform.position.y;
        float single2 = base.transform.position.z;
        PlayerPrefs.SetFloat("PlayerX2", single);
        PlayerPrefs.SetFloat("PlayerY2", single1);
        PlayerPrefs.SetFloat("PlayerZ2", single2);
    }

    /// <summary>
    /// Suffix-3 copy of SavePosition; read back when the "Scene" preference holds 3.
    /// </summary>
    private void SavePosition3()
    {
        float single = base.transform.position.x;
        float single1 = base.transform.position.y;
        float single2 = base.transform.position.z;
        PlayerPrefs.SetFloat("PlayerX3", single);
        PlayerPrefs.SetFloat("PlayerY3", single1);
        PlayerPrefs.SetFloat("PlayerZ3", single2);
    }

    /// <summary>
    /// Suffix-4 copy of SavePosition; read back when the "Scene" preference holds 4.
    /// </summary>
    private void SavePosition4()
    {
        float single = base.transform.position.x;
        float single1 = base.transform.position.y;
        float single2 = base.transform.position.z;
        PlayerPrefs.SetFloat("PlayerX4", single);
        PlayerPrefs.SetFloat("PlayerY4", single1);
        PlayerPrefs.SetFloat("PlayerZ4", single2);
    }

    /// <summary>
    /// Suffix-5 copy of SavePosition; read back when the "Scene" preference holds 5.
    /// </summary>
    private void SavePosition5()
    {
        float single = base.transform.position.x;
        float single1 = base.transform.position.y;
        float single2 = base.transform.position.z;
        PlayerPrefs.SetFloat("PlayerX5", single);
        PlayerPrefs.SetFloat("PlayerY5", single1);
        PlayerPrefs.SetFloat("PlayerZ5", single2);
    }

    /// <summary>
    /// Stores a creature name in a party slot, writing both the saved key and the field so the two
    /// stay equal. A slot number outside 1 to 6 changes nothing. Whatever the slot held before is
    /// replaced; ProcessCapture passes only an empty slot.
    /// </summary>
    public void RecievePokemon(int slot, string name)
    {
        switch (slot)
        {
            case 1:
                {
                    ZPlayerPrefs.SetString("Slot1", name);
                    this.Slot1 = name;
                    break;
                }
            case 2:
                {
                    ZPlayerPrefs.SetString("Slot2", name);
                    this.Slot2 = name;
                    break;
                }
            case 3:
                {
                    ZPlayerPrefs.SetString("Slot3", name);
                    this.Slot3 = name;
                    break;
                }
            case 4:
                {
                    ZPlayerPrefs.SetString("Slot4", name);
                    this.Slot4 = name;
                    break;
                }
            case 5:
                {
                    ZPlayerPrefs.SetString("Slot5", name);
                    this.Slot5 = name;
                    break;
                }
            case 6:
                {
                    ZPlayerPrefs.SetString("Slot6", name);
                    this.Slot6 = name;
                    break;
                }
        }
    }

    /// <summary>
    /// Wild battle entry, started by Update. The black image fades in over 1 second while the
    /// wild-battle clip starts, the screen holds for 2 seconds, then it fades out while the
    /// overworld is hidden and both models are set up. One second after that the battle panel
    /// appears with Run enabled.
    /// </summary>
    public IEnumerator Battle(Player_Story.BiomeType bType)
    {
        // CrossFadeAlpha tweens the image's CanvasRenderer alpha without waiting, so the two
        // yields below are what keep the screen dark.
        this.ui.blk.CrossFadeAlpha(1f, 1f, false);
        this.M.BackGroundAudio.clip = this.aS.WildBattle;
        this.M.BackGroundAudio.Play();
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(1f);
        this.ui.blk.CrossFadeAlpha(0f, 1f, false);
        // Color.Lerp with t = 1 returns white. The fade works on CanvasRenderer alpha, not on the
        // color, so this line does not stop the fade-out started just above.
        this.ui.blk.color = Color.Lerp(Color.black, Color.white, 1f);
        if (!this.wildPokemonBattle)
        {
            this.wildPokemonBattle = true;
        }
        // Closes the store if it was left open, so it does not cover the battle view.
        if (this.C.StorePanel.activeInHierarchy)
        {
            this.C.StorePanel.SetActive(false);
        }
        this.cam.SetActive(false);
        this.ui.regScreen.SetActive(false);
        this.M.LJoystick.SetActive(false);
        this.C.Invetory.SetActive(false);
        this.FP.enabled = false;
        // The holder is activated before CheckPokemon turns on single models, because a model
        // under an inactive parent stays inactive in the hierarchy.
        this.M.PH.gameObject.SetActive(true);
        // Scenery comes from the currentBiome field.
        Object.FindObjectOfType<Biomes>().SpawnBiomeStory(this.currentBiome);
        // Player side first, then the wild enemy; each ends by asking ML to check the moves for
        // its side.
        this.CheckPokemon(this.M.PH);
        this.CheckWildEnemyPokemon(this.M.PH);
        yield return new WaitForSeconds(1f);
        this.bp.gameObject.SetActive(true);
        // Running is allowed only here; TrainerBattle switches the same button off.
        this.bp.RunButton.interactable = true;
    }

    /// <summary>
    /// Trainer battle entry, taking the trainer to fight. It uses the same fade timing as Battle
    /// but leaves the music as it is. It stores the trainer, copies its six enemy slots into ML,
    /// builds the enemy through CheckEnemyPokemon, disables Run and colors the enemy-party markers.
    /// </summary>
    public IEnumerator TrainerBattle(Trainer t)
    {
        this.ui.blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(1f);
        this.ui.blk.CrossFadeAlpha(0f, 1f, false);
        this.ui.blk.color = Color.Lerp(Color.black, Color.white, 1f);
        // A trainer battle always ends with wildPokemonBattle false, whatever the last wild battle
        // left behind.
        if (this.wildPokemonBattle)
        {
            this.wildPokemonBattle = false;
        }
        if (this.C.StorePanel.activeInHierarchy)
        {
            this.C.StorePanel.SetActive(false);
        }
        this.cam.SetActive(false);
        this.ui.regScreen.SetActive(false);
        this.M.LJoystick.SetActive(false);
        this.C.Invetory.SetActive(false);
        this.FP.enabled = false;
        this.T = t;
        this.trainerBattle = true;
        // All six slots are copied, empty ones included, so UpdateEnemyPanel can tell unused
        // markers from used ones.
        this.ML.TrainerSlot1 = t.EnemySlot1;
        this.ML.TrainerSlot2 = t.EnemySlot2;
        this.ML.TrainerSlot3 = t.EnemySlot3;
        this.ML.TrainerSlot4 = t.EnemySlot4;
        this.ML.TrainerSlot5 = t.EnemySlot5;
        this.ML.TrainerSlot6 = t.EnemySlot6;
        this.M.PH.gameObject.SetActive(true);
        Object.FindObjectOfType<Biomes>().SpawnBiomeStory(this.currentBiome);
        this.CheckPokemon(this.M.PH);
        // CheckEnemyPokemon picks the model from ML.CurrentEnemyPokemon, not from the slots just
        // copied, and already turns bp on; the panel is shown again one second later below.
        this.CheckEnemyPokemon(this.M.PH, t);
        this.bp.guiderText.gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        this.bp.gameObject.SetActive(true);
        // Running from a trainer is not allowed, so TrainerDefeat or Lost are the ways out.
        this.bp.RunButton.interactable = false;
        // Needs T and the ML trainer slots set above.
        this.UpdateEnemyPanel();
    }

    /// <summary>
    /// Activates the model of currentPokemon under ph, binds it through ChangeCurrentPokemon and
    /// gives E its animation and two types. A stored health of exactly -100 skips all of that: ph
    /// is still kept in PH and E.Check runs, then it returns before ML.MoveChecker. For example
    /// "Pikachu" reads the key "PikachuHealth".
    /// </summary>
    public void CheckPokemon(PokemonHolder ph)
    {
        if (string.IsNullOrEmpty(this.currentPokemon))
        {
            // An empty current name, as at the first battle, starts with the first slot.
            this.currentPokemon = this.Slot1;
        }
        // Health comes from ZPlayerPrefs under the creature's name, the same key
        // ChangeCurrentPokemon reads.
        float health = ZPlayerPrefs.GetFloat(this.currentPokemon + "Health");
        if (health == -100f)
        {
            this.PH = ph;
            this.E.Check();
            return;
        }
        // Each case activates the model first because ChangeCurrentPokemon finds the HealthBar
        // with GetComponentInChildren, which by default skips inactive objects. Cases with no
        // animation on the holder set currentAnimation to null, so the last creature's animation
        // is not kept.
        switch (this.currentPokemon)
        {
            case "Charmander":
                {
                    ph.charmander.SetActive(true);
                    this.E.currentAnimation = ph.charmander_a;
                    this.ChangeCurrentPokemon("Charmander", ph.charmander);
                    this.E.MyType = Executer.PokemonType.Fire;
                    // MyType2 is None for single-type creatures; every case sets both type fields
                    // so none are left over from the last creature.
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Charmeleon":
                {
                    ph.charmeleon.SetActive(true);
                    this.E.currentAnimation = ph.charmeleon_a;
                    this.ChangeCurrentPokemon("Charmeleon", ph.charmeleon);
                    this.E.MyType = Executer.PokemonType.Fire;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Charizard":
                {
                    ph.charizard.SetActive(true);
                    this.E.currentAnimation = ph.charizard_a;
                    this.ChangeCurrentPokemon("Charizard", ph.charizard);
                    this.E.MyType = Executer.PokemonType.Fire;
                    this.E.MyType2 = Executer.PokemonType.Flying;
                    break;
                }
            case "Bulbasaur":
                {
                    ph.bulbasaur.SetActive(true);
                    this.E.currentAnimation = ph.bulbasaur_a;
                    this.ChangeCurrentPokemon("Bulbasaur", ph.bulbasaur);
                    this.E.MyType = Executer.PokemonType.Grass;
                    this.E.MyType2 = Executer.PokemonType.Poison;
                    break;
                }
            case "Ivysaur":
                {
                    ph.ivysaur.SetActive(true);
                    this.E.currentAnimation = ph.ivysaur_a;
                    this.ChangeCurrentPokemon("Ivysaur", ph.ivysaur);
                    this.E.MyType = Executer.PokemonType.Grass;
                    this.E.MyType2 = Executer.PokemonType.Poison;
                    break;
                }
            case "Venusaur":
                {
                    ph.venusar.SetActive(true);
                    this.E.currentAnimation = ph.venusar_a;
                    this.ChangeCurrentPokemon("Venusaur", ph.venusar);
                    this.E.MyType = Executer.PokemonType.Grass;
                    this.E.MyType2 = Executer.PokemonType.Poison;
                    break;
                }
            case "Squirtle":
                {
                    ph.squirtle.SetActive(true);
                    this.E.currentAnimation = ph.squirtle_a;
                    this.ChangeCurrentPokemon("Squirtle", ph.squirtle);
                    this.E.MyType = Executer.PokemonType.Water;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Wartortle":
                {
                    ph.wartortle.SetActive(true);
                    this.E.currentAnimation = ph.wartortle_a;
                    this.ChangeCurrentPokemon("Wartortle", ph.wartortle);
                    this.E.MyType = Executer.PokemonType.Water;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Blastoise":
                {
                    ph.blastoise.SetActive(true);
                    this.E.currentAnimation = ph.blastoise_a;
                    this.ChangeCurrentPokemon("Blastoise", ph.blastoise);
                    this.E.MyType = Executer.PokemonType.Water;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Caterpie":
                {
                    ph.caterpie.SetActive(true);
                    // Null here: this case has no animation field on the holder, unlike the three
                    // starter lines above.
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Caterpie", ph.caterpie);
                    this.E.MyType = Executer.PokemonType.Bug;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Metapod":
                {
                    ph.metapod.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Metapod", ph.metapod);
                    this.E.MyType = Executer.PokemonType.Bug;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Butterfree":
                {
                    ph.butterfree.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Butterfree", ph.butterfree);
                    this.E.MyType = Executer.PokemonType.Bug;
                    this.E.MyType2 = Executer.PokemonType.Flying;
                    break;
                }
            case "Beedrill":
                {
                    ph.beedrill.SetActive(true);
                    this.E.currentAnimation = ph.beedrill_a;
                    this.ChangeCurrentPokemon("Beedrill", ph.beedrill);
                    this.E.MyType = Executer.PokemonType.Bug;
                    this.E.MyType2 = Executer.PokemonType.Poison;
                    break;
                }
            case "Pidgey":
                {
                    ph.pidgey.SetActive(true);
                    this.E.currentAnimation = ph.pidgey_a;
                    this.ChangeCurrentPokemon("Pidgey", ph.pidgey);
                    this.E.MyType = Executer.PokemonType.Flying;
                    this.E.MyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Pidgeotto":
                {
                    ph.pidgeotto.SetActive(true);
                    this.E.currentAnimation = ph.pidgeotto_a;
                    this.ChangeCurrentPokemon("Pidgeotto", ph.pidgeotto);
                    this.E.MyType = Executer.PokemonType.Flying;
                    this.E.MyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Pidgeot":
                {
                    ph.pidgeot.SetActive(true);
                    this.E.currentAnimation = ph.pidgeot_a;
                    this.ChangeCurrentPokemon("Pidgeot", ph.pidgeot);
                    this.E.MyType = Executer.PokemonType.Flying;
                    this.E.MyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Rattata":
                {
                    ph.rattata.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Rattata", ph.rattata);
                    this.E.MyType = Executer.PokemonType.Normal;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Raticate":
                {
                    ph.raticate.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Raticate", ph.raticate);
                    this.E.MyType = Executer.PokemonType.Normal;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Spearow":
                {
                    ph.spearow.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Spearow", ph.spearow);
                    this.E.MyType = Executer.PokemonType.Flying;
                    this.E.MyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Fearow":
                {
                    ph.fearow.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Fearow", ph.fearow);
                    this.E.MyType = Executer.PokemonType.Flying;
                    this.E.MyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Ekans":
                {
                    ph.ekans.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Ekans", ph.ekans);
                    this.E.MyType = Executer.PokemonType.Poison;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Arbok":
                {
                    ph.arbok.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Arbok", ph.arbok);
                    this.E.MyType = Executer.PokemonType.Poison;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Pikachu":
                {
                    ph.pikachu.SetActive(true);
                    this.E.currentAnimation = ph.pikachu_a;
                    this.ChangeCurrentPokemon("Pikachu", ph.pikachu);
                    this.E.MyType = Executer.PokemonType.Electric;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Nidoran":
                {
                    ph.nidoran.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Nidoran", ph.nidoran);
                    this.E.MyType = Executer.PokemonType.Poison;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Nidorina":
                {
                    ph.nidorina.SetActive(true);
                    this.E.currentAnimation = ph.nidorina_a;
                    this.ChangeCurrentPokemon("Nidorina", ph.nidorina);
                    this.E.MyType = Executer.PokemonType.Poison;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Nidoqueen":
                {
                    ph.nidoqueen.SetActive(true);
                    this.E.currentAnimation = ph.nidoqueen_a;
                    this.ChangeCurrentPokemon("Nidoqueen", ph.nidoqueen);
                    this.E.MyType = Executer.PokemonType.Poison;
                    this.E.MyType2 = Executer.PokemonType.Ground;
                    break;
                }
            case "Jigglypuff":
                {
                    ph.jigglypuff.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Jigglypuff", ph.jigglypuff);
                    this.E.MyType = Executer.PokemonType.Normal;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Zubat":
                {
                    ph.zubat.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Zubat", ph.zubat);
                    this.E.MyType = Executer.PokemonType.Poison;
                    this.E.MyType2 = Executer.PokemonType.Flying;
                    break;
                }
            case "Paras":
                {
                    ph.paras.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Paras", ph.paras);
                    this.E.MyType = Executer.PokemonType.Bug;
                    this.E.MyType2 = Executer.PokemonType.Grass;
                    break;
                }
            case "Abra":
                {
                    ph.abra.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Abra", ph.abra);
                    this.E.MyType = Executer.PokemonType.Physic;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Machop":
                {
                    ph.machop.SetActive(true);
                    this.E.currentAnimation = ph.machop_a;
                    this.ChangeCurrentPokemon("Machop", ph.machop);
                    this.E.MyType = Executer.PokemonType.Fighting;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Bellsprout":
                {
                    ph.bellsprout.SetActive(true);
                    this.E.currentAnimation = ph.bellsprout_a;
                    this.ChangeCurrentPokemon("Bellsprout", ph.bellsprout);
                    this.E.MyType = Executer.PokemonType.Grass;
                    this.E.MyType2 = Executer.PokemonType.Poison;
                    break;
                }
            case "Gastly":
                {
                    ph.gastly.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Gastly", ph.gastly);
                    this.E.MyType = Executer.PokemonType.Ghost;
                    this.E.MyType2 = Executer.PokemonType.Poison;
                    break;
                }
            case "Onix":
                {
                    ph.onix.SetActive(true);
                    this.E.currentAnimation = ph.onix_a;
                    this.ChangeCurrentPokemon("Onix", ph.onix);
                    this.E.MyType = Executer.PokemonType.Rock;
                    this.E.MyType2 = Executer.PokemonType.Ground;
                    break;
                }
            case "Cubone":
                {
                    ph.cubone.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Cubone", ph.cubone);
                    this.E.MyType = Executer.PokemonType.Ground;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Geodude":
                {
                    ph.geodude.SetActive(true);
                    this.E.currentAnimation = ph.geodude_a;
                    this.ChangeCurrentPokemon("Geodude", ph.geodude);
                    this.E.MyType = Executer.PokemonType.Rock;
                    this.E.MyType2 = Executer.PokemonType.Ground;
                    break;
                }
            case "Graveler":
                {
                    ph.graveler.SetActive(true);
                    this.E.currentAnimation = ph.graveler_a;
                    this.ChangeCurrentPokemon("Graveler", ph.graveler);
                    this.E.MyType = Executer.PokemonType.Rock;
                    this.E.MyType2 = Executer.PokemonType.Ground;
                    break;
                }
            case "Mankey":
                {
                    ph.mankey.SetActive(true);
                    this.E.currentAnimation = ph.mankey_a;
                    this.ChangeCurrentPokemon("Mankey", ph.mankey);
                    this.E.MyType = Executer.PokemonType.Fighting;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Growlithe":
                {
                    ph.growlithe.SetActive(true);
                    this.E.currentAnimation = null;
                    this.ChangeCurrentPokemon("Growlithe", ph.growlithe);
                    this.E.MyType = Executer.PokemonType.Fire;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Meowth":
                {
                    ph.meowth.SetActive(true);
                    this.E.currentAnimation = ph.meowth_a;
                    this.ChangeCurrentPokemon("Meowth", ph.meowth);
                    this.E.MyType = Executer.PokemonType.Normal;
                    this.E.MyType2 = Executer.PokemonType.None;
                    break;
                }
            // An unknown name activates nothing and leaves E's types and animation as they were,
            // yet MoveChecker still runs and PH is still set below.
            default:
                {
                    print("Pokemon was not added under CheckPokemon()!!");
                    break;
                }
        }
        this.ML.MoveChecker();
        // PH is set on this path and on the -100 path, so SwitchPokemon and ThrowBall can use it
        // after any call.
        this.PH = ph;
    }

    /// <summary>
    /// Enemy side for wild battles: matches currentWildPokemon against the e_ models of ph, binds
    /// the model through ML.ChangeCurrentE_Pokemon and gives E the enemy animation and types. There
    /// is no default case, so an unmatched name activates nothing and leaves E's enemy fields as
    /// they were, while EnemyMoveChecker still runs. The list differs from CheckPokemon's;
    /// "Oddish", "Grimer", "Voltorb", "Exeggcute" and "Poliwag" appear only on the enemy side.
    /// </summary>
    public void CheckWildEnemyPokemon(PokemonHolder ph)
    {
        switch (this.currentWildPokemon)
        {
            case "Charmander":
                {
                    // The model is activated before ChangeCurrentE_Pokemon gets it, the same order
                    // as on the player side.
                    ph.e_charmander.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_charmander_a;
                    this.ML.ChangeCurrentE_Pokemon("Charmander", ph.e_charmander);
                    this.E.EnemyType = Executer.PokemonType.Fire;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Bulbasaur":
                {
                    ph.e_bulbasaur.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_bulbasaur_a;
                    this.ML.ChangeCurrentE_Pokemon("Bulbasaur", ph.e_bulbasaur);
                    this.E.EnemyType = Executer.PokemonType.Grass;
                    this.E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                }
            case "Caterpie":
                {
                    ph.e_caterpie.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Caterpie", ph.e_caterpie);
                    this.E.EnemyType = Executer.PokemonType.Bug;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Metapod":
                {
                    ph.e_metapod.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Metapod", ph.e_metapod);
                    this.E.EnemyType = Executer.PokemonType.Bug;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Butterfree":
                {
                    ph.e_butterfree.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Butterfree", ph.e_butterfree);
                    this.E.EnemyType = Executer.PokemonType.Bug;
                    this.E.EnemyType2 = Executer.PokemonType.Flying;
                    break;
                }
            case "Pidgey":
                {
                    ph.e_pidgey.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_pidgey_a;
                    this.ML.ChangeCurrentE_Pokemon("Pidgey", ph.e_pidgey);
                    this.E.EnemyType = Executer.PokemonType.Flying;
                    this.E.EnemyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Pidgeotto":
                {
                    ph.e_pidgeotto.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_pidgeotto_a;
                    this.ML.ChangeCurrentE_Pokemon("Pidgeotto", ph.e_pidgeotto);
                    this.E.EnemyType = Executer.PokemonType.Flying;
                    this.E.EnemyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Pidgeot":
                {
                    ph.e_pidgeot.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_pidgeot_a;
                    this.ML.ChangeCurrentE_Pokemon("Pidgeot", ph.e_pidgeot);
                    this.E.EnemyType = Executer.PokemonType.Flying;
                    this.E.EnemyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Rattata":
                {
                    ph.e_rattata.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Rattata", ph.e_rattata);
                    this.E.EnemyType = Executer.PokemonType.Normal;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Raticate":
                {
                    ph.e_raticate.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Raticate", ph.e_raticate);
                    this.E.EnemyType = Executer.PokemonType.Normal;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Spearow":
                {
                    ph.e_spearow.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Spearow", ph.e_spearow);
                    this.E.EnemyType = Executer.PokemonType.Flying;
                    this.E.EnemyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Fearow":
                {
                    ph.e_fearow.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Fearow", ph.e_fearow);
                    this.E.EnemyType = Executer.PokemonType.Flying;
                    this.E.EnemyType2 = Executer.PokemonType.Normal;
                    break;
                }
            case "Ekans":
                {
                    ph.e_ekans.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Ekans", ph.e_ekans);
                    this.E.EnemyType = Executer.PokemonType.Poison;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Arbok":
                {
                    ph.e_arbok.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Arbok", ph.e_arbok);
                    this.E.EnemyType = Executer.PokemonType.Poison;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Pikachu":
                {
                    ph.e_pikachu.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_pikachu_a;
                    this.ML.ChangeCurrentE_Pokemon("Pikachu", ph.e_pikachu);
                    this.E.EnemyType = Executer.PokemonType.Electric;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Nidoran":
                {
                    ph.e_nidoran.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Nidoran", ph.e_nidoran);
                    this.E.EnemyType = Executer.PokemonType.Poison;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Nidorina":
                {
                    ph.e_nidorina.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_nidorina_a;
                    this.ML.ChangeCurrentE_Pokemon("Nidorina", ph.e_nidorina);
                    this.E.EnemyType = Executer.PokemonType.Poison;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Nidoqueen":
                {
                    ph.e_nidoqueen.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_nidoqueen_a;
                    this.ML.ChangeCurrentE_Pokemon("Nidoqueen", ph.e_nidoqueen);
                    this.E.EnemyType = Executer.PokemonType.Poison;
                    this.E.EnemyType2 = Executer.PokemonType.Ground;
                    break;
                }
            case "Jigglypuff":
                {
                    ph.e_jigglypuff.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Jigglypuff", ph.e_jigglypuff);
                    this.E.EnemyType = Executer.PokemonType.Normal;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Zubat":
                {
                    ph.e_zubat.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Zubat", ph.e_zubat);
                    this.E.EnemyType = Executer.PokemonType.Poison;
                    this.E.EnemyType2 = Executer.PokemonType.Flying;
                    break;
                }
            case "Oddish":
                {
                    ph.e_oddish.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Oddish", ph.e_oddish);
                    this.E.EnemyType = Executer.PokemonType.Grass;
                    this.E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                }
            case "Paras":
                {
                    ph.e_paras.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Paras", ph.e_paras);
                    this.E.EnemyType = Executer.PokemonType.Bug;
                    this.E.EnemyType2 = Executer.PokemonType.Grass;
                    break;
                }
            case "Abra":
                {
                    ph.e_abra.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Abra", ph.e_abra);
                    this.E.EnemyType = Executer.PokemonType.Physic;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Machop":
                {
                    ph.e_machop.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Machop", ph.e_machop);
                    this.E.EnemyType = Executer.PokemonType.Fighting;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Grimer":
                {
                    ph.e_grimer.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Grimer", ph.e_grimer);
                    this.E.EnemyType = Executer.PokemonType.Poison;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Gastly":
                {
                    ph.e_gastly.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Gastly", ph.e_gastly);
                    this.E.EnemyType = Executer.PokemonType.Ghost;
                    this.E.EnemyType2 = Executer.PokemonType.Poison;
                    break;
                }
            case "Onix":
                {
                    ph.e_onix.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_onix_a;
                    this.ML.ChangeCurrentE_Pokemon("Onix", ph.e_onix);
                    this.E.EnemyType = Executer.PokemonType.Rock;
                    this.E.EnemyType2 = Executer.PokemonType.Ground;
                    break;
                }
            case "Voltorb":
                {
                    ph.e_voltorb.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Voltorb", ph.e_voltorb);
                    this.E.EnemyType = Executer.PokemonType.Electric;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Exeggcute":
                {
                    ph.e_exeggcute.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Exeggcute", ph.e_exeggcute);
                    this.E.EnemyType = Executer.PokemonType.Grass;
                    this.E.EnemyType2 = Executer.PokemonType.Physic;
                    break;
                }
            case "Cubone":
                {
                    ph.e_cubone.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Cubone", ph.e_cubone);
                    this.E.EnemyType = Executer.PokemonType.Ground;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Geodude":
                {
                    ph.e_geodude.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_geodude_a;
                    this.ML.ChangeCurrentE_Pokemon("Geodude", ph.e_geodude);
                    this.E.EnemyType = Executer.PokemonType.Rock;
                    this.E.EnemyType2 = Executer.PokemonType.Ground;
                    break;
                }
            case "Graveler":
                {
                    ph.e_graveler.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_graveler_a;
                    this.ML.ChangeCurrentE_Pokemon("Graveler", ph.e_graveler);
                    this.E.EnemyType = Executer.PokemonType.Rock;
                    this.E.EnemyType2 = Executer.PokemonType.Ground;
                    break;
                }
            case "Meowth":
                {
                    ph.e_meowth.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_meowth_a;
                    this.ML.ChangeCurrentE_Pokemon("Meowth", ph.e_meowth);
                    this.E.EnemyType = Executer.PokemonType.Normal;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Mankey":
                {
                    ph.e_mankey.SetActive(true);
                    this.E.currentEnemyAnimation = ph.e_mankey_a;
                    this.ML.ChangeCurrentE_Pokemon("Mankey", ph.e_mankey);
                    this.E.EnemyType = Executer.PokemonType.Fighting;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Growlithe":
                {
                    ph.e_growlithe.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Growlithe", ph.e_growlithe);
                    this.E.EnemyType = Executer.PokemonType.Fire;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
            case "Poliwag":
                {
                    ph.e_poliwag.SetActive(true);
                    this.E.currentEnemyAnimation = null;
                    this.ML.ChangeCurrentE_Pokemon("Poliwag", ph.e_poliwag);
                    this.E.EnemyType = Executer.PokemonType.Water;
                    this.E.EnemyType2 = Executer.PokemonType.None;
                    break;
                }
        }
        // Runs for matched and unmatched names alike.
        this.ML.EnemyMoveChecker();
    }

    /// <summary>
    /// Ends a won trainer battle. The fade image is set to black, then after 1 second the texts are
    /// hidden and it fades in and out over 2 seconds. The win is saved, the trainer state is
    /// cleared, the overworld comes back, and the trainer's lose trigger and, for gym leaders, the
    /// badge sequence follow.
    /// </summary>
    public IEnumerator TrainerDefeat()
    {
        // Black here, where the battle entries left the image white, so this fade goes to black.
        this.ui.blk.color = Color.black;
        yield return new WaitForSeconds(1f);
        this.ui.GuiderText.gameObject.SetActive(false);
        this.ML.bttleTxt.gameObject.SetActive(false);
        this.ui.blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        this.ui.blk.CrossFadeAlpha(0f, 1f, false);
        // The camera's rotation is reset before it is turned on again in ReturnFromBattle.
        this.cam.transform.localRotation = Quaternion.identity;
        // The key is the trainer object's name plus "Beat"; a trainer object named "Trainer3"
        // would be saved as "Trainer3Beat" = 1 in PlayerPrefs.
        PlayerPrefs.SetInt(this.T.transform.name + "Beat", 1);
        this.T.Defeated = true;
        this.trainerBattle = false;
        // The trainer party is cleared so the next wild battle or UpdateEnemyPanel does not see
        // it.
        this.ML.TrainerSlot1 = string.Empty;
        this.ML.TrainerSlot2 = string.Empty;
        this.ML.TrainerSlot3 = string.Empty;
        this.ML.TrainerSlot4 = string.Empty;
        this.ML.TrainerSlot5 = string.Empty;
        this.ML.TrainerSlot6 = string.Empty;
        this.ML.CurrentEnemyPokemon = string.Empty;
        // bp is active just long enough for UpdateEnemyPanel to recolor its markers. With slots 2
        // to 6 now empty those get the dim color, and marker one shows T.Slot1Dead.
        this.bp.gameObject.SetActive(true);
        this.UpdateEnemyPanel();
        this.bp.gameObject.SetActive(false);
        // ReturnFromBattle hides ML.CurrentEnemyPokemonGO, which clearing the enemy name above
        // does not change.
        this.ReturnFromBattle();
        // The lose trigger is optional per trainer and is turned on only after the overworld is
        // back.
        if (this.T.LoseTrigger != null)
        {
            this.T.LoseTrigger.SetActive(true);
        }
        if (this.T.GymLeader)
        {
            // The coroutine runs on this component and waits a further second, so the badge popup
            // appears over the overworld, not the battle.
            base.StartCoroutine(this.SpecialPerson(this.T.LeaderName));
        }
    }

    /// <summary>
    /// Leaves a battle without a result, after running or after a capture in ThrowBall. The fade
    /// timing matches TrainerDefeat, then ReturnFromBattle restores the overworld and the ad
    /// counter goes up by one.
    /// </summary>
    public IEnumerator Ran()
    {
        this.ui.blk.color = Color.black;
        yield return new WaitForSeconds(1f);
        this.ui.GuiderText.gameObject.SetActive(false);
        this.ML.bttleTxt.gameObject.SetActive(false);
        this.ui.blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        this.ui.blk.CrossFadeAlpha(0f, 1f, false);
        this.ReturnFromBattle();
        // With ad at 9 before this call it becomes 10, resets to 0 and one ad request is made;
        // calls 1 to 9 request nothing.
        this.ad++;
        if (this.ad == 10)
        {
            this.ad = 0;
            AdOptions adOptions = new AdOptions();
            adOptions.ShowPrePopup = false;
            adOptions.ShowPostPopup = false;
            // AdColony request for an interstitial in the zone held by Constants, with both the
            // pre and post popups switched off.
            Ads.RequestInterstitialAd(Constants.InterstitialZoneID, adOptions);
        }
    }

    /// <summary>
    /// Ends a lost battle by leaving the scene. After the same fade it requests an interstitial on
    /// every call, with no counter, and loads "Menu"; ReturnFromBattle is not called because the
    /// scene is replaced.
    /// </summary>
    public IEnumerator Lost()
    {
        this.ui.blk.color = Color.black;
        yield return new WaitForSeconds(1f);
        this.ui.GuiderText.gameObject.SetActive(false);
        this.ui.blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
        this.ui.blk.CrossFadeAlpha(0f, 1f, false);
        AdOptions adOptions = new AdOptions();
        adOptions.ShowPrePopup = false;
        adOptions.ShowPostPopup = false;
        Ads.RequestInterstitialAd(Constants.InterstitialZoneID, adOptions);
        Loader.Load("Menu");
    }

    /// <summary>
    /// Puts the player back in the overworld after any battle but a loss: it restores the "Player"
    /// tag, walking and encounters, hides the enemy model, the battle scenery and the holder, shows
    /// the camera, screen and joystick, and hides the battle texts and enemy panel. The joystick
    /// reset, party panel refresh and music check run last, once the overworld objects are active
    /// again.
    /// </summary>
    public void ReturnFromBattle()
    {
        base.tag = "Player";
        this.FP.enabled = true;
        // Setting canEncounter again is what lets Update start the next wild battle once
        // encounterTime is at or below zero.
        this.canEncounter = true;
        // Needs an enemy bound through ML in the battle now ending; without one this line fails
        // before the rest of the overworld is restored.
        this.ML.CurrentEnemyPokemonGO.SetActive(false);
        // Static counterpart to the Biomes.SpawnBiomeStory call at battle start.
        Biomes.Delete();
        this.M.PH.gameObject.SetActive(false);
        this.cam.SetActive(true);
        this.ui.regScreen.SetActive(true);
        this.M.LJoystick.SetActive(true);
        this.bp.guiderText.gameObject.SetActive(false);
        this.bp.battleText.gameObject.SetActive(false);
        this.bp.enemyPanel.SetActive(false);
        this.UJ.ResetJoystick();
        this.ps.Check();
        this.ps.CheckHealth();
        this.M.MusicChecker();
    }

    /// <summary>
    /// Badge reward after beating a gym leader. Brock gives Badge1, Misty Badge2 and Erika Badge4;
    /// any other leader ends at once with nothing shown or saved. The popup lasts 5 seconds, its
    /// exit animation 1 second, then the badge image and PlayerPrefs key are set, and for Brock the
    /// rate panel follows one second later.
    /// </summary>
    private IEnumerator SpecialPerson(Trainer.Leader TL)
    {
        yield return new WaitForSeconds(1f);
        string badgeText;
        Sprite badgeSprite;
        Image badgeSlot;
        string badgeKey;
        if (TL == Trainer.Leader.Brock)
        {
            badgeText = "You earned the Rock Badge!";
            badgeSprite = this.ui.RockBadge;
            badgeSlot = this.ui.Badge1;
            badgeKey = "Badge1";
        }
        else if (TL == Trainer.Leader.Misty)
        {
            badgeText = "You earned the Water Badge!";
            badgeSprite = this.ui.WaterBadge;
            badgeSlot = this.ui.Badge2;
            badgeKey = "Badge2";
        }
        else if (TL == Trainer.Leader.Erika)
        {
            badgeText = "You earned the Grass Badge!";
            badgeSprite = this.ui.GrassBadge;
            badgeSlot = this.ui.Badge4;
            badgeKey = "Badge4";
        }
        else
        {
            // Leaders without a case here show no popup and set no badge key.
            yield break;
        }
        // Popup built from the manager's prefab and parented to the canvas; its child Text gets
        // the message and its child named "Image" gets the badge sprite.
        GameObject winner = Object.Instantiate<GameObject>(this.M.BadgeWinnerPref, Vector3.zero, Quaternion.identity);
        Text winnerText = winner.GetComponentInChildren<Text>();
        Image winnerImage = winner.transform.Find("Image").GetComponent<Image>();
        winner.transform.SetParent(this.M.canvas);
        winnerText.text = badgeText;
        winnerImage.sprite = badgeSprite;
        yield return new WaitForSeconds(5f);
        // Starts the popup's exit animation from its first frame on the base layer.
        winner.GetComponent<Animator>().Play("BadgeDelete", -1, 0f);
        yield return new WaitForSeconds(1f);
        // The badge slot on the overworld screen takes the sprite only after the popup animation
        // has played for a second.
        badgeSlot.sprite = badgeSprite;
        badgeSlot.GetComponentInParent<Animator>().Play("BigScale1", -1, 0f);
        // Saved in PlayerPrefs as 1 under "Badge1", "Badge2" or "Badge4".
        PlayerPrefs.SetInt(badgeKey, 1);
        if (TL == Trainer.Leader.Brock)
        {
            yield return new WaitForSeconds(1f);
            this.ui.ratePanel.SetActive(true);
        }
    }

    /// <summary>
    /// Swaps the creature in battle for the one in a slot named "Slot1" to "Slot6". A null or
    /// unknown name, or a slot with an empty name, changes nothing; picking Slot1 while it is
    /// already in battle also changes nothing. A swap hides the old model, runs CheckPokemon for
    /// the new name, closes the party chooser, gives the enemy its attack through Switcher and
    /// clears E.died.
    /// </summary>
    public void SwitchPokemon(string slot)
    {
        string str = slot;
        if (str != null)
        {
            if (!(str == "Slot1"))
            {
                if (str == "Slot2")
                {
                    // Only the Slot2 branch logs "nope" for an empty slot; the others stay silent.
                    if (!string.IsNullOrEmpty(this.Slot2))
                    {
                        // Both branches do the same work; the first only also hides the old model
                        // when there is one.
                        if (this.currentPokemonGO != null)
                        {
                            this.currentPokemonGO.SetActive(false);
                            this.currentPokemon = this.Slot2;
                            // If the chosen creature's stored health is -100, CheckPokemon calls
                            // E.Check and shows no new model, but Switcher still starts.
                            this.CheckPokemon(this.PH);
                            this.bp.pokemonPanel.gameObject.SetActive(false);
                            base.StartCoroutine(this.Switcher());
                        }
                        else
                        {
                            this.currentPokemon = this.Slot2;
                            this.CheckPokemon(this.PH);
                            this.bp.pokemonPanel.gameObject.SetActive(false);
                            base.StartCoroutine(this.Switcher());
                        }
                        // In this branch died is cleared after the if/else; the other slots clear
                        // it inside each branch, with the same result.
                        this.E.died = false;
                    }
                    else
                    {
                        print("nope");
                    }
                }
                else if (str == "Slot3")
                {
                    if (!string.IsNullOrEmpty(this.Slot3))
                    {
                        if (this.currentPokemonGO != null)
                        {
                            this.currentPokemonGO.SetActive(false);
                            this.currentPokemon = this.Slot3;
                            this.CheckPokemon(this.PH);
                            this.bp.pokemonPanel.gameObject.SetActive(false);
                            base.StartCoroutine(this.Switcher());
                            this.E.died = false;
                        }
                        else
                        {
                            this.currentPokemon = this.Slot3;
                            this.CheckPokemon(this.PH);
                            this.bp.pokemonPanel.gameObject.SetActive(false);
                            base.StartCoroutine(this.Switcher());
                            this.E.died = false;
                        }
                    }
                }
                else if (str == "Slot4")
                {
                    if (!string.IsNullOrEmpty(this.Slot4))
                    {
                        if (this.currentPokemonGO != null)
                        {
                            this.currentPokemonGO.SetActive(false);
                            this.currentPokemon = this.Slot4;
                            this.CheckPokemon(this.PH);
                            this.bp.pokemonPanel.gameObject.SetActive(false);
                            base.StartCoroutine(this.Switcher());
                            this.E.died = false;
                        }
                        else
                        {
                            this.currentPokemon = this.Slot4;
                            this.CheckPokemon(this.PH);
                            this.bp.pokemonPanel.gameObject.SetActive(false);
                            base.StartCoroutine(this.Switcher());
                            this.E.died = false;
                        }
                    }
                }
                else if (str == "Slot5")
                {
                    if (!string.IsNullOrEmpty(this.Slot5))
                    {
                        if (this.currentPokemonGO != null)
                        {
                            this.currentPokemonGO.SetActive(false);
                            this.currentPokemon = this.Slot5;
                            this.CheckPokemon(this.PH);
                            this.bp.pokemonPanel.gameObject.SetActive(false);
                            base.StartCoroutine(this.Switcher());
                            this.E.died = false;
                        }
                        else
                        {
                            this.currentPokemon = this.Slot5;
                            this.CheckPokemon(this.PH);
                            this.bp.pokemonPanel.gameObject.SetActive(false);
                            base.StartCoroutine(this.Switcher());
                            this.E.died = false;
                        }
                    }
                }
                else if (str == "Slot6" && !string.IsNullOrEmpty(this.Slot6))
                {
                    if (this.currentPokemonGO != null)
                    {
                        this.currentPokemonGO.SetActive(false);
                        this.currentPokemon = this.Slot6;
                        this.CheckPokemon(this.PH);
                        this.bp.pokemonPanel.gameObject.SetActive(false);
                        base.StartCoroutine(this.Switcher());
                        this.E.died = false;
                    }
                    else
                    {
                        this.currentPokemon = this.Slot6;
                        this.CheckPokemon(this.PH);
                        this.bp.pokemonPanel.gameObject.SetActive(false);
                        base.StartCoroutine(this.Switcher());
                        this.E.died = false;
                    }
                }
            }
            else if (this.currentPokemon != this.Slot1)
            {
                if (this.currentPokemonGO != null)
                {
                    this.currentPokemonGO.SetActive(false);
                    this.currentPokemon = this.Slot1;
                    this.CheckPokemon(this.PH);
                    this.bp.pokemonPanel.gameObject.SetActive(false);
                    base.StartCoroutine(this.Switcher());
                    this.E.died = false;
                }
                else
                {
                    this.currentPokemon = this.Slot1;
                    this.CheckPokemon(this.PH);
                    this.bp.pokemonPanel.gameObject.SetActive(false);
                    base.StartCoroutine(this.Switcher());
                    this.E.died = false;
                }
            }
        }
    }

    /// <summary>
    /// Hides the battle panel, waits half a second, then starts EnemyAttack(1) as a coroutine on
    /// ML, the same call a missed throw makes. Because ML starts it, the attack runs on ML's
    /// lifetime, not on this component's.
    /// </summary>
    public IEnumerator Switcher()
    {
        this.bp.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        this.bp.gameObject.SetActive(false);
        this.ML.StartCoroutine(this.ML.EnemyAttack(1));
    }

    /// <summary>
    /// Binds a player model as the one in battle: stores the name and object, gives E its
    /// CurrentHealth, and points ML's stat display at the model's own health and XP bars. The
    /// health shown is read from ZPlayerPrefs under the name n, so n must match the key used for
    /// that creature's health.
    /// </summary>
    public void ChangeCurrentPokemon(string n, GameObject go)
    {
        this.currentPokemon = n;
        this.currentPokemonGO = go;
        this.E.cH = go.GetComponent<CurrentHealth>();
        Pokemon component = go.GetComponent<Pokemon>();
        this.currentPokemonClass = component;
        // The HealthBar is found among the model's active children, which is why callers activate
        // the model before calling this.
        this.ML.MyBar = this.currentPokemonGO.GetComponentInChildren<HealthBar>();
        this.ML.Stat_.bar = this.ML.MyBar.Bar;
        this.ML.Stat_.xpBar = this.ML.MyBar.XPBar;
        this.ML.Stat_.XP(component.curXP, component.maxXP);
        // Current health comes from saved data and maximum health from the model's CurrentHealth
        // component, so a model with stored health 20 and maxHealth 50 shows 20 of 50.
        this.ML.Stat_.CH_CURRENT(ZPlayerPrefs.GetFloat(this.currentPokemon + "Health"), this.currentPokemonGO.GetComponent<CurrentHealth>().maxHealth);
        // The XP text is hidden each time a creature is bound, so a text left from the last
        // creature is not shown.
        if (this.ML.MyBar.XPText.gameObject.activeInHierarchy)
        {
            this.ML.MyBar.XPText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Throws one ball of the given type at the wild enemy. The result is rolled by Chance before
    /// any animation, one ball is taken from the stored count, and the ball animation plays. A
    /// catch saves the creature and leaves through Ran; a miss brings the enemy back and lets it
    /// attack.
    /// </summary>
    public IEnumerator ThrowBall(string type)
    {
        this.bp.gameObject.SetActive(false);
        this.ML.bttleTxt.text = "Threw " + type;
        string dataKey;
        // Miss waiting time in seconds; only "Great Pixel Ball" shortens it, to 3.5.
        float missDelay = 4f;
        switch (type)
        {
            case "Pixel Ball":
                {
                    dataKey = "pixelball";
                    break;
                }
            case "Super Pixel Ball":
                {
                    dataKey = "superball";
                    break;
                }
            case "Extreme Pixel Ball":
                {
                    dataKey = "extremeball";
                    break;
                }
            case "Great Pixel Ball":
                {
                    dataKey = "greatball";
                    missDelay = 3.5f;
                    break;
                }
            default:
                {
                    // An unknown type leaves here with the battle panel already hidden and no ball
                    // used.
                    yield break;
                }
        }
        // The outcome is fixed here, so the animation that follows only shows a result already
        // chosen.
        int captured = this.Chance(type);
        int owned = DBManager.GetPlayerData(dataKey).AsInt;
        // DBManager keeps the count as JSON; owning 3 "superball" leaves 2 after one throw. The
        // count is lowered without looking at its value.
        DBManager.SetPlayerData(dataKey, new JSONData(owned - 1));
        this.PH.pixelBallAnim.gameObject.SetActive(true);
        // The animator's default look is the plain ball; other types are switched with a
        // "ChangeBall" message carrying the type name.
        if (type != "Pixel Ball")
        {
            this.PH.pixelBallAnim.SendMessage("ChangeBall", type);
        }
        // Catch timeline: the enemy model vanishes at 0.4 seconds, the message appears at 5
        // seconds, the creature is saved, and Ran starts 1.5 seconds later.
        if (captured == 1)
        {
            this.PH.pixelBallAnim.Play("Pixelball", -1, 0f);
            yield return new WaitForSeconds(0.4f);
            this.E.enemyCH.body.SetActive(false);
            yield return new WaitForSeconds(4.6f);
            this.bp.guiderText.gameObject.SetActive(true);
            this.bp.guiderText.text = "WooHoo!, you captured a Pixel Monster!";
            // Saved before Ran so the new slot is in place when ReturnFromBattle refreshes the
            // party panel.
            this.ProcessCapture();
            yield return new WaitForSeconds(1.5f);
            base.StartCoroutine(this.Ran());
        }
        else
        {
            // Miss timeline: the enemy vanishes at 0.4 seconds, comes back after missDelay (4 or
            // 3.5 seconds), and the message stays for 1 second before the enemy attack starts.
            this.PH.pixelBallAnim.Play("Pixelball2", -1, 0f);
            yield return new WaitForSeconds(0.4f);
            this.E.enemyCH.body.SetActive(false);
            yield return new WaitForSeconds(missDelay);
            this.E.enemyCH.body.SetActive(true);
            this.ML.bttleTxt.gameObject.SetActive(true);
            this.ML.bttleTxt.text = "Aargh, maybe next time";
            yield return new WaitForSeconds(1f);
            this.ML.bttleTxt.text = string.Empty;
            this.ML.StartCoroutine(this.ML.EnemyAttack(1));
        }
    }

    /// <summary>
    /// Saves a caught enemy into the party. A non-zero stored level under the enemy's name means
    /// that creature is already known, and nothing is written. Otherwise its level and current
    /// health are saved and the name goes into the first empty slot from 2 to 6. Slot1 is never
    /// used here, and with slots 2 to 6 all taken the level and health are saved but no slot holds
    /// the name.
    /// </summary>
    private void ProcessCapture()
    {
        if (ZPlayerPrefs.GetInt(this.ML.CurrentEnemyPokemon + "Level") != 0)
        {
            return;
        }
        // Level comes from ML and health from the enemy's health component at the moment of
        // capture, so a creature caught at 12 health starts the party at 12.
        ZPlayerPrefs.SetInt(this.ML.CurrentEnemyPokemon + "Level", this.ML.EnemyLevel);
        ZPlayerPrefs.SetFloat(this.ML.CurrentEnemyPokemon + "Health", this.E.enemyCH.currentHealth);
        // Example: with Slot2 filled and Slot3 empty, the capture goes to slot 3.
        if (string.IsNullOrEmpty(this.Slot2))
        {
            this.RecievePokemon(2, this.ML.CurrentEnemyPokemon);
        }
        else if (string.IsNullOrEmpty(this.Slot3))
        {
            this.RecievePokemon(3, this.ML.CurrentEnemyPokemon);
        }
        else if (string.IsNullOrEmpty(this.Slot4))
        {
            this.RecievePokemon(4, this.ML.CurrentEnemyPokemon);
        }
        else if (string.IsNullOrEmpty(this.Slot5))
        {
            this.RecievePokemon(5, this.ML.CurrentEnemyPokemon);
        }
        else if (string.IsNullOrEmpty(this.Slot6))
        {
            this.RecievePokemon(6, this.ML.CurrentEnemyPokemon);
        }
    }

    /// <summary>
    /// Colors the six enemy-party markers from T's dead flags and ML's trainer slots. A marker
    /// whose slot name is empty gets Color32(255, 116, 116, 116), a light red at about 45 percent
    /// opacity; a used slot is white while alive and red once dead. Marker one is never dimmed and
    /// reads only T.Slot1Dead.
    /// </summary>
    public void UpdateEnemyPanel()
    {
        if (!this.T.Slot1Dead)
        {
            this.bp.one.color = Color.white;
        }
        else
        {
            this.bp.one.color = Color.red;
        }
        if (string.IsNullOrEmpty(this.ML.TrainerSlot2))
        {
            this.bp.two.color = new Color32(255, 116, 116, 116);
        }
        else if (!this.T.Slot2Dead)
        {
            this.bp.two.color = Color.white;
        }
        else
        {
            this.bp.two.color = Color.red;
        }
        if (string.IsNullOrEmpty(this.ML.TrainerSlot3))
        {
            this.bp.three.color = new Color32(255, 116, 116, 116);
        }
        else if (!this.T.Slot3Dead)
        {
            this.bp.three.color = Color.white;
        }
        else
        {
            this.bp.three.color = Color.red;
        }
        if (string.IsNullOrEmpty(this.ML.TrainerSlot4))
        {
            this.bp.four.color = new Color32(255, 116, 116, 116);
        }
        else if (!this.T.Slot4Dead)
        {
            this.bp.four.color = Color.white;
        }
        else
        {
            this.bp.four.color = Color.red;
        }
        if (string.IsNullOrEmpty(this.ML.TrainerSlot5))
        {
            this.bp.five.color = new Color32(255, 116, 116, 116);
        }
        else if (!this.T.Slot5Dead)
        {
            this.bp.five.color = Color.white;
        }
        else
        {
            this.bp.five.color = Color.red;
        }
        if (string.IsNullOrEmpty(this.ML.TrainerSlot6))
        {
            this.bp.six.color = new Color32(255, 116, 116, 116);
            // The early returns only end the method after the last marker; they skip nothing.
            return;
        }
        if (!this.T.Slot6Dead)
        {
            this.bp.six.color = Color.white;
            return;
        }
        this.bp.six.color = Color.red;
    }

    /// <summary>
    /// Returns 1 for a catch and 0 for a miss. First a = 3·max − 2·current health, then the rate
    /// value for the enemy name and the ball multiplier, then the result over 3·max gives the value
    /// checked. At 255 or more the catch is certain; below that four random draws must all fall
    /// under a threshold derived from it.
    /// </summary>
    public int Chance(string b)
    {
        int num;
        // Lower enemy health gives a larger value: with max 100, full health gives 300 − 200 = 100
        // and 10 health gives 300 − 20 = 280.
        float maxHealth = 3f * this.ML.CurrentEnemyPokemonClass.maxHealth - 2f * this.E.enemyCH.currentHealth;
        // Rate or Ball returning 0 makes this 0, which leads to a threshold of 0 below and so to a
        // certain miss.
        float single = maxHealth * this.Rate() * this.Ball(b);
        // Dividing by 3·max leaves rate × ball × a fraction between 1/3 (full health) and 1 (no
        // health). Example: max 100, full health, rate 255, "Extreme Pixel Ball" (3): 100 · 255 ·
        // 3 / 300 = 255, a certain catch.
        float single1 = single / (3f * this.ML.CurrentEnemyPokemonClass.maxHealth);
        // Threshold for each draw. Tracing rate 255, plain ball, full health, max 100: value 85,
        // 16711680 / 85 = 196608, two square roots give about 21.06, and the result is about
        // 49,800. With a value of 0 the division gives infinity and the threshold becomes 0.
        float single2 = Mathf.RoundToInt(1048560f / Mathf.Sqrt(Mathf.Sqrt(1.671168E+07f / single1)));
        if (single1 >= 255f)
        {
            num = 1;
        }
        else if (Mathf.RoundToInt(Random.Range(0, 65535)) >= single2)
        {
            num = 0;
        }
        else if (Mathf.RoundToInt(Random.Range(0, 65535)) >= single2)
        {
            num = 0;
        }
        else if (Mathf.RoundToInt(Random.Range(0, 65535)) >= single2)
        {
            num = 0;
        }
        else if (Mathf.RoundToInt(Random.Range(0, 65535)) >= single2)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return num;
    }
    /// <summary>
    /// Multiplier for the ball name: 1, 1.5, 2 or 3 for the four known balls. A null or unknown
    /// name gives 0, which makes Chance return 0.
    /// </summary>
    private float Ball(string b)
    {
        float single = 0f;
        string str = b;
        if (str != null)
        {
            if (str == "Pixel Ball")
            {
                single = 1f;
            }
            else if (str == "Great Pixel Ball")
            {
                single = 1.5f;
            }
            else if (str == "Super Pixel Ball")
            {
                single = 2f;
            }
            else if (str == "Extreme Pixel Ball")
            {
                single = 3f;
            }
        }
        return single;
    }

    /// <summary>
    /// Rate value for the enemy now in battle, looked up by ML.CurrentEnemyPokemon. Values run from
    /// 3 to 255 and a higher value raises the catch chance in Chance. A null name or a name not in
    /// this table returns 0, which makes every throw miss. The table also lists names that the
    /// enemy switches in this class never activate.
    /// </summary>
    private int Rate()
    {
        int num = 0;
        string currentEnemyPokemon = this.ML.CurrentEnemyPokemon;
        string str = currentEnemyPokemon;
        if (currentEnemyPokemon != null)
        {
            switch (str)
            {
                case "Bulbasaur":
                    {
                        num = 45;
                        break;
                    }
                case "Ivysaur":
                    {
                        num = 45;
                        break;
                    }
                case "Venusaur":
                    {
                        num = 45;
                        break;
                    }
                case "Charmander":
                    {
                        num = 45;
                        break;
                    }
                case "Charmeleon":
                    {
                        num = 45;
                        break;
                    }
                case "Charizard":
                    {
                        num = 45;
                        break;
                    }
                case "Squirtle":
                    {
                        num = 45;
                        break;
                    }
                case "Wartortle":
                    {
                        num = 45;
                        break;
                    }
                case "Blastoise":
                    {
                        num = 45;
                        break;
                    }
                // The highest value, 255, on its own reaches the certain-catch level in Chance
                // with a "Extreme Pixel Ball" at full health, as traced there.
                case "Caterpie":
                    {
                        num = 255;
                        break;
                    }
                case "Metapod":
                    {
                        num = 120;
                        break;
                    }
                case "Butterfree":
                    {
                        num = 45;
                        break;
                    }
                case "Weedle":
                    {
                        num = 255;
                        break;
                    }
                case "Kakuna":
                    {
                        num = 120;
                        break;
                    }
                case "Beedrill":
                    {
                        num = 45;
                        break;
                    }
                case "Pidgey":
                    {
                        num = 255;
                        break;
                    }
                case "Pidgeotto":
                    {
                        num = 120;
                        break;
                    }
                case "Pidgeot":
                    {
                        num = 45;
                        break;
                    }
                case "Rattata":
                    {
                        num = 255;
                        break;
                    }
                case "Raticate":
                    {
                        num = 127;
                        break;
                    }
                case "Spearow":
                    {
                        num = 255;
                        break;
                    }
                case "Fearow":
                    {
                        num = 90;
                        break;
                    }
                case "Ekans":
                    {
                        num = 255;
                        break;
                    }
                case "Arbok":
                    {
                        num = 90;
                        break;
                    }
                case "Pikachu":
                    {
                        num = 190;
                        break;
                    }
                case "Raichu":
                    {
                        num = 75;
                        break;
                    }
                case "Sandshrew":
                    {
                        num = 255;
                        break;
                    }
                case "Sandslash":
                    {
                        num = 90;
                        break;
                    }
                case "Nidoran":
                    {
                        num = 235;
                        break;
                    }
                case "Nidorina":
                    {
                        num = 120;
                        break;
                    }
                case "Nidoqueen":
                    {
                        num = 45;
                        break;
                    }
                case "Nidoran_m":
                    {
                        num = 235;
                        break;
                    }
                case "Nidorino":
                    {
                        num = 120;
                        break;
                    }
                case "Nidoking":
                    {
                        num = 45;
                        break;
                    }
                case "Clefairy":
                    {
                        num = 150;
                        break;
                    }
                case "Clefable":
                    {
                        num = 25;
                        break;
                    }
                case "Vulpix":
                    {
                        num = 190;
                        break;
                    }
                case "Ninetales":
                    {
                        num = 75;
                        break;
                    }
                case "Jigglypuff":
                    {
                        num = 170;
                        break;
                    }
                case "Wigglytuff":
                    {
                        num = 50;
                        break;
                    }
                case "Zubat":
                    {
                        num = 255;
                        break;
                    }
                case "Golbat":
                    {
                        num = 90;
                        break;
                    }
                case "Oddish":
                    {
                        num = 255;
                        break;
                    }
                case "Gloom":
                    {
                        num = 120;
                        break;
                    }
                case "Vileplume":
                    {
                        num = 45;
                        break;
                    }
                case "Paras":
                    {
                        num = 190;
                        break;
                    }
                case "Parasect":
                    {
                        num = 75;
                        break;
                    }
                case "Venonat":
                    {
                        num = 190;
                        break;
                    }
                case "Venomoth":
                    {
                        num = 75;
                        break;
                    }
                case "Diglett":
                    {
                        num = 255;
                        break;
                    }
                case "Dugtrio":
                    {
                        num = 50;
                        break;
                    }
                case "Meowth":
                    {
                        num = 255;
                        break;
                    }
                case "Persian":
                    {
                        num = 90;
                        break;
                    }
                case "Psyduck":
                    {
                        num = 190;
                        break;
                    }
                case "Golduck":
                    {
                        num = 75;
                        break;
                    }
                case "Mankey":
                    {
                        num = 190;
                        break;
                    }
                case "Primeape":
                    {
                        num = 75;
                        break;
                    }
                case "Growlithe":
                    {
                        num = 190;
                        break;
                    }
                case "Arcanine":
                    {
                        num = 75;
                        break;
                    }
                case "Poliwag":
                    {
                        num = 255;
                        break;
                    }
                case "Poliwhirl":
                    {
                        num = 120;
                        break;
                    }
                case "Poliwrath":
                    {
                        num = 45;
                        break;
                    }
                case "Abra":
                    {
                        num = 200;
                        break;
                    }
                case "Kadabra":
                    {
                        num = 100;
                        break;
                    }
                case "Alakazam":
                    {
                        num = 50;
                        break;
                    }
                case "Machop":
                    {
                        num = 180;
                        break;
                    }
                case "Machoke":
                    {
                        num = 90;
                        break;
                    }
                case "Machamp":
                    {
                        num = 45;
                        break;
                    }
                case "Bellsprout":
                    {
                        num = 255;
                        break;
                    }
                case "Weepinbell":
                    {
                        num = 120;
                        break;
                    }
                case "Victreebel":
                    {
                        num = 45;
                        break;
                    }
                case "Tentacool":
                    {
                        num = 190;
                        break;
                    }
                case "Tentacruel":
                    {
                        num = 60;
                        break;
                    }
                case "Geodude":
                    {
                        num = 255;
                        break;
                    }
                case "Graveler":
                    {
                        num = 120;
                        break;
                    }
                case "Golem":
                    {
                        num = 45;
                        break;
                    }
                case "Ponyta":
                    {
                        num = 190;
                        break;
                    }
                case "Rapidash":
                    {
                        num = 60;
                        break;
                    }
                case "Slowpoke":
                    {
                        num = 190;
                        break;
                    }
                case "Slowbro":
                    {
                        num = 75;
                        break;
                    }
                case "Magnemite":
                    {
                        num = 190;
                        break;
                    }
                case "Magnetron":
                    {
                        num = 60;
                        break;
                    }
                case "Farfetch'd":
                    {
                        num = 45;
                        break;
                    }
                case "Doduo":
                    {
                        num = 190;
                        break;
                    }
                case "Dodrio":
                    {
                        num = 45;
                        break;
                    }
                case "Seel":
                    {
                        num = 190;
                        break;
                    }
                case "Dewgong":
                    {
                        num = 75;
                        break;
                    }
                case "Grimer":
                    {
                        num = 190;
                        break;
                    }
                case "Muk":
                    {
                        num = 75;
                        break;
                    }
                case "Shellder":
                    {
                        num = 190;
                        break;
                    }
                case "Cloyster":
                    {
                        num = 60;
                        break;
                    }
                case "Gastly":
                    {
                        num = 190;
                        break;
                    }
                case "Hunter":
                    {
                        num = 90;
                        break;
                    }
                case "Gengar":
                    {
                        num = 45;
                        break;
                    }
                case "Onix":
                    {
                        num = 45;
                        break;
                    }
                case "Drowzee":
                    {
                        num = 190;
                        break;
                    }
                case "Hypno":
                    {
                        num = 75;
                        break;
                    }
                case "Krabby":
                    {
                        num = 225;
                        break;
                    }
                case "Kingler":
                    {
                        num = 60;
                        break;
                    }
                case "Voltorb":
                    {
                        num = 190;
                        break;
                    }
                case "Electrode":
                    {
                        num = 60;
                        break;
                    }
                case "Exeggcute":
                    {
                        num = 90;
                        break;
                    }
                case "Exeggutor":
                    {
                        num = 45;
                        break;
                    }
                case "Cubone":
                    {
                        num = 190;
                        break;
                    }
                case "Marowak":
                    {
                        num = 75;
                        break;
                    }
                case "Hitmonlee":
                    {
                        num = 45;
                        break;
                    }
                case "Hitmonchan":
                    {
                        num = 45;
                        break;
                    }
                case "Lickitung":
                    {
                        num = 45;
                        break;
                    }
                case "Koffing":
                    {
                        num = 190;
                        break;
                    }
                case "Weezing":
                    {
                        num = 60;
                        break;
                    }
                case "Rhyhorn":
                    {
                        num = 120;
                        break;
                    }
                case "Rhydon":
                    {
                        num = 60;
                        break;
                    }
                case "Chansey":
                    {
                        num = 30;
                        break;
                    }
                case "Tangela":
                    {
                        num = 45;
                        break;
                    }
                case "Kangaskhan":
                    {
                        num = 45;
                        break;
                    }
                case "Horsea":
                    {
                        num = 225;
                        break;
                    }
                case "Seadra":
                    {
                        num = 75;
                        break;
                    }
                case "Goldeen":
                    {
                        num = 225;
                        break;
                    }
                case "Seaking":
                    {
                        num = 60;
                        break;
                    }
                case "Staryu":
                    {
                        num = 225;
                        break;
                    }
                case "Starmie":
                    {
                        num = 60;
                        break;
                    }
                case "MrMime":
                    {
                        num = 45;
                        break;
                    }
                case "Scyther":
                    {
                        num = 45;
                        break;
                    }
                case "Jynx":
                    {
                        num = 45;
                        break;
                    }
                case "Electabuzz":
                    {
                        num = 45;
                        break;
                    }
                case "Magmar":
                    {
                        num = 45;
                        break;
                    }
                case "Pinsir":
                    {
                        num = 45;
                        break;
                    }
                case "Tauros":
                    {
                        num = 45;
                        break;
                    }
                case "Magikarp":
                    {
                        num = 255;
                        break;
                    }
                case "Gyarados":
                    {
                        num = 45;
                        break;
                    }
                case "Lapras":
                    {
                        num = 45;
                        break;
                    }
                case "Ditto":
                    {
                        num = 35;
                        break;
                    }
                case "Eevee":
                    {
                        num = 45;
                        break;
                    }
                case "Vaporeon":
                    {
                        num = 45;
                        break;
                    }
                case "Joltean":
                    {
                        num = 45;
                        break;
                    }
                case "Flareon":
                    {
                        num = 45;
                        break;
                    }
                case "Porygon":
                    {
                        num = 45;
                        break;
                    }
                case "Omanyte":
                    {
                        num = 45;
                        break;
                    }
                case "Omastar":
                    {
                        num = 45;
                        break;
                    }
                case "Kabuto":
                    {
                        num = 45;
                        break;
                    }
                case "Kabutops":
                    {
                        num = 45;
                        break;
                    }
                case "Aerodactyl":
                    {
                        num = 45;
                        break;
                    }
                case "Snorlax":
                    {
                        num = 25;
                        break;
                    }
                // The lowest value, 3, needs very low health and a strong ball before a catch is
                // likely.
                case "Articuno":
                    {
                        num = 3;
                        break;
                    }
                case "Zapdos":
                    {
                        num = 3;
                        break;
                    }
                case "Moltres":
                    {
                        num = 3;
                        break;
                    }
                case "Dratini":
                    {
                        num = 45;
                        break;
                    }
                case "Dragonair":
                    {
                        num = 45;
                        break;
                    }
                case "Dragonite":
                    {
                        num = 45;
                        break;
                    }
                case "Mewtwo":
                    {
                        num = 3;
                        break;
                    }
                case "Mew":
                    {
                        num = 5;
                        break;
                    }
                case "Lugia":
                    {
                        num = 3;
                        break;
                    }
                case "HoOh":
                    {
                        num = 3;
                        break;
                    }
                case "Deoxys":
                    {
                        num = 3;
                        break;
                    }
            }
        }
        return num;
    }

    /// <summary>
    /// Sets the saved health of every party member to PokemonStats.MaxHealth for its name and saved
    /// level. Slot1 is always restored; slots 2 to 6 only when they hold a name. Only saved values
    /// change, so models already bound in battle keep their shown health.
    /// </summary>
    public void RestoreAll()
    {
        float single = PokemonStats.MaxHealth(this.Slot1, ZPlayerPrefs.GetInt(this.Slot1 + "Level"));
        ZPlayerPrefs.SetFloat(this.Slot1 + "Health", single);
        if (!string.IsNullOrEmpty(this.Slot2))
        {
            float single1 = PokemonStats.MaxHealth(this.Slot2, ZPlayerPrefs.GetInt(this.Slot2 + "Level"));
            ZPlayerPrefs.SetFloat(this.Slot2 + "Health", single1);
        }
        if (!string.IsNullOrEmpty(this.Slot3))
        {
            float single2 = PokemonStats.MaxHealth(this.Slot3, ZPlayerPrefs.GetInt(this.Slot3 + "Level"));
            ZPlayerPrefs.SetFloat(this.Slot3 + "Health", single2);
        }
        if (!string.IsNullOrEmpty(this.Slot4))
        {
            float single3 = PokemonStats.MaxHealth(this.Slot4, ZPlayerPrefs.GetInt(this.Slot4 + "Level"));
            ZPlayerPrefs.SetFloat(this.Slot4 + "Health", single3);
        }
        if (!string.IsNullOrEmpty(this.Slot5))
        {
            float single4 = PokemonStats.MaxHealth(this.Slot5, ZPlayerPrefs.GetInt(this.Slot5 + "Level"));
            ZPlayerPrefs.SetFloat(this.Slot5 + "Health", single4);
        }
        if (!string.IsNullOrEmpty(this.Slot6))
        {
            float single5 = PokemonStats.MaxHealth(this.Slot6, ZPlayerPrefs.GetInt(this.Slot6 + "Level"));
            ZPlayerPrefs.SetFloat(this.Slot6 + "Health", single5);
        }
    }

    /// <summary>
    /// Starts a wild battle on the first frame encounterTime is at or below zero while canEncounter
    /// is true. canEncounter is cleared at once, so later frames start no second battle until
    /// ReturnFromBattle sets it again. This class does not lower encounterTime.
    /// </summary>
    private void Update()
    {
        if (this.encounterTime <= 0f && this.canEncounter)
        {
            this.canEncounter = false;
            base.StartCoroutine(this.Battle(this.currentBiome));
        }
        // While the overworld screen is shown, the gold and diamond texts are refreshed from
        // DBManager every frame.
        if (this.ui.regScreen.activeInHierarchy)
        {
            this.ui.goldText.text = DBManager.GetFunds("Gold").ToString();
            this.ui.DiamondsTxt.text = DBManager.GetFunds("Diamonds").ToString();
        }
    }
    /// <summary>
    /// Enemy side for trainer battles: matches ML.CurrentEnemyPokemon against the e_ models of ph
    /// and binds through ML.ChangeCurrentETrainer_Pokemon, which also receives the trainer. Names
    /// such as "Ivysaur", "Weedle", "Slowpoke", "Staryu", "Starmie" and "Horsea" appear here and
    /// not in the wild switch. With no default case an unmatched name activates nothing and leaves
    /// E's enemy fields unchanged. It ends by checking enemy moves and showing the battle panel.
    /// </summary>
    public void CheckEnemyPokemon(PokemonHolder ph, Trainer t)
    {
        switch (this.ML.CurrentEnemyPokemon)
        {
            case "Bulbasaur":
                // The model is turned on before it is passed on, the same order as in the other
                // two switches.
                ph.e_bulbasaur.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_bulbasaur_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Bulbasaur", ph.e_bulbasaur, t);
                this.E.EnemyType = Executer.PokemonType.Grass;
                this.E.EnemyType2 = Executer.PokemonType.Poison;
                break;
            case "Ivysaur":
                ph.e_ivysaur.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_ivysaur_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Ivysaur", ph.e_ivysaur, t);
                this.E.EnemyType = Executer.PokemonType.Grass;
                this.E.EnemyType2 = Executer.PokemonType.Poison;
                break;
            case "Venusaur":
                ph.e_venusar.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_venusar_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Venusaur", ph.e_venusar, t);
                this.E.EnemyType = Executer.PokemonType.Grass;
                this.E.EnemyType2 = Executer.PokemonType.Poison;
                break;
            case "Charmander":
                ph.e_charmander.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_charmander_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Charmander", ph.e_charmander, t);
                this.E.EnemyType = Executer.PokemonType.Fire;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Charmeleon":
                ph.e_charmeleon.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_charmeleon_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Charmeleon", ph.e_charmeleon, t);
                this.E.EnemyType = Executer.PokemonType.Fire;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Charizard":
                ph.e_charizard.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_charizard_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Charizard", ph.e_charizard, t);
                this.E.EnemyType = Executer.PokemonType.Fire;
                this.E.EnemyType2 = Executer.PokemonType.Flying;
                break;
            case "Squirtle":
                ph.e_squirtle.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_squirtle_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Squirtle", ph.e_squirtle, t);
                this.E.EnemyType = Executer.PokemonType.Water;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Wartortle":
                ph.e_wartortle.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_wartortle_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Wartortle", ph.e_wartortle, t);
                this.E.EnemyType = Executer.PokemonType.Water;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Blastoise":
                ph.e_blastoise.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_blastoise_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Blastoise", ph.e_blastoise, t);
                this.E.EnemyType = Executer.PokemonType.Water;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Caterpie":
                ph.e_caterpie.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Caterpie", ph.e_caterpie, t);
                this.E.EnemyType = Executer.PokemonType.Bug;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Metapod":
                ph.e_metapod.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Metapod", ph.e_metapod, t);
                this.E.EnemyType = Executer.PokemonType.Bug;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Butterfree":
                ph.e_butterfree.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Butterfree", ph.e_butterfree, t);
                this.E.EnemyType = Executer.PokemonType.Bug;
                this.E.EnemyType2 = Executer.PokemonType.Flying;
                break;
            case "Weedle":
                ph.e_weedle.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Weedle", ph.e_weedle, t);
                this.E.EnemyType = Executer.PokemonType.Bug;
                this.E.EnemyType2 = Executer.PokemonType.Poison;
                break;
            case "Beedrill":
                ph.e_beedrill.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_beedrill_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Beedrill", ph.e_beedrill, t);
                this.E.EnemyType = Executer.PokemonType.Bug;
                this.E.EnemyType2 = Executer.PokemonType.Poison;
                break;
            case "Pidgey":
                ph.e_pidgey.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_pidgey_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Pidgey", ph.e_pidgey, t);
                this.E.EnemyType = Executer.PokemonType.Flying;
                this.E.EnemyType2 = Executer.PokemonType.Normal;
                break;
            case "Pidgeotto":
                ph.e_pidgeotto.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_pidgeotto_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Pidgeotto", ph.e_pidgeotto, t);
                this.E.EnemyType = Executer.PokemonType.Flying;
                this.E.EnemyType2 = Executer.PokemonType.Normal;
                break;
            case "Pidgeot":
                ph.e_pidgeot.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_pidgeot_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Pidgeot", ph.e_pidgeot, t);
                this.E.EnemyType = Executer.PokemonType.Flying;
                this.E.EnemyType2 = Executer.PokemonType.Normal;
                break;
            case "Rattata":
                ph.e_rattata.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Rattata", ph.e_rattata, t);
                this.E.EnemyType = Executer.PokemonType.Normal;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Raticate":
                ph.e_raticate.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Raticate", ph.e_raticate, t);
                this.E.EnemyType = Executer.PokemonType.Normal;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Spearow":
                ph.e_spearow.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Spearow", ph.e_spearow, t);
                this.E.EnemyType = Executer.PokemonType.Flying;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Fearow":
                ph.e_fearow.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Fearow", ph.e_fearow, t);
                this.E.EnemyType = Executer.PokemonType.Flying;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Ekans":
                ph.e_ekans.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Ekans", ph.e_ekans, t);
                this.E.EnemyType = Executer.PokemonType.Poison;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Arbok":
                ph.e_arbok.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Arbok", ph.e_arbok, t);
                this.E.EnemyType = Executer.PokemonType.Poison;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Pikachu":
                ph.e_pikachu.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_pikachu_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Pikachu", ph.e_pikachu, t);
                this.E.EnemyType = Executer.PokemonType.Electric;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Nidoran":
                ph.e_nidoran.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Nidoran", ph.e_nidoran, t);
                this.E.EnemyType = Executer.PokemonType.Poison;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Nidorina":
                ph.e_nidorina.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_nidorina_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Nidorina", ph.e_nidorina, t);
                this.E.EnemyType = Executer.PokemonType.Poison;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Nidoqueen":
                ph.e_nidoqueen.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_nidoqueen_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Nidoqueen", ph.e_nidoqueen, t);
                this.E.EnemyType = Executer.PokemonType.Poison;
                this.E.EnemyType2 = Executer.PokemonType.Ground;
                break;
            case "Jigglypuff":
                ph.e_jigglypuff.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Jigglypuff", ph.e_jigglypuff, t);
                this.E.EnemyType = Executer.PokemonType.Normal;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Zubat":
                ph.e_zubat.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Zubat", ph.e_zubat, t);
                this.E.EnemyType = Executer.PokemonType.Poison;
                this.E.EnemyType2 = Executer.PokemonType.Flying;
                break;
            case "Paras":
                ph.e_paras.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Paras", ph.e_paras, t);
                this.E.EnemyType = Executer.PokemonType.Bug;
                this.E.EnemyType2 = Executer.PokemonType.Grass;
                break;
            case "Abra":
                ph.e_abra.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Abra", ph.e_abra, t);
                this.E.EnemyType = Executer.PokemonType.Physic;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Machop":
                ph.e_machop.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_machop_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Machop", ph.e_machop, t);
                this.E.EnemyType = Executer.PokemonType.Fighting;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Bellsprout":
                ph.e_bellsprout.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_bellsprout_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Bellsprout", ph.e_bellsprout, t);
                this.E.EnemyType = Executer.PokemonType.Grass;
                this.E.EnemyType2 = Executer.PokemonType.Poison;
                break;
            case "Oddish":
                ph.e_oddish.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_oddish_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Oddish", ph.e_oddish, t);
                this.E.EnemyType = Executer.PokemonType.Grass;
                this.E.EnemyType2 = Executer.PokemonType.Poison;
                break;
            case "Slowpoke":
                ph.e_slowpoke.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_slowpoke_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Slowpoke", ph.e_slowpoke, t);
                this.E.EnemyType = Executer.PokemonType.Water;
                this.E.EnemyType2 = Executer.PokemonType.Physic;
                break;
            case "Grimer":
                ph.e_grimer.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Grimer", ph.e_grimer, t);
                this.E.EnemyType = Executer.PokemonType.Poison;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Gastly":
                ph.e_gastly.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Gastly", ph.e_gastly, t);
                this.E.EnemyType = Executer.PokemonType.Ghost;
                this.E.EnemyType2 = Executer.PokemonType.Poison;
                break;
            case "Onix":
                ph.e_onix.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_onix_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Onix", ph.e_onix, t);
                this.E.EnemyType = Executer.PokemonType.Rock;
                this.E.EnemyType2 = Executer.PokemonType.Ground;
                break;
            case "Voltorb":
                ph.e_voltorb.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Voltorb", ph.e_voltorb, t);
                this.E.EnemyType = Executer.PokemonType.Electric;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Exeggcute":
                ph.e_exeggcute.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Exeggcute", ph.e_exeggcute, t);
                this.E.EnemyType = Executer.PokemonType.Grass;
                this.E.EnemyType2 = Executer.PokemonType.Physic;
                break;
            case "Cubone":
                ph.e_cubone.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Cubone", ph.e_cubone, t);
                this.E.EnemyType = Executer.PokemonType.Ground;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Geodude":
                ph.e_geodude.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_geodude_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Geodude", ph.e_geodude, t);
                this.E.EnemyType = Executer.PokemonType.Rock;
                this.E.EnemyType2 = Executer.PokemonType.Ground;
                break;
            case "Graveler":
                ph.e_graveler.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_graveler_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Graveler", ph.e_graveler, t);
                this.E.EnemyType = Executer.PokemonType.Rock;
                this.E.EnemyType2 = Executer.PokemonType.Ground;
                break;
            case "Meowth":
                ph.e_meowth.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_meowth_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Meowth", ph.e_meowth, t);
                this.E.EnemyType = Executer.PokemonType.Normal;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Mankey":
                ph.e_mankey.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_mankey_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Mankey", ph.e_mankey, t);
                this.E.EnemyType = Executer.PokemonType.Fighting;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Growlithe":
                ph.e_growlithe.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Growlithe", ph.e_growlithe, t);
                this.E.EnemyType = Executer.PokemonType.Fire;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Poliwag":
                ph.e_poliwag.SetActive(true);
                this.E.currentEnemyAnimation = null;
                this.ML.ChangeCurrentETrainer_Pokemon("Poliwag", ph.e_poliwag, t);
                this.E.EnemyType = Executer.PokemonType.Water;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Staryu":
                ph.e_staryu.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_staryu_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Staryu", ph.e_staryu, t);
                this.E.EnemyType = Executer.PokemonType.Water;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
            case "Starmie":
                ph.e_starmie.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_starmie_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Starmie", ph.e_starmie, t);
                this.E.EnemyType = Executer.PokemonType.Water;
                this.E.EnemyType2 = Executer.PokemonType.Physic;
                break;
            case "Horsea":
                ph.e_horsea.SetActive(true);
                this.E.currentEnemyAnimation = ph.e_horsea_a;
                this.ML.ChangeCurrentETrainer_Pokemon("Horsea", ph.e_horsea, t);
                this.E.EnemyType = Executer.PokemonType.Water;
                this.E.EnemyType2 = Executer.PokemonType.None;
                break;
        }
        // Both lines run for every name, matched or not.
        this.ML.EnemyMoveChecker();
        this.bp.gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs once from Awake to choose where the player starts. It reads each slot's saved health
    /// and counts the party by the first empty slot among Slot2 to Slot6. If every member in the
    /// party has health -100, the saved position is replaced by the saved spot or a default. The
    /// saved position is then read back and applied. "Outside" uses unsuffixed keys; other scenes
    /// add the "Scene" number.
    /// </summary>
    private void RosterStatus()
    {
        // Health of every slot is read up front; a slot beyond the party is read but never
        // compared, because the chain stops at the first empty slot.
        float single = ZPlayerPrefs.GetFloat(this.Slot1 + "Health");
        float single1 = ZPlayerPrefs.GetFloat(this.Slot2 + "Health");
        float single2 = ZPlayerPrefs.GetFloat(this.Slot3 + "Health");
        float single3 = ZPlayerPrefs.GetFloat(this.Slot4 + "Health");
        float single4 = ZPlayerPrefs.GetFloat(this.Slot5 + "Health");
        float single5 = ZPlayerPrefs.GetFloat(this.Slot6 + "Health");
        // The two branches do the same work; they differ only in key names and in the default
        // position.
        if (Loader.SceneName() == "Outside")
        {
            this.q = PlayerPrefs.GetString("Spot");
            if (!string.IsNullOrEmpty(this.q))
            {
                // GameObject.Find looks up an active object by this name; t stays null when no
                // spot name was saved.
                this.t = GameObject.Find(this.q).transform;
            }
            // Empty Slot2 means a one-member party, so only Slot1's health decides.
            if (this.Slot2 == string.Empty)
            {
                if (single == -100f)
                {
                    if (this.t == null)
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", this.t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", this.t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", this.t.position.z);
                    }
                }
            }
            else if (this.Slot3 == string.Empty)
            {
                // This branch tests the spot name instead of t. Since t is set exactly when the
                // name is not empty, the outcome matches the t == null tests of the other
                // branches.
                if (single == -100f && single1 == -100f)
                {
                    if (string.IsNullOrEmpty(this.q))
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", this.t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", this.t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", this.t.position.z);
                    }
                }
            }
            else if (this.Slot4 == string.Empty)
            {
                // Three members: Slot1 to Slot3 must all read -100.
                if (single == -100f && single1 == -100f && single2 == -100f)
                {
                    if (this.t == null)
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", this.t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", this.t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", this.t.position.z);
                    }
                }
            }
            else if (this.Slot5 == string.Empty)
            {
                if (single == -100f && single1 == -100f && single2 == -100f && single3 == -100f)
                {
                    if (this.t == null)
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", this.t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", this.t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", this.t.position.z);
                    }
                }
            }
            else if (this.Slot6 == string.Empty)
            {
                // Five members: Slot1 to Slot5 must all read -100.
                if (single == -100f && single1 == -100f && single2 == -100f && single3 == -100f && single4 == -100f)
                {
                    if (this.t == null)
                    {
                        PlayerPrefs.SetFloat("PlayerX", 20f);
                        PlayerPrefs.SetFloat("PlayerY", 1.5f);
                        PlayerPrefs.SetFloat("PlayerZ", -30f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("PlayerX", this.t.position.x);
                        PlayerPrefs.SetFloat("PlayerY", this.t.position.y);
                        PlayerPrefs.SetFloat("PlayerZ", this.t.position.z);
                    }
                }
            }
            else if (single == -100f && single1 == -100f && single2 == -100f && single3 == -100f && single4 == -100f && single5 == -100f)
            {
                // The fallback position in "Outside" is (20, 1.5, -30).
                if (this.t == null)
                {
                    PlayerPrefs.SetFloat("PlayerX", 20f);
                    PlayerPrefs.SetFloat("PlayerY", 1.5f);
                    PlayerPrefs.SetFloat("PlayerZ", -30f);
                }
                else
                {
                    PlayerPrefs.SetFloat("PlayerX", this.t.position.x);
                    PlayerPrefs.SetFloat("PlayerY", this.t.position.y);
                    PlayerPrefs.SetFloat("PlayerZ", this.t.position.z);
                }
            }
            // Read back from PlayerPrefs whether or not it was just replaced, so a normal load
            // puts the player at the last autosaved spot.
            float single6 = PlayerPrefs.GetFloat("PlayerX");
            float single7 = PlayerPrefs.GetFloat("PlayerY");
            float single8 = PlayerPrefs.GetFloat("PlayerZ");
            base.transform.position = new Vector3(single6, single7, single8);
        }
        else
        {
            // In the other scenes, the scene number is added to every key, for example
            // "Spot2" and "PlayerX2".
            int i = PlayerPrefs.GetInt("Scene");
            this.q = PlayerPrefs.GetString(string.Concat("Spot", i));
            if (!string.IsNullOrEmpty(this.q))
            {
                this.t = GameObject.Find(this.q).transform;
            }
            if (this.Slot2 == string.Empty)
            {
                if (single == -100f)
                {
                    if (this.t == null)
                    {
                        // In other scenes the fallback is all zeros, which the check at the end
                        // turns into a per-scene start point.
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), 0f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), this.t.position.x);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), this.t.position.y);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), this.t.position.z);
                    }
                }
            }
            else if (this.Slot3 == string.Empty)
            {
                // Same spot-name test as in the "Outside" branch, with the same outcome as the t
                // == null tests.
                if (single == -100f && single1 == -100f)
                {
                    if (string.IsNullOrEmpty(this.q))
                    {
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), 0f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), this.t.position.x);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), this.t.position.y);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), this.t.position.z);
                    }
                }
            }
            else if (this.Slot4 == string.Empty)
            {
                if (single == -100f && single1 == -100f && single2 == -100f)
                {
                    if (this.t == null)
                    {
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), 0f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), this.t.position.x);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), this.t.position.y);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), this.t.position.z);
                    }
                }
            }
            else if (this.Slot5 == string.Empty)
            {
                if (single == -100f && single1 == -100f && single2 == -100f && single3 == -100f)
                {
                    if (this.t == null)
                    {
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), 0f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), this.t.position.x);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), this.t.position.y);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), this.t.position.z);
                    }
                }
            }
            else if (this.Slot6 == string.Empty)
            {
                if (single == -100f && single1 == -100f && single2 == -100f && single3 == -100f && single4 == -100f)
                {
                    if (this.t == null)
                    {
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), 0f);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), 0f);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat(string.Concat("PlayerX", i), this.t.position.x);
                        PlayerPrefs.SetFloat(string.Concat("PlayerY", i), this.t.position.y);
                        PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), this.t.position.z);
                    }
                }
            }
            else if (single == -100f && single1 == -100f && single2 == -100f && single3 == -100f && single4 == -100f && single5 == -100f)
            {
                // Full party in a numbered scene: all six slots must read -100.
                if (this.t == null)
                {
                    PlayerPrefs.SetFloat(string.Concat("PlayerX", i), 0f);
                    PlayerPrefs.SetFloat(string.Concat("PlayerY", i), 0f);
                    PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), 0f);
                }
                else
                {
                    PlayerPrefs.SetFloat(string.Concat("PlayerX", i), this.t.position.x);
                    PlayerPrefs.SetFloat(string.Concat("PlayerY", i), this.t.position.y);
                    PlayerPrefs.SetFloat(string.Concat("PlayerZ", i), this.t.position.z);
                }
            }
            float single9 = PlayerPrefs.GetFloat(string.Concat("PlayerX", i));
            float single10 = PlayerPrefs.GetFloat(string.Concat("PlayerY", i));
            float single11 = PlayerPrefs.GetFloat(string.Concat("PlayerZ", i));
            // All three coordinates at 0 are taken as "nothing saved": scene 2 starts at (310, 13,
            // 870) and any other scene at the origin. A position really saved at exactly (0, 0, 0)
            // is handled the same way.
            if (single9 == 0f && single10 == 0f && single11 == 0f)
            {
                if (i != 2)
                {
                    base.transform.position = Vector3.zero;
                }
                else
                {
                    base.transform.position = new Vector3(310f, 13f, 870f);
                }
            }
            else
            {
                base.transform.position = new Vector3(single9, single10, single11);
            }
        }
    }
}
