/*
 * Runs the overworld canvas: it shows the stored counts of the three repel kinds, starts a repel
 * by taking one from the stored count and setting the player's RepelTime, and then drives the
 * repel bar each frame until the time runs out. While enabled it listens for in-app purchases so
 * that buying the bike shows the bike button at once. It also toggles the badge and Pokemon panels
 * through their animators.
 */
using SIS;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This script exists in the canvas called Overworld, and holds a reference to Repels.
/// </summary>
public class CanvasHolder : MonoBehaviour {

    // Referencing the audio source in here (not on the gameobject - same with the clips & text)
    public AudioSource a;
    public AudioClip spray;
	public Text RepelText;
    public Text SRepelText;
    public Text QRepelText;
	public GameObject Invetory;
    public GameObject RepelStatus;
    public GameObject BikeScreen;
    public GameObject StorePanel;
    public Button bikeButton;
	public Image RepelIMG;
    public Image RepelBar;
    public Sprite RepelS;
    public Sprite SRepelS;
    public Sprite QRepelS;
    public Animator BadgePanel;
    public Animator PokemonPanel;
    Player_Story P;
    UIHolder ui;
    /// <summary>
    /// Full duration of the running repel, set by UseRepel so the bar can show the fraction left.
    /// </summary>
    float maxRepelTime;
    int l;
    /// <summary>
    /// h and g hold 0 or 1 to record whether the badge or Pokemon panel is open.
    /// </summary>
    int h;
    int g;
    /// <summary>
    /// Remembers that a repel was running, so the run-out animation fires once, on the change from
    /// positive to non-positive time.
    /// </summary>
    bool repel;

    void Awake () {
        P = FindObjectOfType<Player_Story>();
        l = PlayerPrefs.GetInt("Language");
        ui = GetComponent<UIHolder>();
    }
    private void OnEnable()
    {
        CheckInventory();
        // Paired with the removal in OnDisable, so the handler is registered only while the canvas
        // is enabled.
        IAPManager.purchaseSucceededEvent += HandleSuccessfulPurchase;
        // ui is set in Awake, which runs before OnEnable.
        ui.goldText.text = DBManager.GetFunds("Gold").ToString();
        ui.DiamondsTxt.text = DBManager.GetFunds("Diamonds").ToString();
    }
    private void OnDisable()
    {
        IAPManager.purchaseSucceededEvent -= HandleSuccessfulPurchase;
    }
    public void CheckInventory()
    {
        RepelText.text = "x " + DBManager.GetPlayerData("repel").AsInt;
        SRepelText.text = "x " + DBManager.GetPlayerData("srepel").AsInt;
        QRepelText.text = "x " + DBManager.GetPlayerData("qrepel").AsInt;
        // The bike button is shown only for a recorded purchase; otherwise it is hidden on each
        // check.
        if (DBManager.isPurchased("bike"))
        {
            bikeButton.gameObject.SetActive(true);
        }
        else
        {
            bikeButton.gameObject.SetActive(false);
        }
    }
    public void BuyBike()
    {
        IAPManager.PurchaseProduct("bike");
    }
    /// <summary>
    /// Update the repel bar, and hide the repel status when the repel runs out.
    /// </summary>
    void Update()
    {
        if (RepelStatus.gameObject.activeInHierarchy)
        {
            if(RepelBar.fillAmount != P.RepelTime)
            {
                // The fill is the fraction of time left, e.g. 30 remaining of a 60 repel gives
                // 0.5.
                RepelBar.fillAmount = P.RepelTime / maxRepelTime;
            }
            
        }
        
        if(P.RepelTime > 0)
        {
            repel = true;
        }
        // When the flag is set and the time has run out, it is cleared here, so this block runs
        // once per repel.
        if(repel && P.RepelTime <= 0)
        {
            repel = false;
            // Layer -1 with normalized time 0 restarts the RepelOut clip from its start.
            RepelStatus.GetComponent<Animator>().Play("RepelOut", -1, 0f);
            // The status is hidden a second later, giving the animation time to play.
            StartCoroutine(RepelOff());
        }
    }
    IEnumerator RepelOff()
    {
        yield return new WaitForSeconds(1f);
        RepelStatus.SetActive(false);
    }
    /// <summary>
    /// Three different repels; i = 1, i = 2, i = 3
    /// </summary>
    /// <param name="i"></param>
    public void UseRepel(int i)
    {
        // Each branch runs only when that kind is in stock and no repel is active, so repels never
        // stack; durations are 60, 20 and 240.
        if (i == 1)
        {
            if (DBManager.GetPlayerData("repel").AsInt > 0 &&  P.RepelTime <= 0)
            {
                DBManager.SetPlayerData("repel", new SimpleJSON.JSONData(DBManager.GetPlayerData("repel").AsInt - 1));
                RepelStatus.SetActive(true);
                RepelIMG.sprite = RepelS;
                Invetory.SetActive(false);
                P.RepelTime = 60;
                maxRepelTime = 60;
                FindObjectOfType<Manager>().LJoystick.SetActive(true);
                repel = true;
                a.PlayOneShot(spray);
            }
        }
        if(i == 2)
        {
            if (DBManager.GetPlayerData("srepel").AsInt > 0 && P.RepelTime <= 0)
            {
                DBManager.SetPlayerData("srepel", new SimpleJSON.JSONData(DBManager.GetPlayerData("srepel").AsInt - 1));
                RepelStatus.SetActive(true);
                RepelIMG.sprite = SRepelS;
                Invetory.SetActive(false);
                FindObjectOfType<Manager>().LJoystick.SetActive(true);
                maxRepelTime = 20;
                P.RepelTime = 20;
                repel = true;
                a.PlayOneShot(spray);
            }
        }
        if(i == 3)
        {
            if (DBManager.GetPlayerData("qrepel").AsInt > 0 && P.RepelTime <= 0)
            {
                DBManager.SetPlayerData("qrepel", new SimpleJSON.JSONData(DBManager.GetPlayerData("qrepel").AsInt - 1));
                FindObjectOfType<Manager>().LJoystick.SetActive(true);
                RepelStatus.SetActive(true);
                RepelIMG.sprite = QRepelS;
                Invetory.SetActive(false);
                maxRepelTime = 240;
                P.RepelTime = 240;
                repel = true;
                a.PlayOneShot(spray);
            }
        }
        // Refreshes the counts even when nothing was used.
        CheckInventory();
    }
    public void BadgePanelToggle()
    {
        
        // The first call opens the panel, the next closes it, and so on.
        if(h == 0)
        {
            h = 1;
            BadgePanel.Play("BadgeOpen");
        }
        else
        {
            h = 0;
            BadgePanel.Play("BadgeClose");
        }
    }
    public void PokemonPanelToggle()
    {

        if (g == 0)
        {
            g = 1;
            PokemonPanel.Play("PPOpen");
        }
        else
        {
            g = 0;
            PokemonPanel.Play("PPClose");
        }
    }
    public void HandleSuccessfulPurchase(string id)
    {
        switch (id)
        {
            // Only the "bike" id is handled; other ids are ignored.
            case "bike":
                BikeScreen.SetActive(false);
                bikeButton.gameObject.SetActive(true);
                break;
        }
    }
}
