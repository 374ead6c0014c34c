/*
 * Drives the main lobby flow. Start connects with a version chosen by scene and loads the saved
 * character choice; the lobby callback joins a random room or creates one, and joining reveals the
 * menu. Play then spawns the chosen prefab at a random spot and enables its local control scripts.
 * PaySelection either selects an owned character or opens a buy prompt whose two pay methods start
 * a purchase. Leave ends in OnLeftRoom, which requests an interstitial ad and loads the Menu
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomManager : Photon.MonoBehaviour {

    private UI ui;

    /// <summary>
    /// Must hold at least one spot, because Play and the key handlers index it with Random.Range(0,
    /// Length).
    /// </summary>
    public Transform[] spawnSpots;

    public GameObject standbyCam;

    public string CurrentPKM;
    /// <summary>
    /// Lowercase name set by PaySelection when a buy prompt opens, and read by both pay methods.
    /// </summary>
    string BuyableCharacter;

	void Start () {

      

        // Skips connecting when a connection already exists, and a scene name other than World1 or
        // World2 does not connect here at all. The version string keeps the two worlds' players in
        // separate matchmaking.
        if (!PhotonNetwork.connected)
        {
           

            switch (Loader.SceneName())
            {
                case "World1":
                    PhotonNetwork.ConnectUsingSettings("0.1");
                    break;
                case "World2":
                    PhotonNetwork.ConnectUsingSettings("0.2");
                    break;
            }
            
        }
        else
        {
            print("already conne");
        }

        ui = FindObjectOfType<UI>();

        CurrentPKM = PlayerPrefs.GetString("Current");
        // With no saved choice yet, a default is used and saved so that later loads find it.
        if (string.IsNullOrEmpty(CurrentPKM))
        {
            CurrentPKM = "Bulbasaur";
            PlayerPrefs.SetString("Current", CurrentPKM);
        }

        // Shown until OnJoinedRoom; while it is visible, Update copies the detailed connection
        // state into it.
        ui.loadtxt.gameObject.SetActive(true);
	}

    [PunRPC]
    public void ChatSend(string msg, string nm)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("ChatText"), Vector3.zero, Quaternion.identity);
        go.transform.SetParent(ui.Chat);

        go.GetComponent<Text>().text = nm + ":" + msg;
    }

    void OnJoinedLobby()
    {
        PhotonNetwork.JoinRandomRoom();
    }

    void OnJoinedRoom()
    {
        ui.MenuScreen.SetActive(true);

        ui.UpdateIMG(CurrentPKM);

        ui.RegScreen.SetActive(false);
        ui.loadtxt.gameObject.SetActive(false);

        Destroy(GameObject.Find("HoldOn"));

    }

    void OnPhotonRandomJoinFailed()
    {
        RoomOptions b = new RoomOptions();
        b.MaxPlayers = 13;
        b.IsOpen = true;
        b.IsVisible = true;

        // Rooms created here are open and visible and hold up to 13 players, so later
        // JoinRandomRoom calls can fill them.
        PhotonNetwork.CreateRoom(null, b, TypedLobby.Default);
    }

    public void Play()
    {
        //Deactivate camera
        standbyCam.SetActive(false);
        //Deactive MenuScreen
        ui.MenuScreen.SetActive(false);
        ui.JoystickCanv.SetActive(true);
        ui.RegScreen.SetActive(true);

        //Instantiate Pokemon
        int randomSpawn = Random.Range(0, spawnSpots.Length);
        // CurrentPKM must name a prefab that Photon can load for instantiation.
        GameObject pokemon = PhotonNetwork.Instantiate(CurrentPKM, spawnSpots[randomSpawn].position, Quaternion.identity, 0);
        // Enabling NetworkPlayer here runs its owner setup in OnEnable. The name is then set so
        // that NetworkPlayer's name-based sound lookup matches.
        pokemon.GetComponent<NetworkPlayer>().enabled = true;
        pokemon.GetComponent<Controller>().enabled = true;
        pokemon.transform.name = CurrentPKM;

    }

    void Update()
    {
        if (ui.loadtxt.gameObject.activeInHierarchy)
        {
            ui.loadtxt.text = PhotonNetwork.connectionStateDetailed.ToString();
        }

        // Space and Q spawn fixed prefab names the same way Play does, but they leave the
        // instance's name as instantiated.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            //Deactivate camera
            standbyCam.SetActive(false);
            //Deactive MenuScreen
            ui.MenuScreen.SetActive(false);
            ui.JoystickCanv.SetActive(true);
            ui.RegScreen.SetActive(true);

            //Instantiate Pokemon
            int randomSpawn = Random.Range(0, spawnSpots.Length);
            GameObject pokemon = PhotonNetwork.Instantiate("Freddy", spawnSpots[randomSpawn].position, Quaternion.identity, 0);
            pokemon.GetComponent<NetworkPlayer>().enabled = true;
            pokemon.GetComponent<Controller>().enabled = true;

        }

        if (Input.GetKeyDown(KeyCode.Q))
        {
            //Deactivate camera
            standbyCam.SetActive(false);
            //Deactive MenuScreen
            ui.MenuScreen.SetActive(false);
            ui.JoystickCanv.SetActive(true);
            ui.RegScreen.SetActive(true);

            //Instantiate Pokemon
            int randomSpawn = Random.Range(0, spawnSpots.Length);
            GameObject pokemon = PhotonNetwork.Instantiate("Foxy", spawnSpots[randomSpawn].position, Quaternion.identity, 0);
            pokemon.GetComponent<NetworkPlayer>().enabled = true;
            pokemon.GetComponent<Controller>().enabled = true;
        }

       
    }

    /// <summary>
    /// Stores the choice under the same key that Start reads, so it survives restarts.
    /// </summary>
    public void ChangePKM(string pkm)
    {
        CurrentPKM = pkm;
        PlayerPrefs.SetString("Current", CurrentPKM);
        ui.T();
    }

    public void PayWithMoney()
    {
        // Maps the lowercase name to the string passed to PurchaseProduct. A value with no case,
        // including null before any prompt, starts no purchase but still hides the prompt.
        switch (BuyableCharacter)
        {
            case "zapdos":
                SIS.IAPManager.PurchaseProduct("z");
                break;
            case "moltres":
                SIS.IAPManager.PurchaseProduct("m");
                break;
            case "articuno":
                SIS.IAPManager.PurchaseProduct("a");
                break;
            case "mew":
                SIS.IAPManager.PurchaseProduct("mm");
                break;
        }
        ui.BuyPrompt.SetActive(false);

    }

    public void PayWithDiamonds()
    {
        // Here the lowercase name itself is passed to PurchaseProduct.
        SIS.IAPManager.PurchaseProduct(BuyableCharacter);
        ui.BuyPrompt.SetActive(false);


    }

    public void PaySelection(string pkm)
    {
        // Only these four names are checked; any other name does nothing here.
        switch (pkm)
        {
            case "Zapdos":
                // Counts as owned if either the short string or the lowercase name is recorded as
                // purchased.
                if (SIS.DBManager.isPurchased("z") || SIS.DBManager.isPurchased("zapdos"))
                {
                    ChangePKM(pkm);
                }
                else
                {
                    ui.BuyPrompt.SetActive(true);
                    ui.BuyPromptIMG.sprite = ui.zapdos;
                    BuyableCharacter = "zapdos";
                    // The diamonds button is usable only with at least 230 Diamonds: 229 disables
                    // it and 230 enables it.
                    if (SIS.DBManager.GetFunds("Diamonds") < 230)
                    {
                        ui.BuyPromptDiamonds.interactable = false;
                    }
                    else
                    {
                        ui.BuyPromptDiamonds.interactable = true;
                    }
                }
                break;
            case "Articuno":
                if (SIS.DBManager.isPurchased("a") || SIS.DBManager.isPurchased("articuno"))
                {
                    ChangePKM(pkm);
                }
                else
                {
                    ui.BuyPrompt.SetActive(true);
                    ui.BuyPromptIMG.sprite = ui.articuno;
                    BuyableCharacter = "articuno";
                    if (SIS.DBManager.GetFunds("Diamonds") < 230)
                    {
                        ui.BuyPromptDiamonds.interactable = false;
                    }
                    else
                    {
                        ui.BuyPromptDiamonds.interactable = true;
                    }

                }
                break;
            case "Moltres":
                if (SIS.DBManager.isPurchased("m") || SIS.DBManager.isPurchased("moltres"))
                {
                    ChangePKM(pkm);
                }
                else
                {
                    ui.BuyPrompt.SetActive(true);
                    ui.BuyPromptIMG.sprite = ui.moltres;
                    BuyableCharacter = "moltres";
                    if (SIS.DBManager.GetFunds("Diamonds") < 230)
                    {
                        ui.BuyPromptDiamonds.interactable = false;
                    }
                    else
                    {
                        ui.BuyPromptDiamonds.interactable = true;
                    }

                }
                break;
            case "Mew":
                if (SIS.DBManager.isPurchased("mm") || SIS.DBManager.isPurchased("mew"))
                {
                    ChangePKM(pkm);
                }
                else
                {
                    ui.BuyPrompt.SetActive(true);
                    ui.BuyPromptIMG.sprite = ui.mew;
                    BuyableCharacter = "mew";
                    if (SIS.DBManager.GetFunds("Diamonds") < 230)
                    {
                        ui.BuyPromptDiamonds.interactable = false;
                    }
                    else
                    {
                        ui.BuyPromptDiamonds.interactable = true;
                    }


                }
                break;
        }
    }

    public void Leave()
    {
        // OnLeftRoom runs once Photon reports that the room has been left.
        PhotonNetwork.LeaveRoom();
    }

    void OnLeftRoom()
    {

        AdColony.AdOptions ad = new AdColony.AdOptions();
        ad.ShowPrePopup = false;
        ad.ShowPostPopup = false;
        AdColony.Ads.RequestInterstitialAd(Constants.InterstitialZoneID, ad);
        Loader.Load("Menu");
    }
}
