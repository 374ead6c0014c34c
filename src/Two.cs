/*
 * Runs a localized cutscene in which the professor hands over a log and pixelballs. Start caches
 * scene objects by name or tag, hides the cutscene bars, panel, tap hint, pxm and end trigger,
 * fades in from black, and activates the model of the starter saved under PlayerPrefs Slot1. The
 * stages are started from outside this class. SignIn clears the blocker and plays the panel
 * animation, and One plays the dialogue and waits for the player to open and close the panel.
 * Finish marks SecondEpisode, fades to black, requests an ad and loads Menu; Space toggles
 * PokemonStats fast-forward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Two : MonoBehaviour {

	public Text DirectionText;
	public Text cc;
	public Image top;
	public Image bttm;
	public Image toggle;
	public Image blk;
	public Image pkmIMG;
	public Sprite up;
	public Sprite down;
	public Sprite squir;
	public Sprite bulb;
	public GameObject charmander;
	public GameObject squirtle;
	public GameObject bulbasaur;
	Animation animPanel;
	AudioSource apSource;
	Transform player;
	FirstPersonController fpc;
	GameObject joystick;
	GameObject cscreen;
	GameObject panel;
	GameObject tap;
	GameObject pxm;
	GameObject endTrigger;
	/// <summary>
	/// 0 while the panel is down and 1 while it is up; TogglePanel flips it and One waits on it.
	/// </summary>
	int toggleIndex;

	// Use this for initialization
	void Start () {
		animPanel = GameObject.Find ("AnimPanel").GetComponent<Animation> ();
		apSource = animPanel.GetComponent<AudioSource> ();
		player = GameObject.FindWithTag ("Player").transform;
		cscreen = GameObject.Find ("myscreen");
		panel = GameObject.Find ("PKMPanel");
		tap = GameObject.Find ("tap");
		pxm = GameObject.Find ("pxm");
		endTrigger = GameObject.Find ("EndTrigger");
		fpc = player.GetComponent<FirstPersonController> ();
		joystick = GameObject.Find ("Joystick");


		// A zero duration hides the bars at once; One fades them back in around each block of
		// dialogue.
		top.CrossFadeAlpha (0, 0, false);
		bttm.CrossFadeAlpha (0, 0, false);
		// GameObject.Find only returns active objects, so the lookups above must run before these
		// objects are deactivated.
		cscreen.SetActive (false);
		panel.SetActive (false);
		tap.SetActive (false);
		pxm.SetActive (false);
		endTrigger.SetActive (false);
		blk.gameObject.SetActive (true);
		blk.CrossFadeAlpha (0, 1, false);

		// Charmander keeps the sprite already assigned to pkmIMG; an empty or unknown Slot1
		// activates no model.
		switch (PlayerPrefs.GetString ("Slot1")) 
		{
		case "Charmander":
			charmander.SetActive (true);
			break;
		case "Bulbasaur":
			pkmIMG.sprite = bulb;
			bulbasaur.SetActive (true);
			break;
		case "Squirtle":
			pkmIMG.sprite = squir;
			squirtle.SetActive (true);
			break;
		}
	}

	void Update()
	{

			if (Input.GetKeyDown(KeyCode.Space))
			{
				PokemonStats.FastForwardToggle();
            }
    }

	void SignIn()
	{
		Destroy(GameObject.Find ("Blocker"));
		Destroy (GameObject.Find ("Arrow"));
		
		// Listing default first changes nothing: it still applies only when none of the listed
		// languages matches, giving English.
		switch(Application.systemLanguage) {
            default:
				DirectionText.text = "Talk to the Professor.";
				break;
			case SystemLanguage.Spanish:
				DirectionText.text = "Habla con el profesor.";
				break;
			case SystemLanguage.Korean:
				DirectionText.text = "교수와 상담하십시오.";
				break;
			case SystemLanguage.Portuguese:
				DirectionText.text = "Fale com o Professor.";
				break;
			case SystemLanguage.Thai:
				DirectionText.text = "คุยกับศาสตราจารย์";
				break;
		}
		
		animPanel.Play ();
		apSource.Play ();
		cscreen.SetActive (true);
	}

	IEnumerator One()
	{
		fpc.canWalk = false;
		Transform target = GameObject.Find ("OakSpot").transform;
		// The look target takes its y from this object's position rather than from OakSpot's.
		Vector3 relativePos = new Vector3 (target.position.x, transform.position.y, target.position.z);
		fpc.anim.transform.LookAt (relativePos);
		top.CrossFadeAlpha (1, 1, false);
		bttm.CrossFadeAlpha (1, 1, false);
		// Walking and the joystick stay off until the end of One, which restores both.
		joystick.SetActive (false);

		switch(Application.systemLanguage)
		{
			case SystemLanguage.Spanish:
			cc.text = "Profesor: ¡Hola! ¡Me alegra verte de nuevo!";
			break;
			case SystemLanguage.Korean:
			cc.text = "교수 : 안녕! 다시 보니 다행!";
			break;
			case SystemLanguage.Portuguese:
			cc.text = "Professor: Olá! Fico feliz em vê-lo novamente!";
			break;
			case SystemLanguage.Thai:
			cc.text = "ศาสตราจารย์: สวัสดี! ดีใจที่ได้พบคุณอีกครั้ง!";
			break;
			default:
			cc.text = "Prof : Hello! Glad to see you again!";
			break;
		}
		

		cc.CrossFadeAlpha (1, 1, false);

		// Each dialogue line stays up for the wait after it: 4 seconds for these lines, 3 for most
		// of the later ones.
		yield return new WaitForSeconds (4);

		switch(Application.systemLanguage)
		{
			case SystemLanguage.Spanish:
			cc.text = "Profesor: Mi sobrino me contó sobre su primera batalla, ¡fue genial!";
			break;
			case SystemLanguage.Korean:
			cc.text = "교수 : 제 조카가 당신의 첫 번째 전투에 대해 이야기했습니다.";
			break;
			case SystemLanguage.Portuguese:
			cc.text = "Professor: meu sobrinho me contou sobre sua primeira batalha, foi ótimo!";
			break;
			case SystemLanguage.Thai:
			cc.text = "ศาสตราจารย์: หลานชายของฉันบอกฉันเกี่ยวกับการต่อสู้ครั้งแรกของคุณมันเป็นเรื่องใหญ่!";
			break;
			default:
			cc.text = "Prof : My nephew told me about your first battle, it was great!";
			break;
		}
		

		yield return new WaitForSeconds (4);

		switch(Application.systemLanguage)
		{
			case SystemLanguage.Spanish:
			cc.text = "Profesor: De todos modos, tengo algo para ustedes dos ..";
			break;
			case SystemLanguage.Korean:
			cc.text = "교수 : 어쨌든, 나는 너희 둘에게 뭔가가있다.";
			break;
			case SystemLanguage.Portuguese:
			cc.text = "Professor: De qualquer forma, eu tenho algo para vocês dois ...";
			break;
			case SystemLanguage.Thai:
			cc.text = "ศาสตราจารย์: อย่างไรก็ตามผมมีอะไรบางอย่างสำหรับคุณทั้งสองคน";
			break;
			default:
			cc.text = "Prof : Anyways, I have something for both of you..";
			break;
		}
		
		yield return new WaitForSeconds (4);

		switch(Application.systemLanguage)
		{
			case SystemLanguage.Spanish:
			cc.text = "Profesor: ¡Aquí hay un registro de pixelmon, úsalo para rastrear tu pixelmon!";
			break;
			case SystemLanguage.Korean:
			cc.text = "교수 : 여기에 pixelmon 로그가 있는데, 그것을 사용하여 픽셀 몬트를 추적합니다!";
			break;
			case SystemLanguage.Portuguese:
			cc.text = "Professor: Aqui está um log de pixelmon, use-o para rastrear seu pixelmon!";
			break;
			case SystemLanguage.Thai:
			cc.text = "ศาสตราจารย์: นี่คือล็อก pixelmon ใช้เพื่อติดตามพิกเซลของคุณ!";
			break;
			default:
			cc.text = "Prof : Here is a pixelmon log, use it to track your pixelmon!";
			break;
		}
		
		yield return new WaitForSeconds (4);
		cc.text = string.Empty;
		yield return new WaitForSeconds (1);
		top.CrossFadeAlpha (0, 1, false);
		bttm.CrossFadeAlpha (0, 1, false);
		yield return new WaitForSeconds (1);
		tap.SetActive (true);
		panel.SetActive (true);
		// The player must tap twice: the first loop ends when TogglePanel raises the panel (index
		// 1), and the second when it is lowered again (index 0).
		while (toggleIndex == 0) 
		{
			yield return null;
		}
		while (toggleIndex == 1) 
		{
			yield return null;
		}
		top.CrossFadeAlpha (1, 1, false);
		bttm.CrossFadeAlpha (1, 1, false);
		yield return new WaitForSeconds (1);
		
		switch(Application.systemLanguage)
		{
			case SystemLanguage.Spanish:
			cc.text = "Profesor: ¡Excelente!";
			break;
			case SystemLanguage.Korean:
			cc.text = "교수 : 우수한!";
			break;
			case SystemLanguage.Portuguese:
			cc.text = "Professor: Excelente!";
			break;
			case SystemLanguage.Thai:
			cc.text = "ศาสตราจารย์: ยอดเยี่ยม!";
			break;
			default:
			cc.text = "Prof : Excellent!";
			break;
		}
		
		yield return new WaitForSeconds (3);

		switch(Application.systemLanguage)
		{
			case SystemLanguage.Spanish:
			cc.text = "Profesor: Además, aquí hay algunas pixelballs. ¡Los necesitarás para capturar pixelmon!";
			break;
			case SystemLanguage.Korean:
			cc.text = "교수 : 또한 여기 몇 가지 픽셀 볼이 있습니다. 당신은 그들을 pixelmon 캡처하는 데 필요합니다!";
			break;
			case SystemLanguage.Portuguese:
			cc.text = "Professor: Além disso, aqui estão alguns pixelballs. Você vai precisar deles para capturar o pixelmon!";
			break;
			case SystemLanguage.Thai:
			cc.text = "ศาสตราจารย์: นอกจากนี้ยังมี pixelballs อยู่ไม่กี่ตัว คุณจะต้องให้จับพิกเซล!";
			break;
			default:
			cc.text = "Prof : Also, here's a few pixelballs. You will need them to capture pixelmon!";
			break;
		}
				
		yield return new WaitForSeconds (5);
		cc.text = string.Empty;
		// pxm shows for 5.2 seconds with the caption cleared.
		pxm.SetActive (true);
		yield return new WaitForSeconds (5.2f);
		pxm.SetActive (false);

		switch(Application.systemLanguage)
		{
			case SystemLanguage.Spanish:
			cc.text = "Profesor: Bueno, eso es todo por hoy ...";
			break;
			case SystemLanguage.Korean:
			cc.text = "교수 : 글쎄, 오늘은 그게 전부 야.";
			break;
			case SystemLanguage.Portuguese:
			cc.text = "Professor: Bem, isso é tudo por hoje ...";
			break;
			case SystemLanguage.Thai:
			cc.text = "ศาสตราจารย์: อืม ... ทุกอย่างสำหรับวันนี้ ...";
			break;
			default:
			cc.text = "Prof : Well, that's all for today...";
			break;
		}
		
		yield return new WaitForSeconds (3);

		switch(Application.systemLanguage)
		{
			case SystemLanguage.Spanish:
			cc.text = "Profesor: ¡Es hora de que comiences tu propia aventura!";
			break;
			case SystemLanguage.Korean:
			cc.text = "교수 : 이제는 자신 만의 모험을 시작할 때입니다!";
			break;
			case SystemLanguage.Portuguese:
			cc.text = "Professor: É hora de você começar sua própria aventura!";
			break;
			case SystemLanguage.Thai:
			cc.text = "ศาสตราจารย์: ถึงเวลาที่คุณจะเริ่มต้นการผจญภัยของคุณเองแล้ว!";
			break;
			default:
			cc.text = "Prof : It's time for you to start your own adventure!";
			break;
		}
		
		yield return new WaitForSeconds (3);

		switch(Application.systemLanguage)
		{
			case SystemLanguage.Spanish:
			cc.text = "Profesor: ¡Buena suerte!";
			break;
			case SystemLanguage.Korean:
			cc.text = "교수 : 행운을 비네!";
			break;
			case SystemLanguage.Portuguese:
			cc.text = "Professor: Boa Sorte!";
			break;
			case SystemLanguage.Thai:
			cc.text = "ศาสตราจารย์: โชคดี!";
			break;
			default:
			cc.text = "Prof : Good Luck!";
			break;
		}
		
		yield return new WaitForSeconds (3);
		cc.text = string.Empty;
		joystick.SetActive (true);
		top.CrossFadeAlpha (0, 1, false);
		bttm.CrossFadeAlpha (0, 1, false);
		fpc.canWalk = true;
		// Resets the UltimateJoystick on the joystick's first child once the joystick is shown
		// again.
		joystick.transform.GetChild(0).GetComponent<UltimateJoystick> ().ResetJoystick ();
		// The end trigger is hidden in Start and only turned on here, after the cutscene.
		endTrigger.SetActive (true);

	}

	/// <summary>
	/// Also hides the tap hint on first use; each call flips toggleIndex, swaps the arrow sprite
	/// and plays PanelUp or PanelDown on the toggle's parent Animator.
	/// </summary>
	public void TogglePanel()
	{
		if (tap.activeInHierarchy) {
			tap.SetActive (false);
		}
		if (toggleIndex == 0) {
			toggleIndex = 1;
			toggle.sprite = down;
			toggle.transform.parent.GetComponent<Animator> ().Play ("PanelUp");
		} else {
			toggleIndex = 0;
			toggle.sprite = up;
			toggle.transform.parent.GetComponent<Animator> ().Play ("PanelDown");
		}
	}

	void Ad()
	{
		// Requests an AdColony interstitial for the zone in Constants.Interstitial3, with the pre-
		// and post-ad popups turned off.
		AdColony.AdOptions ad = new AdColony.AdOptions ();
		ad.ShowPrePopup = false;
		ad.ShowPostPopup = false;
		AdColony.Ads.RequestInterstitialAd(Constants.Interstitial3, ad);
	}

	void End()
	{
		Ad ();
		// The ad is only requested; the scene load follows at once without waiting for it.
		SceneManager.LoadScene ("Menu");
	}

	IEnumerator Finish()
	{
		// The SecondEpisode flag is written first, and then a one-second fade to black runs before
		// End.
		PlayerPrefs.SetInt ("SecondEpisode", 1);
		blk.CrossFadeAlpha (1, 1, false);
		yield return new WaitForSeconds (1);
		End ();
	}
}
