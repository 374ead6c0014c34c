using SIS;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This script manages the UI for Scene 3, the battle scene. 
/// </summary>
public class BattlePanel_Story : MonoBehaviour
{
    // FIGHT BAG POKEMON RUN. 3 Panels to be opened. 
    // This will be the solid black background (except for listing your Pokemon), which appears when the battle starts. 
    // Commands to open other panels, with option to close it again. 
    [Header("Results")]
    public GameObject bagPanel;
    public GameObject pokemonPanel;
    public GameObject enemyPanel;

    // This is all the buttons and text on the UI scene
    [Header("General battle ")]
    [Tooltip("Button to run away from battle.")] public Button RunButton;
    [Tooltip("Swith your Pokemon in the middle of battle")] public Button SwitchButton;
    [Tooltip("Open the bag panel.")] public Button BagButton;
    [Tooltip("Guiding text.")] public Text guiderText;
    [Tooltip("Text which updates the move for each button (1).")] public Text move1Txt;
    [Tooltip("Text which updates the move for each button (2).")] public Text move2Txt;
    [Tooltip("Text which updates the move for each button (3).")] public Text move3Txt;
    [Tooltip("Text which updates the move for each button (4).")] public Text move4Txt;
    [Tooltip("General battle text (blue).")] public Text battleText;

    [Header("Generic Inventory")]
    [Tooltip("Text updating your Pokemons health. Top left.")] public Text myHealthTxt;
    [Tooltip("Text updating the Level of the enemy PokeGO.")] public Text enemyLevelTxt;
    [Tooltip("Text updating your current Pokemons level.")] public Text myLevelTxt;
    [Tooltip("Text updating the amount of potions left.")] public Text potionTxt;
    [Tooltip("Text updating the amount of super potions left.")] public Text superpotionTxt;
    [Tooltip("Text updating the amount of extremepotions left.")] public Text extremepotionTxt;
    [Tooltip("Text updating the amount of maxpotions left.")] public Text maxpotionTxt;
    [Tooltip("Text updating the amount of pixlballs left.")] public Text pixlTxt;
    [Tooltip("Text updating the amount of great balls left.")] public Text greatTxt;
    [Tooltip("Text updating the amount of super balls left.")] public Text superTxt;
    [Tooltip("Text updating the amount of extreme balls left.")] public Text ExtremeTxt;

    /// <summary>
    /// Black background image
    /// </summary>
    [Tooltip("Churnings.")]public Image blk;

    /// <summary>
    /// Image of the pokeball when caught. Displays on the enemy panel.
    /// </summary>
    [Tooltip("Images of the pokeballs to indicate which pokemon has been captured.")]public Image one, two, three, four, five, six;

    // References to scripts, meaning, accessing variables from those scripts.
    [Tooltip("The list of Moves used by both you and your enemy.")]
    [HideInInspector]
    public MoveList_Story mL;
    //Leave the rest
    [Tooltip("Moveexecuter.")]
    [HideInInspector]
    public Executer e;
    UIHolder ui;
    Player_Story pl;
    Manager M;
    Audio_Story aS;
    MoveImageUpdater MIU;

    // language setting
    int l = 0;
    private void Awake()
    {
        pl = FindObjectOfType<Player_Story>();
        ui = FindObjectOfType<UIHolder>();
        M = FindObjectOfType<Manager>();
        aS = FindObjectOfType<Audio_Story>();
        MIU = GetComponent<MoveImageUpdater>();
        e = FindObjectOfType<Executer>();
        // mL is hidden in the Inspector, so it is normally found by this scene search rather than
        // assigned by hand.
        if (mL == null)
        {
            mL = FindObjectOfType<MoveList_Story>();
        }
    }
    // Same principal as the e.CurrentPokemon. The reason why 3 scripts are being used, rather than one, is to prevent any errors with null references. 
    void Start()
    {
        // The button labels below follow the device language, not this stored value.
        l = ZPlayerPrefs.GetInt("Language");


        // The bag always starts closed, whatever state the scene was saved in.
        if (bagPanel.activeInHierarchy)
        {
            bagPanel.SetActive(false);
        }

        // If this battle panel is inside scene 4 (the story battle scene)
        if (pl != null)
        {
            // These are different battles, because the game is different. One is general, before you get all 6 Pokemon so the switch panel will only display Pokemon you caught in battle.
            if (pl.trainerBattle == true)
            {
                // Because arena battles are supposed to be a big deal, you cannot run away from a regular battle.
                RunButton.interactable = false;

                // Updates the picture for each of the 6 pokemon, based on whether you've caught it or not.
                one.gameObject.SetActive(true);
                // The six capture markers are shown before UpdateEnemyPanel runs, so the player
                // script can fill in the markers.
                two.gameObject.SetActive(true);
                three.gameObject.SetActive(true);
                four.gameObject.SetActive(true);
                five.gameObject.SetActive(true);
                six.gameObject.SetActive(true);
                pl.UpdateEnemyPanel();

            }
            else // finish generalised battle version.
            {
                // Wild battles hide all six capture markers.
                one.gameObject.SetActive(false);
                two.gameObject.SetActive(false);
                three.gameObject.SetActive(false);
                four.gameObject.SetActive(false);
                five.gameObject.SetActive(false);
                six.gameObject.SetActive(false);

            }
            
          
        }

        // English shares the default branch, so any language not listed gets English labels. Each
        // button needs a Text child.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
            default:
                BagButton.GetComponentInChildren<Text>().text = "Bag";
                RunButton.GetComponentInChildren<Text>().text = "Run";
                SwitchButton.GetComponentInChildren<Text>().text = "Switch";
                break;

            case SystemLanguage.Spanish:
                BagButton.GetComponentInChildren<Text>().text = "Bolso";
                RunButton.GetComponentInChildren<Text>().text = "correr";
                SwitchButton.GetComponentInChildren<Text>().text = "Cambiar";
                break;

            case SystemLanguage.Korean:
                BagButton.GetComponentInChildren<Text>().text = "가방";
                RunButton.GetComponentInChildren<Text>().text = "운영";
                SwitchButton.GetComponentInChildren<Text>().text = "스위치";
                break;
            case SystemLanguage.Portuguese:
                BagButton.GetComponentInChildren<Text>().text = "Bolsa";
                RunButton.GetComponentInChildren<Text>().text = "Corre";
                SwitchButton.GetComponentInChildren<Text>().text = "Interruptor";
                break;

            case SystemLanguage.Thai:
                BagButton.GetComponentInChildren<Text>().text = "ถุง";
                RunButton.GetComponentInChildren<Text>().text = "วิ่ง";
                SwitchButton.GetComponentInChildren<Text>().text = "สวิตซ์";
                break;
        }
        // Start refreshes only the ball counts here; potion counts are refreshed in OnEnable and
        // Bagx.
        CheckBallAmounts();
    }

    // Same principal as above
    private void OnEnable()
    {
        // This runs each time the panel is re-enabled, including after Run hides it, so the run
        // button and markers are reset for each battle. If both flags are set, the wild setup
        // wins.
        if (pl != null && pl.wildPokemonBattle == true)
        {
            RunButton.interactable = true;


            one.gameObject.SetActive(false);
            two.gameObject.SetActive(false);
            three.gameObject.SetActive(false);
            four.gameObject.SetActive(false);
            five.gameObject.SetActive(false);
            six.gameObject.SetActive(false);
        }
        else if (pl != null && pl.trainerBattle == true)
        {
            RunButton.interactable = false;

            one.gameObject.SetActive(true);
            two.gameObject.SetActive(true);
            three.gameObject.SetActive(true);
            four.gameObject.SetActive(true);
            five.gameObject.SetActive(true);
            six.gameObject.SetActive(true);
            pl.UpdateEnemyPanel();
        }

        // The bag always reopens closed when the panel comes back.
        if (bagPanel.activeInHierarchy)
        {
            bagPanel.SetActive(false);
        }
        CheckBallAmounts();
        CheckPotionAmounts();
        FightButtonConfiguration();
    }

    /// <summary>
    /// Update the move Text on the Fight button on execution.
    /// </summary>
    public void FightButtonConfiguration()
    {
        // Labels are written first; empty slots are overwritten with "--" below.
        move1Txt.text = mL.Move1;
        move2Txt.text = mL.Move2;
        move3Txt.text = mL.Move3;
        move4Txt.text = mL.Move4;


        // Names all return empty strings if no moves are setup. Check for the empty string, and if so, the button will be uninteractable, rendering the text "--" to remain in the button (opted not to configure the moves
        // into the update me methods just in case the player manages to do something ridiculous)
        MIU.UpdateImageTypes();
        // Plays the click sound on every call, including each OnEnable.
        M.SFX.PlayOneShot(aS.SFX1);
        // Slot 1 is never checked. Slots 2 to 4 are disabled when empty and re-enabled otherwise,
        // because the same buttons are reused from battle to battle.
        if (string.IsNullOrEmpty(mL.Move2))
        {
            move2Txt.GetComponentInParent<Button>().interactable = false;
            move2Txt.text = "--";
        }
        else
        {
            move2Txt.GetComponentInParent<Button>().interactable = true;
        }
        //===========================================================================
        if (string.IsNullOrEmpty(mL.Move3))
        {
            move3Txt.GetComponentInParent<Button>().interactable = false;
            move3Txt.text = "--";
        }
        else
        {
            move3Txt.GetComponentInParent<Button>().interactable = true;
        }
        //=============================================================================
        if (string.IsNullOrEmpty(mL.Move4))
        {
            move4Txt.GetComponentInParent<Button>().interactable = false;
            move4Txt.text = "--";
        }
        else
        {
            move4Txt.GetComponentInParent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Opens up the panel to allow you to switch pokemon in the middle of battle.
    /// </summary>
    public void SwitchPokemon()
    {

        pokemonPanel.SetActive(true);
        // The panel's own button is made interactable on each open.
        pokemonPanel.GetComponent<Button>().interactable = true;
        M.SFX.PlayOneShot(aS.SFX1);

    }

    // Executes each corresponding Move, each button. This is initiated by the individual buttons, which access this method and the move corresponding to that method.
    public void Fight(int id)
    {
        // In scene "3" the plain MoveList is looked up on each call and used instead of mL.
        if (SceneManager.GetActiveScene().name == "3")
        {
            FindObjectOfType<MoveList>().UseMove(id);

        }
        else
        {
            mL.UseMove(id);
        }
    }
    
    /// <summary>
    /// This occurs when you click the run away button. This button will be disabled during arena battles.
    /// </summary>
    public void Run()
    {
        // The text is set before this panel is deactivated.
        guiderText.gameObject.SetActive(true);
        guiderText.text = "Ran";
        this.gameObject.SetActive(false);
        // The coroutine runs on the player, because coroutines on this object stop once it is
        // inactive.
        pl.StartCoroutine(pl.Ran());

    }

    /// <summary>
    /// When you select a pokeball from the bag panel
    /// </summary>
    /// <param name="type"></param>
    public void UseBall(string type)
    {
        // Balls do nothing in trainer battles, and no ball is spent.
        if (pl.trainerBattle)
        {
            // Nothing
        }
        else
        {
            StartCoroutine(Ballx(type));
            // BagNoise also plays at the start of Ballx, so a throw plays it twice.
            M.SFX.PlayOneShot(aS.BagNoise);
        }
    }
    /// <summary>
    /// Updates the ball buttons and the amount of each ball left.
    /// </summary>
    void CheckBallAmounts()
    {
        // Counts are read fresh on each call. Zero or below disables a button, but the text still
        // shows the stored value, e.g. "-1".
        int P = DBManager.GetPlayerData("pixelball").AsInt;
        int G = DBManager.GetPlayerData("greatball").AsInt;
        int S = DBManager.GetPlayerData("superball").AsInt;
        int E = DBManager.GetPlayerData("extremeball").AsInt;
        if (P <= 0)
        {
            ui.PixelBallBttn.interactable = false;
        }
        else
        {
            ui.PixelBallBttn.interactable = true;
        }
        if (G <= 0)
        {
            ui.GreatPixelBttn.interactable = false;
        }
        else
        {
            ui.GreatPixelBttn.interactable = true;
        }
        if (S <= 0)
        {
            ui.SuperBttn.interactable = false;
        }
        else
        {
            ui.SuperBttn.interactable = true;
        }
        if (E <= 0)
        {
            ui.ExtremeBttn.interactable = false;
        }
        else
        {
            ui.ExtremeBttn.interactable = true;
        }
        pixlTxt.text = P.ToString();
        greatTxt.text = G.ToString();
        superTxt.text = S.ToString();
        ExtremeTxt.text = E.ToString();
    }
    void CheckPotionAmounts()
    {
        int P = DBManager.GetPlayerData("potion").AsInt;
        int S = DBManager.GetPlayerData("superpotion").AsInt;
        int E = DBManager.GetPlayerData("extremepotion").AsInt;
        // This local M hides the Manager field for the rest of the method.
        int M = DBManager.GetPlayerData("maxpotion").AsInt;
        if (P <= 0)
        {
            ui.PotionBttn.interactable = false;
        }
        else
        {
            ui.PotionBttn.interactable = true;
        }
        if (S <= 0)
        {
            ui.SuperPotion.interactable = false;
        }
        else
        {
            ui.SuperPotion.interactable = true;
        }
        if (E <= 0)
        {
            ui.extremPotion.interactable = false;
        }
        else
        {
            ui.extremPotion.interactable = true;
        }
        if (M <= 0)
        {
            ui.Maxpotion.interactable = false;
        }
        else
        {
            ui.Maxpotion.interactable = true;
        }
        potionTxt.text = P.ToString();
        superpotionTxt.text = S.ToString();
        extremepotionTxt.text = E.ToString();
        maxpotionTxt.text = M.ToString();

    }
    /// <summary>
    /// Thie IEnumerator starts the ThrowBall method in the main battle script. 
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    IEnumerator Ballx(string type)
    {

        // The screen fades to black for 0.5 s and back; the bag closes under cover before the
        // throw starts.
        blk.color = Color.black;
        blk.CrossFadeAlpha(1f, 0.5f, false);
        M.SFX.PlayOneShot(aS.BagNoise);
        yield return new WaitForSeconds(0.5f);
        blk.CrossFadeAlpha(0f, 0.5f, false);
        bagPanel.SetActive(false);
        // Started on the player so the throw runs independently of this panel.
        pl.StartCoroutine(pl.ThrowBall(type));
    }
    /// <summary>
    /// Opens (1) or closes (2) the bag panel.
    /// </summary>
    /// <param name="i"></param>
    public void Bag(int i)
    {
        // i = 1 opens the bag and i = 2 closes it. Any other value only hides the enemy panel and
        // plays the sound.
        StartCoroutine(Bagx(i));
        enemyPanel.SetActive(false);
        M.SFX.PlayOneShot(aS.BagNoise);
    }
    /// <summary>
    /// i selects the potion: 1 heals +10, 2 heals +20, 3 heals +50, and 4 heals to full.
    /// </summary>
    public void Inc(int i)
    {
        StartCoroutine(Potion(i));
        M.SFX.PlayOneShot(aS.BagNoise);
    }
    public IEnumerator Potion(int i)
    {
        // mx comes from the species and its stored level, and every heal is clamped to it. E.g. 45
        // health with a +10 potion and mx 50 gives 55, clamped to 50.
        float mx = PokemonStats.MaxHealth(pl.currentPokemon, ZPlayerPrefs.GetInt(pl.currentPokemon + "Level"));
        int pot = DBManager.GetPlayerData("potion").AsInt;
        int suppot = DBManager.GetPlayerData("superpotion").AsInt;
        int extpot = DBManager.GetPlayerData("extremepotion").AsInt;
        int maxpot = DBManager.GetPlayerData("maxpotion").AsInt;
        // A stored super potion count of -1 is written back as 0.
        if (suppot == -1)
        {
            DBManager.SetPlayerData("superpotion", new SimpleJSON.JSONData(suppot + 1));
        }
        blk.color = Color.black;
        blk.CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.5f);
        // Counts are decremented without a check here; the bag relies on CheckPotionAmounts
        // disabling empty buttons.
        switch (i)
        {
            case 1:
                DBManager.SetPlayerData("potion", new SimpleJSON.JSONData(pot - 1));
                blk.CrossFadeAlpha(0f, 0.5f, false);
                bagPanel.SetActive(false);
                // CurrentVal is raised unclamped, then CH_CURRENT resets it from the clamped
                // health.
                mL.Stat_.CurrentVal += 10;
                e.cH.currentHealth += 10;
                if (e.cH.currentHealth > mx)
                {
                    e.cH.currentHealth = mx;
                }
                mL.Stat_.CH_CURRENT(e.cH.currentHealth, mx);
                // Health is saved under the monster's name plus "Health" so it outlasts the
                // battle; the re-read clamps the stored value again.
                ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
                if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx)
                {
                    ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx);
                }
                break;
            case 2:
                DBManager.SetPlayerData("superpotion", new SimpleJSON.JSONData(suppot - 1));
                blk.CrossFadeAlpha(0f, 0.5f, false);
                bagPanel.SetActive(false);
                mL.Stat_.CurrentVal += 20;
                e.cH.currentHealth += 20;
                if (e.cH.currentHealth > mx)
                {
                    e.cH.currentHealth = mx;
                }
                mL.Stat_.CH_CURRENT(e.cH.currentHealth, mx);
                ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
                if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx)
                {
                    ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx);
                }
                break;
            case 3:
                DBManager.SetPlayerData("extremepotion", new SimpleJSON.JSONData(extpot - 1));
                blk.CrossFadeAlpha(0f, 0.5f, false);
                bagPanel.SetActive(false);
                mL.Stat_.CurrentVal += 50;
                e.cH.currentHealth += 50;
                if (e.cH.currentHealth > mx)
                {
                    e.cH.currentHealth = mx;
                }
                mL.Stat_.CH_CURRENT(e.cH.currentHealth, mx);
                ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
                if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx)
                {
                    ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx);
                }
                break;
            case 4:
                DBManager.SetPlayerData("maxpotion", new SimpleJSON.JSONData(maxpot - 1));
                blk.CrossFadeAlpha(0f, 0.5f, false);
                bagPanel.SetActive(false);
                // A max potion sets health straight to mx rather than adding an amount.
                e.cH.currentHealth = mx;
                mL.Stat_.CH(mx);
                ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", e.cH.currentHealth);
                if (ZPlayerPrefs.GetFloat(pl.currentPokemon + "Health") > mx)
                {
                    ZPlayerPrefs.SetFloat(pl.currentPokemon + "Health", mx);
                }
                break;
        }
        // After a short pause the enemy takes its turn, so a potion costs a turn. This also
        // happens for any i outside 1 to 4.
        yield return new WaitForSeconds(0.05f);
        mL.StartCoroutine(mL.EnemyAttack(1));
    }

    public IEnumerator Bagx(int i)
    {
        if (i == 1)
        {
            blk.color = Color.black;
            blk.CrossFadeAlpha(1f, 0.5f, false);
            yield return new WaitForSeconds(0.5f);
            blk.CrossFadeAlpha(0f, 0.5f, false);
            bagPanel.SetActive(true);
            CheckBallAmounts();
            CheckPotionAmounts();
        }
        else if(i == 2)
        {
            blk.color = Color.black;
            blk.CrossFadeAlpha(1f, 0.5f, false);
            yield return new WaitForSeconds(0.5f);
            blk.CrossFadeAlpha(0f, 0.5f, false);
            bagPanel.SetActive(false);
            CheckBallAmounts();
            CheckPotionAmounts();
            
            // Bag hid the enemy panel on every call, so closing restores it only in trainer
            // battles.
            if (pl.trainerBattle)
            {
                enemyPanel.SetActive(true);
            }
            else
            {
                enemyPanel.SetActive(false);
            }
        }
    }
}
