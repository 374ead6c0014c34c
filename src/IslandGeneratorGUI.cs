/*
 * Runs the start screen with a black fade overlay and two paths. Offline, it generates an island
 * into Map.instance, keeps that map alive and loads "Game". Online, it connects through Photon
 * once "premium" is owned, lists rooms as buttons, joins or creates rooms, and loads "Multicraft"
 * after a room is created. Leaving for the menu requests an interstitial ad first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using PathologicalGames;

using UnityEngine.Purchasing;
using SIS;

public class IslandGeneratorGUI : MonoBehaviour {
    const int PREVIEW_SIZE = 512;

    public Image blk;
    public Text MaxAmount;

    public Text LoadTxt;

    public GameObject RoomButton;

    string roomname = "Random Room";

    public GameObject Joining;

    TerrainGenerator terrain;
    IslandGenerator island;

    Texture2D texture;
    Color32[] pixels;


    public RectTransform rt;

    [HideInInspector]
    public int MaxPeople = 10;

    AudioSource a;
    GameObject MultiplayerPanel;
    public AudioClip hit;

    private void Awake()
    {
        // Lets clients in the room follow the level that the master loads with
        // PhotonNetwork.LoadLevel.
        PhotonNetwork.automaticallySyncScene = true;

        blk.gameObject.SetActive(true);
        // Fades the overlay from opaque to clear over one second; Start hides it after waiting
        // that second.
        blk.CrossFadeAlpha(0f, 1f, false);

        a = GetComponent<AudioSource>();

        // GameObject.Find only finds active objects, so the panel must start active; it stays
        // hidden until OnJoinedLobby.
        MultiplayerPanel = GameObject.Find("MultiplayerButtonPanel");

        MultiplayerPanel.SetActive(false);

    }

    IEnumerator Start() {
        terrain = GetComponent<TerrainGenerator>();
        island = GetComponent<IslandGenerator>();
        yield return new WaitForSeconds(1.0f);

        blk.gameObject.SetActive(false);

		// Owning "battle" also grants "premium".
		if (DBManager.isPurchased("battle"))
			DBManager.SetToPurchased("premium");
    }
    void OnDestroy() {
        Destroy(texture);
    }

    void OnGUI() {
       
    }

    //Online stuff

    public void OpenJoinRooms()
    {
        // Adds one button per room without removing old ones; DeleteTabs clears the list before it
        // is filled again.
        RoomInfo[] p = PhotonNetwork.GetRoomList();

        for(int i = 0; i < p.Length; i++)
        {
            // A separate copy for each loop pass, so each button's delegate joins its own room.
            RoomInfo j = p[i];

            GameObject o = Instantiate(RoomButton);

            o.transform.SetParent(rt.transform, false);

            o.GetComponent<Button>().onClick.AddListener(delegate { Join(j.name); });

            // Shows players and capacity, for example "3/10".
            o.transform.Find("AMT").GetComponent<Text>().text = j.playerCount.ToString() + "/" + j.maxPlayers.ToString();
            o.transform.Find("Room").GetComponent<Text>().text = j.name;

        }

    }

    public void DeleteTabs()
    {
        foreach(Transform t in rt.transform)
        {
            Destroy(t.gameObject);
        }
    }

    void Join(string s)
    {
        PhotonNetwork.JoinRoom(s);
        Joining.SetActive(true);
    }

    public void Connect()
    {
        PhotonNetwork.ConnectUsingSettings("1");
        // The integer Range excludes 50, so names run from Player0 to Player49, and two players
        // can get the same name.
        PhotonNetwork.player.name = "Player" + UnityEngine.Random.Range(0, 50);

    }

    void OnJoinedLobby()
    {
        MultiplayerPanel.SetActive(true);
    }

    void Update()
    {
        if (PhotonNetwork.connecting)
        {
            LoadTxt.text = PhotonNetwork.connectionStateDetailed.ToString();
        }
        else
        {
            LoadTxt.text = string.Empty;
        }
    }

    public void JR()
    {
        PhotonNetwork.JoinRandomRoom();
    }

    void OnPhotonRandomJoinFailed()
    {
        // A null name makes the server assign the room name.
        PhotonNetwork.CreateRoom(null);
    }

    void OnCreatedRoom()
    {
        PhotonNetwork.LoadLevel("Multicraft");
    }

   
    //Offline stuff


    public void LoadOffline()
    {
        StartCoroutine(GenerateIsland());
    }

    public void LoadOnline()
    {
		if (DBManager.isPurchased("premium"))
		{
			
			 PhotonNetwork.ConnectUsingSettings("Craft1");
		}
		else
            IAPManager.PurchaseProduct("premium");
		
	}

    IEnumerator GenerateIsland()
    {
        blk.gameObject.SetActive(true);
        // Sets the overlay clear at once so the one-second fade to black starts from transparent.
        blk.CrossFadeAlpha(0f, 0.01f, false);
        blk.CrossFadeAlpha(1f, 1f, false);


        yield return new WaitForSeconds(1f);

        // Generation runs while the screen is black.
        island.Generate(MapManager.instance, Map.instance);

        // Keeps the generated map's GameObject when Loader.Load changes scene.
        DontDestroyOnLoad(Map.instance.gameObject);

        Loader.Load("Game");
    }

    public void Menu()
    {
        StartCoroutine(LeaveForMenu());
    }

    IEnumerator LeaveForMenu()
    {

        blk.CrossFadeAlpha(1f, 1f, false);


        yield return new WaitForSeconds(1f);

		AdColony.AdOptions adOptions = new AdColony.AdOptions();
		adOptions.ShowPrePopup = false;
		adOptions.ShowPostPopup = false;
		AdColony.Ads.RequestInterstitialAd (Constants.InterstitialZoneID, adOptions);
		Loader.Load("Menu");
    }

   

    public static void DrawNoise(Rect rect, Texture2D texture, FastPerlinNoise2D noise, int noiseWidth, int noiseHeight) {
        // Turns the noise offset and scale into texture space for the draw, then converts back to
        // store any change made through the ref arguments. With offset 10 and scale 0.05 this
        // gives -200 and 20, and converting back restores 10 and 0.05.
        var offset = -noise.offset / noise.scale;
        var scale = 1 / noise.scale;
        using (new Group(rect)) {
            rect.position = Vector2.zero;
            var x = rect.width / noiseWidth;
            // A negative step flips the vertical axis.
            var y = -rect.height / noiseHeight;
            var guiInverse = MatrixUtils.Create(rect.x, rect.height, x, y);
            GUIExts.DrawTexture(rect, rect, texture, guiInverse, ref offset, ref scale);
        }
        noise.offset = -offset / scale;
        noise.scale = 1 / scale;
    }


   

    void UpdatePreview() {
        

        float time = Time.realtimeSinceStartup;
        Tasks.ParallelFor(UpdatePreview, PREVIEW_SIZE);
        texture.SetPixels32(pixels);
        texture.Apply();
    }

    void UpdatePreview(int y, int maxY) {
        
    }

    public void ChangeMax(int i)
    {
        // Case 1 adds one up to 20, case 2 removes one down to 0; any other value only refreshes
        // the label and plays the sound.
        switch (i)
        {
            case 1:
                if (MaxPeople < 20)
                    MaxPeople++;

                break;
            case 2:
                if (MaxPeople > 0)
                    MaxPeople--;
                break;
        }
        MaxAmount.text = MaxPeople.ToString();
        a.PlayOneShot(hit);
    }

    public void EndEdit(string s)
    {
        roomname = s;
    }

    public void Create()
    {
        // MaxPeople stays between 0 and 20, so the byte cast keeps its value.
        RoomOptions r = new RoomOptions() { MaxPlayers = (byte)MaxPeople };
        // roomname is the last text from EndEdit, or "Random Room" if none was entered.
        PhotonNetwork.CreateRoom(roomname, r, TypedLobby.Default);
    }
}
