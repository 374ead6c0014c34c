using SIS;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This is the main script controlling the battle scene (scene 3) UI panel.
/// </summary>
public class BattlePanel : MonoBehaviour
{

    // FIGHT BAG POKEMON RUN. 3 Panels to be opened.  This will be the solid black background (except for listing your Pokemon), which appears when the battle starts. 
    // Commands to open other panels, with option to close it again. 
    public GameObject fightPanel;
    public GameObject bagPanel;
    public GameObject pokemonPanel;

    // This is all the buttons and text on the UI scene
    [Tooltip("The command button, to open the fight panel.")] public Button FightButton;
    [Tooltip("Button to run away from battle.")] public Button RunButton;
    [Tooltip("Swith your Pokemon in the middle of battle")] public Button SwitchButton;
    [Tooltip("Open the bag panel.")] public Button BagButton;
    [Tooltip("Guiding text.")] public Text guiderText;
    [Tooltip("Text which updates the move for each button (1).")] public Text move1Txt;
    [Tooltip("Text which updates the move for each button (2).")] public Text move2Txt;
    [Tooltip("Text which updates the move for each button (3).")] public Text move3Txt;
    [Tooltip("Text which updates the move for each button (4).")] public Text move4Txt;
    [Tooltip("General battle text (blue).")] public Text battleText;
    [Tooltip("Text updating your Pokemons health. Top left.")] public Text myHealthTxt;


    /// <summary>
    /// Black background image
    /// </summary>
    [Tooltip("Churnings.")]public Image blk;
    // References to scripts, meaning, accessing variables from those scripts.
    [Tooltip("The list of Moves used by both you and your enemy.")] public MoveList mL;
    //Leave the rest
    public MoveExecuter e;
    public CurrentHealth cH;
    public CurrentHealth enemyCH;
    [Tooltip("Health bar panel.")] public Barscript bar;
    [Tooltip("Health bar panel.")] public Barscript enemybar;
    public bool trainerBattle;
    Player pl;
    Tutorial tl;

    private void Awake()
    {
        pl = FindObjectOfType<Player>();
        tl = FindObjectOfType<Tutorial>();
    }
    // Same principal as the e.CurrentPokemon. The reason why 3 scripts are being used, rather than one, is to prevent any errors with null references. 
    void Start()
    {
        // Trainer battles disable running, and nothing on this screen turns it back on, so the
        // button stays off for the whole battle.
        if (trainerBattle == true)
        {
            RunButton.interactable = false;
        }
        bar.gameObject.SetActive(true);
        enemybar.gameObject.SetActive(true);
        // Accessed script
        cH = pl.currentPokemonGO.GetComponent<CurrentHealth>();
        enemyCH = mL.CurrentEnemyPokemonGO.GetComponent<CurrentHealth>();


        // The stat display is seeded from each side's max health, so health is shown against the
        // right maximum from the first frame.
        mL.Stat_.CH(cH.maxHealth);
        mL.Stat_.CH_E(enemyCH.maxHealth);


    }

    private void Update()
    {
        // Rebuilt every frame so damage and healing show without an explicit refresh, e.g.
        // "35/50".
        myHealthTxt.text = mL.Stat_.currentVal + "/" + mL.Stat_.maxVal;
    }

    // Open and close the panel. Along with the status buttons. 
    public void FightOpen()
    {

        // Each call flips the panel, and the move labels below are rewritten on both open and
        // close.
        if (fightPanel.activeInHierarchy == false)
        {
            fightPanel.SetActive(true);
        }
        else
        {
            fightPanel.SetActive(false);
        }
        // Accessing the list of Moves
        move1Txt.text = mL.Move1;
        move2Txt.text = mL.Move2;
        move3Txt.text = mL.Move3;
        move4Txt.text = mL.Move4;
    }
    // Executes each corresponding Move, each button. This is initiated by the individual buttons, which access this method and the move corresponding to that method. 
    public void Fight(int id)
    {
        // The id passes straight through, so each button must send the id matching the label it
        // shows.
        mL.UseMove(id);
    }

    /// <summary>
    /// Fade in and out of the solid black image which conceals the UI when the scene is loaded. 
    /// </summary>
    /// <returns></returns>
    IEnumerator Leave()
    {
        // About one second before the fade starts, then the black image becomes fully opaque over
        // one second, then another second passes before the coroutine ends.
        yield return new WaitForSeconds(1f);
        blk.CrossFadeAlpha(1f, 1f, false);
        yield return new WaitForSeconds(1f);
    }
}
