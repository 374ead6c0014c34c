/*
 * Drives a skin shop panel. OnEnable localizes the labels, shows the diamond balance and the
 * equipped character's sprite, and locks both buttons. ChangeCharacter previews a character and
 * enables Buy or Equip depending on whether its lowercase product id is purchased. BuyPerson
 * starts an in-app purchase for that selection, and EquipPerson stores it under the Character key.
 * Purchase results arrive through IAPManager events: success equips the selection and replays the
 * diamond animation, and failure replays a scale animation on the price text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using SIS;

public class SkinPanel : MonoBehaviour
{
    /// <summary>
    /// Language index read once in Awake. Only 1 (English) and 2 (Spanish) rewrite the labels; any
    /// other value leaves their existing text.
    /// </summary>
    int l;

    public Text FreeTxt;
    public Text PriceText;

    public Text Title;
    public Text CurrentSkin;
    public Text FreeDiamonds;
    public Text Buy;
    public Text Equip;

    public Text DiamondsText;

    public Image CurIMG;
    public Sprite Red;
    public Sprite Gary;
    public Sprite Oak;
    public Sprite Brock;
    public Sprite Dude1;
    public Sprite Anna;

    public Button BuyButton;
    public Button EquipButton;

    

    public GameObject DiamondAnim;

    /// <summary>
    /// The equipped character as stored under the Character key. It is compared with the selection
    /// so the current character cannot be equipped again.
    /// </summary>
    string currentCharacter;

    /// <summary>
    /// The character last passed to ChangeCharacter. BuyPerson and EquipPerson both act on this
    /// value.
    /// </summary>
    string CharacterToBuy;

    void Awake()
    {
        l = PlayerPrefs.GetInt("Language");
    }
    void Start()
    {
        // These events are reached through the IAPManager type, so results come in whether or not
        // this panel is enabled. A success equips whatever CharacterToBuy holds at that moment.
        IAPManager.purchaseSucceededEvent += HandleSuccessfulPurchase;
        IAPManager.purchaseFailedEvent += HandleFailedPurchase;
    }

    void OnEnable()
    {
        currentCharacter = ZPlayerPrefs.GetString("Character");
        DiamondsText.text = SIS.DBManager.GetFunds("Diamonds").ToString();
        FreeTxt.gameObject.SetActive(true);
        PriceText.gameObject.SetActive(false);

        DiamondAnim.SetActive(false);

        
        switch (l)
        {
            case 1:
                FreeTxt.text = "Free";
                Title.text = "Skins";
                CurrentSkin.text = "Current Skin";
                FreeDiamonds.text = "Free Diamonds";
                Buy.text = "Buy";
                Equip.text = "Equip";
                break;
            case 2:
                FreeTxt.text = "Gratis";
                Title.text = "Pieles";
                CurrentSkin.text = "Piel actual";
                FreeDiamonds.text = "Diamantes gratis";
                Buy.text = "Compro";
                Equip.text = "Equipo";
                break;
        }

        // A name matching none of these cases, including an empty one, leaves CurIMG's sprite
        // unchanged.
        switch (currentCharacter)
        {
            case "Red":
                CurIMG.sprite = Red;
                break;
            case "Gary":
                CurIMG.sprite = Gary;
                break;
            case "Oak":
                CurIMG.sprite = Oak;
                break;
            case "Brock":
                CurIMG.sprite = Brock;
                break;
            case "Anna":
                CurIMG.sprite = Anna;
                break;
            case "Dude1":
                CurIMG.sprite = Dude1;
                break;
        }

        // Both buttons stay locked until ChangeCharacter makes a selection.
        EquipButton.interactable = false;
        BuyButton.interactable = false;
    }

    //Buy Change Character
    public void ChangeCharacter(string c)
    {
        CharacterToBuy = c;

        // Red is free and always equippable. Each of the other five checks its lowercase product
        // id and enables exactly one of Buy or Equip. For example, an unbought Oak shows the Oak
        // sprite, turns Buy on and Equip off, and shows the price.
        switch (CharacterToBuy)
        {
            case "Red":
                CurIMG.sprite = Red;
                BuyButton.interactable = false;
                FreeTxt.gameObject.SetActive(true);
                EquipButton.interactable = true;
                PriceText.gameObject.SetActive(false);
                break;
            case "Gary":
                CurIMG.sprite = Gary;
                FreeTxt.gameObject.SetActive(false);
                if (DBManager.isPurchased("gary"))
                {
                    BuyButton.interactable = false;
                    EquipButton.interactable = true;
                    PriceText.gameObject.SetActive(false);
                }
                else
                {
                    BuyButton.interactable = true;
                    EquipButton.interactable = false;
                    PriceText.gameObject.SetActive(true);
                }
                break;

            case "Oak":
                CurIMG.sprite = Oak;
                FreeTxt.gameObject.SetActive(false);
                if (DBManager.isPurchased("oak"))
                {
                    BuyButton.interactable = false;
                    EquipButton.interactable = true;
                    PriceText.gameObject.SetActive(false);
                }
                else
                {
                    BuyButton.interactable = true;
                    EquipButton.interactable = false;
                    PriceText.gameObject.SetActive(true);
                }
                break;

            case "Brock":
                CurIMG.sprite = Brock;
                FreeTxt.gameObject.SetActive(false);
                if (DBManager.isPurchased("brock"))
                {
                    BuyButton.interactable = false;
                    EquipButton.interactable = true;
                    PriceText.gameObject.SetActive(false);
                }
                else
                {
                    BuyButton.interactable = true;
                    EquipButton.interactable = false;
                    PriceText.gameObject.SetActive(true);
                }
                break;

            case "Anna":
                CurIMG.sprite = Anna;
                FreeTxt.gameObject.SetActive(false);
                if (DBManager.isPurchased("anna"))
                {
                    BuyButton.interactable = false;
                    EquipButton.interactable = true;
                    PriceText.gameObject.SetActive(false);
                }
                else
                {
                    BuyButton.interactable = true;
                    EquipButton.interactable = false;
                    PriceText.gameObject.SetActive(true);
                }
                break;

            case "Dude1":
                CurIMG.sprite = Dude1;
                FreeTxt.gameObject.SetActive(false);
                if (DBManager.isPurchased("dude1"))
                {
                    BuyButton.interactable = false;
                    EquipButton.interactable = true;
                    PriceText.gameObject.SetActive(false);
                }
                else
                {
                    BuyButton.interactable = true;
                    EquipButton.interactable = false;
                    PriceText.gameObject.SetActive(true);
                }
                break;
        }

        // This runs after the switch so it overrides any Equip enabled above. Selecting a bought
        // Gary who is already current leaves Equip off.
        if (c == currentCharacter)
        {
            EquipButton.interactable = false;
        }


        #region Dude2

        // Dude2 only toggles the buttons: the sprite, FreeTxt and, when unpurchased, the price
        // text keep whatever the previous selection set.
        if (c == "Dude2")
        {
        if (DBManager.isPurchased("dude2"))
        {
            BuyButton.interactable = false;
            EquipButton.interactable = true;
            PriceText.gameObject.SetActive(false);
        }
        else
        {
            BuyButton.interactable = true;
            EquipButton.interactable = false;
        }
        }

        #endregion
    }


    //Buy Person
    public void BuyPerson()
    {
        // Red has no case, and owned characters are skipped, so a repeated press does not start a
        // second purchase.
        switch (CharacterToBuy)
        {
            case "Gary":
                if (!DBManager.isPurchased("gary"))
                {
                    IAPManager.PurchaseProduct("gary");
                }
                break;

            case "Oak":
                if (!DBManager.isPurchased("oak"))
                {
                    IAPManager.PurchaseProduct("oak");
                }

                break;

            case "Brock":
                if (!DBManager.isPurchased("brock"))
                {
                    IAPManager.PurchaseProduct("brock");
                }

                break;

            case "Dude1":
                if (!DBManager.isPurchased("dude1"))
                {
                    IAPManager.PurchaseProduct("dude1");
                }

                break;

            case "Anna":
                if (!DBManager.isPurchased("anna"))
                {
                    IAPManager.PurchaseProduct("anna");
                }

                break;
        }
    }

    //Equip Person
    public void EquipPerson()
    {
        // Saves the selection and reads it back so currentCharacter matches what was stored; both
        // buttons then lock until the next selection.
        ZPlayerPrefs.SetString("Character", CharacterToBuy);
        currentCharacter = ZPlayerPrefs.GetString("Character");

        switch (currentCharacter)
        {
            case "Red":
                CurIMG.sprite = Red;
                BuyButton.interactable = false;
                break;
            case "Gary":
                CurIMG.sprite = Gary;
                break;
            case "Oak":
                CurIMG.sprite = Oak;
                break;
            case "Brock":
                CurIMG.sprite = Brock;
                break;
            case "Anna":
                CurIMG.sprite = Anna;
                break;
            case "Dude1":
                CurIMG.sprite = Dude1;
                break;
        }

        EquipButton.interactable = false;
        BuyButton.interactable = false;
    }

    /// <summary>
    /// The product id is not used; the character selected when the callback fires is the one
    /// equipped.
    /// </summary>
    public void HandleSuccessfulPurchase(string id)
    {
        EquipPerson();

        // Deactivating before activating makes the diamond animation play again even if it is
        // still active from an earlier purchase.
        DiamondAnim.SetActive(false);
        DiamondAnim.SetActive(true);
    }

    void HandleFailedPurchase(string error)
    {
        // Restarts Scale2 from its start; layer -1 plays the first layer that has a state with
        // that name.
        PriceText.GetComponent<Animator>().Play("Scale2", -1, 0f);
    }



}
