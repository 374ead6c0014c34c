/*
 * Drives a Photon room's background audio, screen fades and shop dialogue. Start caches the UI,
 * the sibling executer and move list, and the saved language index, which the later methods read.
 * Joining a room plays the background track saved in PlayerPrefs, and ProcessEnemy gives one enemy
 * PhotonView to both the move list and the executer. Prompt and PromptOff are coroutines that fade
 * a black overlay to swap the market screen in and out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BattleManager : Photon.MonoBehaviour {
    private BattleUI ui;
    private BattleMoveList ml;
    private BattleExecuter E;
    public AudioSource SFX,BackGroundAudio;
    public AudioBattle aS;
    public GameObject Joystick;
    public BattlePlayer p;
    public BattlePanelSync pbs;
    /// <summary>
    /// Saved language index: 1 selects English lines, 2 Spanish, and any other value leaves the
    /// guide text unchanged.
    /// </summary>
    int l;

	// Use this for initialization
	void Start () {
        ui = FindObjectOfType<BattleUI>();
        E = GetComponent<BattleExecuter>();
        ml = GetComponent<BattleMoveList>();
        l = PlayerPrefs.GetInt("Language");
	}

    /// <summary>
    /// A saved value outside 1 to 3 keeps the current clip, which is played anyway.
    /// </summary>
    void OnJoinedRoom()
    {
        switch (PlayerPrefs.GetInt("Background"))
        {
            case 1:
                BackGroundAudio.clip = aS.Background1;
                break;
            case 2:
                BackGroundAudio.clip = aS.Background2;
                break;
            case 3:
                BackGroundAudio.clip = aS.Background3;
                break;
        }
        BackGroundAudio.Play();
    }

    public void ProcessEnemy(PhotonView pv)
    {
        ml.EnemyPV = pv;
        E.EnemyPV = pv;
    }

    /// <summary>
    /// Saving first makes the next OnJoinedRoom start the same track.
    /// </summary>
    public void BackgroundChanger(int i)
    {
        PlayerPrefs.SetInt("Background", i);
        switch (i)
        {
            case 1:
                BackGroundAudio.clip = aS.Background1;
                break;
            case 2:
                BackGroundAudio.clip = aS.Background2;
                break;
            case 3:
                BackGroundAudio.clip = aS.Background3;
                break;
        }
        BackGroundAudio.Play();
    }

    /// <summary>
    /// Only stores the value; this class never reads it.
    /// </summary>
    public void BattleChanger(int i)
    {
        PlayerPrefs.SetInt("BattleSong", i);
    }

    void Spawn()
    {
        Joystick.SetActive(true);
        ui.blk.CrossFadeAlpha(0, 1, false);
    }

    public IEnumerator Prompt()
    {
        if (l == 1)
        {
            ui.GuiderText.text = "Clerk : Hello";
        }
        if (l == 2)
        {
            ui.GuiderText.text = "Vendedor : Hola";
        }
        yield return new WaitForSeconds(1);
        ui.GuiderText.gameObject.SetActive(false);
        // The 0.5 s wait outlasts this 0.4 s fade, so the overlay is fully black before the market
        // screen appears.
        ui.blk.CrossFadeAlpha(1, 0.4f, false);
        yield return new WaitForSeconds(0.5f);
        ui.marketScreen.SetActive(true);
        Joystick.SetActive(false);
        ui.blk.CrossFadeAlpha(0, 1, false);
    }

    public IEnumerator PromptOff()
    {
        // The 1 s wait matches this fade, so the market screen is hidden only once the overlay is
        // opaque.
        ui.blk.CrossFadeAlpha(1, 1f, false);
        yield return new WaitForSeconds(1);
        ui.marketScreen.SetActive(false);
        ui.blk.CrossFadeAlpha(0, 0.5f, false);
        yield return new WaitForSeconds(0.5f);
        ui.GuiderText.gameObject.SetActive(true);
        if (l == 1)
        {
            ui.GuiderText.text = "Clerk : Have a great day!";
        }
        if (l == 2)
        {
            ui.GuiderText.text = "Vendedor: Tenga un excelente dia!";
        }
        Joystick.SetActive(true);
        yield return new WaitForSeconds(3);
        ui.GuiderText.gameObject.SetActive(false);
    }

    public void Leave()
    {
        PhotonNetwork.LeaveRoom();
    }

    void OnLeftRoom()
    {
        AdColony.AdOptions options = new AdColony.AdOptions();
        options.ShowPrePopup = false;
        options.ShowPostPopup = false;
        AdColony.Ads.RequestInterstitialAd(Constants.InterstitialZoneID, options);
    }
}
