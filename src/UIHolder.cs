using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the Overworld canvas next to CanvasHolder and holds its on-screen references only.
/// </summary>
public class UIHolder : MonoBehaviour
{
    // Full-screen fade image and the normal overworld HUD.
    public Image blk;
    public GameObject regScreen;

    public Text GuiderText, goldText, DiamondsTxt;

    // Gym leader banner; TopSlide has a Text child and a "PersonIMG" Image child.
    public GameObject TopSlide, BottomSlide;
    public Sprite Brock, Misty;

    public GameObject computerScreen, marketScreen, evoPanel, ratePanel, debrisPanel;

    public Button runButton;

    public Image Badge1, Badge2, Badge3, Badge4;
    public Sprite RockBadge, WaterBadge, ElectricBadge, GrassBadge;

    public Button evolveBttn1, evolveBttn2, evolveBttn3, evolveBttn4, evolveBttn5, evolveBttn6;

    // Party panel: the lead marker and the six slot buttons.
    public GameObject Arrow1, Arrow2, Arrow3, Arrow4, Arrow5, Arrow6;
    public Button oneButton, twoButton, threeButton, fourButton, fiveButton, sixButton;

    // Battle bag.
    public Button PixelBallBttn, GreatPixelBttn, SuperBttn, ExtremeBttn, PotionBttn, SuperPotion, extremPotion, Maxpotion;

    // Creature icons (metapad = Metapod, jiggly = Jigglypuff).
    public Sprite bulbasaur, ivysaur, venusaur, charmander, charmeleon, charizard, squirtle, wartortle, blastoise, caterpie, metapad, butterfree,
        pidgey, pidgeotto, pidgeot, rattata, raticate, spearow, fearow, ekans, arbok, pikachu, nidoran, nidorina, nidoqueen, jiggly, zubat, golbat,
        oddish, mankey, abra, geodude, graveler, onix, paras, growlithe;
}
