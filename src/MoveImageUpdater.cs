/*
 * Sets four UI Image icons to sprites that match the types of the four moves held by a move list.
 * On Awake it finds a BattleMoveList when Loader.SceneName() returns "Multicraft", and a
 * MoveList_Story otherwise. Each public update method looks up its own list again if that
 * reference is still unset. Both update methods pass every move name through SpriteReturner, which
 * maps a fixed set of names onto the type sprites assigned in the inspector.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoveImageUpdater : MonoBehaviour {
    /// <summary>
    /// Icon slots one to four. Each update writes slot N from the list's MoveN.
    /// </summary>
    public Image One, Two, Three, Four;
    /// <summary>
    /// Type sprites assigned in the inspector. Default is shown for any move name that
    /// SpriteReturner does not list.
    /// </summary>
    public Sprite Fire, Water, Normal, Grass, Physic, Electric, Poison, Dark, Dragon, Ghost, Rock, Ground, Metal, Bug, Fighting, Flying, Ice, Default;
    /// <summary>
    /// UpdateImageTypes reads ml and UpdateCraftIMG reads ML. Awake fills only the one that fits
    /// the current scene.
    /// </summary>
    MoveList_Story ml;
    BattleMoveList ML;
    #region Dictonaries

    static Dictionary<string, int> acs;
    #endregion
    /// <summary>
    /// Only one list is looked up here, so if the other update method is called, it relies on its
    /// own lookup.
    /// </summary>
    void Awake()
    {if (Loader.SceneName() == "Multicraft")
            ML = FindObjectOfType<BattleMoveList>();

        else
            ml = FindObjectOfType<MoveList_Story>();
    }
    /// <summary>
    /// Story path: if Awake left ml unset, it is found now. If no MoveList_Story exists, ml stays
    /// null and reading ml.Move1 throws.
    /// </summary>
    public void UpdateImageTypes()
    {if (!ml)
            ml = FindObjectOfType<MoveList_Story>();

        One.sprite = SpriteReturner(ml.Move1);
        Two.sprite = SpriteReturner(ml.Move2);
        Three.sprite = SpriteReturner(ml.Move3);
        Four.sprite = SpriteReturner(ml.Move4);
    }
    /// <summary>
    /// Same steps as UpdateImageTypes, but it reads the BattleMoveList used in the "Multicraft"
    /// scene.
    /// </summary>
    public void UpdateCraftIMG()
    {
        if (!ML)
            ML = FindObjectOfType<BattleMoveList>();
        One.sprite = SpriteReturner(ML.Move1);
        Two.sprite = SpriteReturner(ML.Move2);
        Three.sprite = SpriteReturner(ML.Move3);
        Four.sprite = SpriteReturner(ML.Move4);
    }
    /// <summary>
    /// Maps a move name to its type sprite by exact, case-sensitive match, and several names share
    /// one sprite: "Tackle", "Slash" and "Swift" all give Normal. A null, empty or unlisted name
    /// such as "tackle" reaches the default case and gives Default. If the chosen sprite field was
    /// never assigned, null is returned and the Image's sprite is cleared.
    /// </summary>
    Sprite SpriteReturner(string move)
    {Sprite i = null;
        switch (move)
        {
            case "Tackle":
                i = Normal;
                break;
            case "Bite":
                i = Dark;
                break;
            case "Scratch":
                i = Normal;
                break;
            case "Low Kick":
                i = Fighting;
                break;
            case "Karate Chop":
                i = Fighting;
                break;
            case "Ember":
                i = Fire;
                break;
            case "Metal Claw":
                i = Metal;
                break;
            case "Wing Attack":
                i = Flying;
                break;
            case "Slash":
                i = Normal;
                break;
            case "Attack":
                i = Normal;
                break;
            case "Flamethrower":
                i = Fire;
                break;
            case "Vine Whip":
                i = Grass;
                break;
            case "Razor Leaf":
                i = Grass;
                break;
            case "Bubble":
                i = Water;
                break;
            case "Water Gun":
                i = Water;
                break;
            case "Rapid Spin":
                i = Normal;
                break;
            case "Skull Bash":
                i = Normal;
                break;
            case "Hydro Pump":
                i = Water;
                break;
            case "Poison Sting":
                i = Poison;
                break;
            case "Teleport":
                i = Normal;
                break;
            case "Solar Beam":
                i = Grass;
                break;
            case "Rock Throw":
                i = Rock;
                break;
            case "Gust":
                i = Flying;
                break;
            case "Slam":
                i = Normal;
                break;
            case "Thunderbolt":
                i = Electric;
                break;
            case "Pound":
                i = Normal;
                break;
            case "Aerial Ace":
                i = Flying;
                break;
            case "Rollout":
                i = Rock;
                break;
            case "Body Slam":
                i = Normal;
                break;
            case "Poison Fang":
                i = Poison;
                break;
            case "Lick":
                i = Ghost;
                break;
            case "Night Shade":
                i = Ghost;
                break;
            case "Headbutt":
                i = Normal;
                break;
            case "Bone Club":
                i = Ground;
                break;
            case "Take Down":
                i = Normal;
                break;
            case "Confusion":
                i = Physic;
                break;
            case "Acid":
                i = Poison;
                break;
            case "Poison Gas":
                i = Poison;
                break;
            case "Sludge":
                i = Poison;
                break;
            case "Absorb":
                i = Grass;
                break;
            case "Shock Charge":
                i = Electric;
                break;
            case "Swift":
                i = Normal;
                break;
            default:
                i = Default;
                break;
        }
        return i;
    }
}
