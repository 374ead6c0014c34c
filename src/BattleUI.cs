using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The online battle scene's interface: the world screen, the challenge request panel, the sliders
/// shown while a battle starts, the battle screen, the party list and the bag buttons, plus the
/// trainer and creature sprites. The battle scripts find it with FindObjectOfType.
/// </summary>
public class BattleUI : MonoBehaviour {

    public GameObject RegularScreen, BattleScreen, RequestPanel, EnemySlider, TopSlider, BottomSlider, marketScreen;
    public GameObject Arrow1, Arrow2, Arrow3, Arrow4, Arrow5, Arrow6;
    public Button SendRequestBttn, AcceptButton, DenyButon;
    public Button PotionBttn, SuperPotion, extremPotion, Maxpotion;
    public Button oneButton, twoButton, threeButton, fourButton, fiveButton, sixButton;
    public Image blk, TopSliderIMG, BottomSliderIMG, EnemyIMG, EnemyIMG2;
    public Text WaitingTxt, RequesterName, EnemyName2, EnemyWins, EnemyLoss, RatioTxt, TopSliderName, EnemyStatusText, GuiderText;
    /// <summary>
    /// Funds shown on the world screen (UpdateCurrency) and the banner shown after a battle
    /// (DoEndAnim).
    /// </summary>
    public Text GoldTxt, DiamondTxt, EndTxt;
    public Sprite Red, Gary, Oak, Anna, Dude1, Brock;
    public Sprite bulbasaur, ivysaur, venusaur, charmander, charmeleon, charizard, squirtle, wartortle, blastoise, caterpie, metapad, pidgey, pidgeotto, pidgeot, rattata, raticate, spearow, fearow, ekans, arbok, pikachu, nidoran, nidorina, nidoqueen, jiggly, zubat, geodude, graveler, abra, paras, onix, mankey, growlithe;
    public BattlePanel_ bp;
    [HideInInspector]
    public BattlePlayer p;

    public void UpdateCurrency()
    {
        GoldTxt.text = SIS.DBManager.GetFunds("Gold").ToString();
        DiamondTxt.text = SIS.DBManager.GetFunds("Diamonds").ToString();
    }

    /// <summary>
    /// End-of-battle banner. BattlePlayer.ReturnFromBattle passes 1 after a win and 2 after a
    /// loss; the banner stays up for three seconds.
    /// </summary>
    public IEnumerator DoEndAnim(int i)
    {
        EndTxt.gameObject.SetActive(true);
        if (i == 1)
        {
            EndTxt.text = "You Won!";
            EndTxt.color = Color.green;
        }
        else if (i == 2)
        {
            EndTxt.text = "You Lost!";
            EndTxt.color = Color.red;
        }
        yield return new WaitForSeconds(3);
        EndTxt.gameObject.SetActive(false);
    }
}
