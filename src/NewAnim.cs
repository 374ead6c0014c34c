/*
 * Runs a scripted tutorial scene as a chain of coroutines. It plays an intro cutscene with a
 * growing circle wipe, then potion collection and dialogue, then a creature that repeatedly marks
 * and bombards the player's position, and ends with a ball-throwing capture minigame that loads
 * the menu scene. Control moves forward by each coroutine starting the next one: Start, Continue2,
 * the Continue3/4/5 talks, Continue6, AvoidingTutorial, then TargetFollow and GyarChargeAttack in
 * a loop through AttackCheck and AttackLoop. Coroutines that run at the same time share a few
 * flags. lookGyar keeps the FaceGyar loops alive until some step clears it, gyarAttacking and
 * capturingGyar gate captures and new attacks, and markTarget being active stands for a charge in
 * progress. Every line of dialogue is picked by Application.systemLanguage, with English as the
 * fallback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EZCameraShake;
using AdColony;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewAnim : MonoBehaviour {

	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject four;
	public GameObject player;
	public GameObject joystick;
	public GameObject pixlballBttn;
	public GameObject _environ;
	public GameObject particlePrefab;
	public GameObject soundWave;
	public GameObject charge;
	public GameObject markTarget;
	public GameObject explosionPref;

	public Animator UIAnim;
	public Animator femaleAnim;
	public Animator girlTalkAnim;
	public Animation animPanel_;

	public Transform gyarTarget;
	public Transform gyarSpawn;

	private bool lookGyar;
	private bool capturingGyar;
	private bool gyarAttacking;
	private bool caughtGyar;

	private GameObject arr;
	private GameObject leader;
	private GameObject endTrig;
	private GameObject pauseBttn;
	private TutorialPlayer tut;
	private AudioSource mainAudio;
	private FirstPersonController fp;
	private Transform shootSpot;
	private Transform gyarTrans;
	private NewAssets1 na;
	private NewUI ui;
	private MaterialChange mt;
	private Text objText;
	/// <summary>
	/// Set to 0 when ThrowBall takes a ball out and 1 when it puts the ball away. SpawnBall sets it
	/// back to 1 after a throw, and PixelballTut2 waits while it is 1.
	/// </summary>
	private int ballIndex = 1;
	/// <summary>
	/// Remaining balls. Each throw lowers it and it is shown as "x" plus the count. It also sets
	/// the capture odds in CatchGyar and decides whether attacks go on or FinishNoBalls runs.
	/// </summary>
	private int balls = 10;
	/// <summary>
	/// Counts pickups across all three Potion methods; the third pickup moves the story on.
	/// </summary>
	private int potions;
	/// <summary>
	/// Chooses the Talk branch. Only Continue3, Continue4 and Continue5 raise it, so Talk moves
	/// from 0 to 1 to 2 and then does nothing.
	/// </summary>
	private int girlTalkIndex;
	/// <summary>
	/// Raised only in AttackCheck. The first attack, started from AvoidingTutorial, leaves it at 0.
	/// The second attack, started through AttackLoop and AttackCheck, makes it 1, and that is the
	/// value that brings up the ball tutorial.
	/// </summary>
	private int gyarAttacks;
	private int throws; 
	/// <summary>
	/// Set to 0 after RevertMaterials and 1 after ChangeMaterials, so ToggleMats knows which call
	/// comes next.
	/// </summary>
	private int mat_;

	/// <summary>
	/// Finds NewUI and makes sure a NewAssets1 exists, instantiating the "Assets" resource prefab
	/// when none is found, before caching it. Start and later steps rely on ui and na being set
	/// here.
	/// </summary>
	void Awake() {

		ui = FindObjectOfType<NewUI>();

		if(FindObjectOfType<NewAssets1>() == null) {
			Instantiate(Resources.Load("Assets"), Vector3.zero, Quaternion.identity);
		}

		na = FindObjectOfType<NewAssets1>();
		// Quit sets this back to 0.
		PlayerPrefs.SetInt("Played",1);

	}
		
	IEnumerator Start () {

		// GameObject.Find only returns active objects, so these lookups must happen before the
		// objects are deactivated. After that they can only be reached through the cached fields.
		pauseBttn = GameObject.Find("Pause");
		arr = GameObject.Find("WaterTrig");
		arr.SetActive(false);
		pauseBttn.SetActive(false);

		if(!one.activeInHierarchy) {
			one.SetActive(true);
		}

		if(!ui.circ.gameObject.activeInHierarchy)
			ui.circ.gameObject.SetActive(true);

		if(!ui.blk.gameObject.activeInHierarchy)
			ui.blk.gameObject.SetActive(true);

		if(_environ.activeInHierarchy) {
			_environ.SetActive(false);
		}

		if(joystick.activeInHierarchy)
			joystick.SetActive(false);

		// GetComponentInChildren skips inactive objects by default, so the panel is switched on
		// just long enough to find its Text and then hidden again.
		if(!animPanel_.gameObject.activeInHierarchy)
			animPanel_.gameObject.SetActive(true);

		objText = animPanel_.GetComponentInChildren<Text>();
		animPanel_.gameObject.SetActive(false);

		// A duration of 0 makes the black overlay transparent at once, with no fade.
		ui.blk.CrossFadeAlpha(0.0f, 0.0f, false);
		fp = player.GetComponent<FirstPersonController>();
		mainAudio = GetComponent<AudioSource>();

		yield return new WaitForSeconds(1.0f);
		Vector3 scale = new Vector3(50.0f,50.0f,50.0f);
		// Lerp with a factor of 0.45 * deltaTime only closes part of the gap each frame; at 60 fps
		// that is 0.0075 of the remaining distance. The scale would never equal 50 exactly, so the
		// loop relies on the snap at 48 below to end.
		while(ui.circ.transform.localScale != scale) {
			ui.circ.transform.localScale = Vector3.Lerp(ui.circ.transform.localScale, scale, 0.45f * Time.deltaTime);

			// Once the wipe passes a scale of 20, the opening line is written again on every frame
			// until the loop ends.
			if(ui.circ.transform.localScale.x > 20.0f) {
				switch(Application.systemLanguage) {
				case SystemLanguage.Portuguese:
					ui.script.text = "Mary: Este mapa antigo diz que o destino está próximo!";
					break;
				case SystemLanguage.Spanish:
					ui.script.text = "Mary: ¡Este viejo mapa dice que el destino está cerca!";
					break;
				case SystemLanguage.Korean:
					ui.script.text = "Mary :이 오래된지도는 목적지가 가까이 있다고 말한다!";
					break;
				case SystemLanguage.Thai:
					ui.script.text = "แมรี่: แผนที่เก่าบอกว่าปลายทางอยู่ใกล้!";
					break;
				default:
					ui.script.text = "Mary : This old map says that the destination is near!";
					break;
				}
			}

			if(ui.circ.transform.localScale.x >= 48)
				ui.circ.transform.localScale = scale;

			yield return null;
		}
			
		yield return new WaitForSeconds(1.2f);
		one.SetActive(false);
		two.SetActive(true);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Você: de onde é a partir daqui?";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Tu: ¿Dónde está desde aquí?";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "당신 : 여기가 어디입니까?";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "คุณ: มันอยู่ตรงไหนจากที่นี่?";
			break;
		default:
			ui.script.text = "You : Where is it from here?";
			break;
		}
			
		yield return new WaitForSeconds(4.0f);
		two.SetActive(false);
		three.SetActive(true);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Parece que é assim!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡Parece que es así!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "마리아 : 그것은 그렇게 보입니다!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: ดูเหมือนจะเป็นแบบนั้น!";
			break;
		default:
			ui.script.text = "Mary : Looks like it's that way!";
			break;
		}

		yield return new WaitForSeconds(3.3f);
		three.SetActive(false);
		four.SetActive(true);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Vamos, vamos!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: Vamos, vámonos!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "메리 : 어서, 가자!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: มาเถิดเราไปกันเถอะ!";
			break;
		default:
			ui.script.text = "Mary : Cmon, let's go!";
			break;
		}
			
		yield return new WaitForSeconds(3.0f);
		// Fades to black over 1 second. The text is cleared under the black, and the intro object
		// is destroyed 2 seconds later.
		ui.blk.CrossFadeAlpha(1.0f, 1.0f, false);

		yield return new WaitForSeconds(1.0f);
		ui.script.text = "";

		yield return new WaitForSeconds(2.0f);
		Destroy(GameObject.Find("ForestScene"));

		// Starts the gameplay half of the scene only after the intro objects are gone.
		StartCoroutine(Continue2());
	}

	/// <summary>
	/// Turns on the environment first and fades in. It then caches EndTrig and Leader and hides
	/// them; both must be active for Find to see them at this point.
	/// </summary>
	IEnumerator Continue2() {
		_environ.SetActive(true);
		ui.blk.CrossFadeAlpha(0.0f,1.0f, false);
		mt = FindObjectOfType<MaterialChange>();
		endTrig = GameObject.Find("EndTrig");
		endTrig.SetActive(false);

		player.SetActive(true);

		leader = Camera.main.transform.Find("Leader").gameObject;
		leader.SetActive(false);

		gyarTrans = GameObject.FindWithTag("Gary").transform;

		// Timeline: the Tut1 UI animation starts, the joystick appears 4 seconds later, the top
		// and bottom bars fade 8 seconds after that, and the pause button shows 1 second after the
		// fade.
		UIAnim.Play("Tut1",-1,0.0f);
		yield return new WaitForSeconds(4.0f);
		joystick.SetActive(true);

		yield return new WaitForSeconds(8.0f);
		ui.top.CrossFadeAlpha(0.0f,1.0f,false);
		ui.bttm.CrossFadeAlpha(0.0f,1.0f,false);
		yield return new WaitForSeconds(1.0f);
		pauseBttn.SetActive(true);
	}

	void Update() {

		// Toggles time scale between 1 and 2. Any value other than 1, such as 0 while paused,
		// becomes 1.
		if(Input.GetKeyDown(KeyCode.Space)) {
			if(Time.timeScale == 1) {
				Time.timeScale = 2.0F;
			} else {
				Time.timeScale = 1.0F;
			}
		}

		// These keys act on the MaterialChange directly and do not update mat_, so ToggleMats can
		// fall out of step with them.
		if(Input.GetKeyDown(KeyCode.B)) {
			FindObjectOfType<MaterialChange>().ChangeMaterials();
		}

		if(Input.GetKeyDown(KeyCode.V)) {
			FindObjectOfType<MaterialChange>().RevertMaterials();
		}
	}

	/// <summary>
	/// Case 0 shows the first line and turns the character toward the player but does not advance
	/// girlTalkIndex. Cases 1 and 2 start coroutines that raise it, and any other value does
	/// nothing.
	/// </summary>
	void Talk() {
		switch(girlTalkIndex) {
		case 0:
			ui.top.CrossFadeAlpha(1.0f, 1.0f, false);
			ui.bttm.CrossFadeAlpha(1.0f, 1.0f, false);
			switch(Application.systemLanguage) {
			case SystemLanguage.Portuguese:
				ui.script.text = "Mary: Ouvi falar de pixelmon especial!";
				break;
			case SystemLanguage.Spanish:
				ui.script.text = "Mary: ¡Escuché que hay pixelmon especial alrededor!";
				break;
			case SystemLanguage.Korean:
				ui.script.text = "메리 : 주위에 특별 한 pixelmon 들었어요!";
				break;
			case SystemLanguage.Thai:
				ui.script.text = "Mary: ฉันได้ยินมี pixelmon พิเศษรอบ!";
				break;
			default:
				ui.script.text = "Mary : I heard there's special pixelmon around!";
				break;
			}
			GirlFacePlayer();
			break;
		case 1:
			StartCoroutine(Continue4());
			break;
		case 2:
			StartCoroutine(Continue5());
			break;
		default:
			break;
		}
	}

	void LeaveGirl() {
		FadeOut();
		ui.script.text = "";
		girlTalkAnim.Play("New State");
	}

	void FadeIn() {
		ui.top.CrossFadeAlpha(1.0f, 1.0f, false);
		ui.bttm.CrossFadeAlpha(1.0f, 1.0f, false);
	}

	void FadeOut() {
		ui.top.CrossFadeAlpha(0.0f, 1.0f, false);
		ui.bttm.CrossFadeAlpha(0.0f, 1.0f, false);
	}

	/// <summary>
	/// Each pickup plays a sound. On the third pickup (potions 3) it starts Continue3; otherwise it
	/// shows the remaining count, which is 3 minus potions (2 after the first pickup, 1 after the
	/// second), and spawns a particle at a fixed world position. Potion2 and Potion3 differ only in
	/// that position.
	/// </summary>
	void Potion1() {
		potions++;
		na.Play(na.potionCollect);

		if(potions > 2) {
			StartCoroutine(Continue3());
			return;
		} else {
			int pot = 3 - potions;

			// Switching the panel off and on again makes its enable-time behaviour run once more
			// even when it is already showing.
			if(!animPanel_.gameObject.activeInHierarchy)
				animPanel_.gameObject.SetActive(true);
			else {
				animPanel_.gameObject.SetActive(false);
				animPanel_.gameObject.SetActive(true);
			}

			objText.text = "Find "+pot.ToString()+" more aura potions";
			Instantiate(particlePrefab, new Vector3(-6.431f,0.874f,5.526f), Quaternion.identity);
		}
	}

	void Potion2() {
		potions++;
		na.Play(na.potionCollect);

		if(potions > 2) {
			StartCoroutine(Continue3());
			return;
		} else {
			int pot = 3 - potions;

			if(!animPanel_.gameObject.activeInHierarchy)
				animPanel_.gameObject.SetActive(true);
			else {
				animPanel_.gameObject.SetActive(false);
				animPanel_.gameObject.SetActive(true);
			}

			objText.text = "Find "+pot.ToString()+" more aura potions";
			Instantiate(particlePrefab, new Vector3(3.789f,0.19f,7.696f), Quaternion.identity);
		}
	}

	void Potion3() {
		potions++;
		na.Play(na.potionCollect);

		if(potions > 2) {
			StartCoroutine(Continue3());
			return;
		} else {
			int pot = 3 - potions;

			if(!animPanel_.gameObject.activeInHierarchy)
				animPanel_.gameObject.SetActive(true);
			else {
				animPanel_.gameObject.SetActive(false);
				animPanel_.gameObject.SetActive(true);
			}

			objText.text = "Find "+pot.ToString()+" more aura potions";
			Instantiate(particlePrefab, new Vector3(-7.827f,2.323f,-7.649f), Quaternion.identity);
		}
	}

	void LessVert() {
		fp.jumpHeight = 3.50f;
	}

	void MoreVert() {
		fp.jumpHeight = 5.0f;
	}

	/// <summary>
	/// Advances the talk index to 1, sets na.collectPotions, and shows a line for 4 seconds. It
	/// then clears MessageLeave on the character's TriggerMessage.
	/// </summary>
	IEnumerator Continue3() {
		girlTalkIndex++;
		FadeIn();
		na.collectPotions = true;

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Ei, o que você achou?";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: Oye, ¿qué encontraste?";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "Mary : 이봐, 뭘 찾았 니?";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: เฮ้, สิ่งที่คุณพบ?";
			break;
		default:
			ui.script.text = "Mary : Hey, what did you find?";
			break;
		}

		yield return new WaitForSeconds(4.0f);
		ui.script.text = "";
		FadeOut();
		femaleAnim.GetComponent<TriggerMessage>().MessageLeave = "";
	}

	/// <summary>
	/// Cutscene that locks controls and plays the potion-combining dialogue with fixed waits: 4 s,
	/// 4 s, a fade to black, 3 s, 5 s, a fade back, 1 s, 4 s and 4 s. It then gives control back
	/// and reveals WaterTrig.
	/// </summary>
	IEnumerator Continue4() {
		girlTalkIndex++;
		FadeIn();
		Controls(1);
		GirlFacePlayer();

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Ah, você encontrou poções de aura! Excelente!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡Oh, has encontrado pociones de aura! ¡Excelente!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "마리아 : 오, 당신은 오우라 묘약을 발견했습니다! 우수한!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: โอ้คุณพบ aura potions! ยอดเยี่ยม!";
			break;
		default:
			ui.script.text = "Mary : Oh, you found aura potions! Excellent!";
			break;
		}
			
		yield return new WaitForSeconds(4.0f);
		femaleAnim.Play("PotionPull",-1,0.0f);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Encontrei poções de minério, vamos tentar combiná-las!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡encontré pociones de mineral, intentemos combinarlas!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "메리 : 광석 물약을 찾았습니다. 그들을 결합 시키려고합니다!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: ฉันพบยาเม็ดแร่แล้วลองรวมเอาไว้!";
			break;
		default:
			ui.script.text = "Mary : I found ore potions, lets try to combine them!";
			break;
		}
			
		yield return new WaitForSeconds(4.0f);
		ui.blk.CrossFadeAlpha(1.0f, 1.0f, false);

		yield return new WaitForSeconds(3.0f);
		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Minutos depois...";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Minutos más tarde...";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "나중에 분 ...";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "นาทีต่อมา ...";
			break;
		default:
			ui.script.text = "Minutes Later...";
			break;
		}

		femaleAnim.Play("HumanIdle2",-1,0.0f);

		// Only the trigger colliders on the character are turned off; its solid colliders stay
		// enabled.
		BoxCollider[] bx = femaleAnim.GetComponents<BoxCollider>();
		foreach(BoxCollider box in bx) {
			if(box.isTrigger)
				box.enabled = false;
		}
			
		yield return new WaitForSeconds(5.0f);
		ui.script.text = "";
		ui.blk.CrossFadeAlpha(0.0f, 1.0f, false);

		yield return new WaitForSeconds(1.0f);
		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Impressionante! Agora, precisamos de água.";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡Increíble! Ahora, solo necesitamos un poco de agua.";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "메리 : 굉장해! 이제 물이 좀 필요합니다.";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: น่ากลัว! ตอนนี้เราแค่ต้องการน้ำ";
			break;
		default:
			ui.script.text = "Mary : Awesome! Now, we just need some water.";
			break;
		}
			
		yield return new WaitForSeconds(4.0f);
		_environ.GetComponent<Animator>().Play("GirlMove",-1,0.0f);

		femaleAnim.Play("HumanWalk",-1,0.0f);
		femaleAnim.transform.parent.rotation = Quaternion.Euler(femaleAnim.transform.parent.rotation.x,90.0f,femaleAnim.transform.parent.rotation.z);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Siga-me ...";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: Sígueme ...";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "메리 : 따라와 ...";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: ติดตามฉัน ...";
			break;
		default:
			ui.script.text = "Mary : Follow me...";
			break;
		}
			
		yield return new WaitForSeconds(4.0f);
		FadeOut();
		Controls(2);
		ui.script.text = "";
		femaleAnim.Play("HumanIdle2",-1,0.0f);
		girlTalkAnim.Play("New State",-1,0.0f);

		// WaterTrig was cached and hidden in Start; showing it here opens the next area.
		arr.SetActive(true);
	}

	/// <summary>
	/// Moves the character to a fixed spot, then plays the creature's arrival. Several coroutines
	/// run in parallel: FaceGyar turns the player, FaceGyar2 turns the camera and CamZoomIn narrows
	/// the view.
	/// </summary>
	IEnumerator Continue5() {
		girlTalkIndex++;
		FadeIn();
		Controls(1);
		femaleAnim.Play("PotionPull",-1,0.0f);
		femaleAnim.transform.parent.position = new Vector3(6.662f,-0.017f,-1.162f);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Tudo bem, parece que está terminado!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡De acuerdo, parece que ya está terminado!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "Mary : 좋아, 마치 끝난 것 같아!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: เอาล่ะดูเหมือนเสร็จแล้ว!";
			break;
		default:
			ui.script.text = "Mary : Alright, looks like it's finished!";
			break;
		}
			
		yield return new WaitForSeconds(4.0f);
		ui.script.text = "";

		GyarCry();

		yield return new WaitForSeconds(3.0f);
		GirlFacePlayer();
		FaceGirl();
		ui.tpad.SetActive(false);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Whoa, você ouviu isso?";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: Whoa, ¿oíste eso?";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "Mary : 와우, 들었 니?";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: โอ้คุณได้ยินเรื่องนี้หรือไม่?";
			break;
		default:
			ui.script.text = "Mary : Whoa, did you hear that?";
			break;
		}

		_environ.GetComponent<Animator>().Play("GyarComeOver",-1,0.0f);
		yield return new WaitForSeconds(3.0f);

		girlTalkAnim.Play("New State",-1,0.0f);
		player.GetComponentInChildren<Animator>().Play("SelfPoint",-1,0.0f);
		// FaceGyar keeps running every frame until lookGyar is cleared two waits later.
		StartCoroutine(FaceGyar());

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Você: Ei, olhe!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Tu: ¡Oye, mira!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "너 : 이봐!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "คุณ: เฮ้ดู!";
			break;
		default:
			ui.script.text = "You : Hey look!";
			break;
		}

		yield return new WaitForSeconds(2.0f);
		var targetPostition = new Vector3( gyarTarget.transform.position.x, femaleAnim.transform.position.y, gyarTarget.transform.position.z ) ;
		femaleAnim.transform.LookAt( targetPostition ) ;

		yield return new WaitForSeconds(2.0f);
		// Clearing lookGyar stops the FaceGyar loop, so FaceGirl's rotation is not overwritten on
		// the next frame.
		lookGyar = false;
		FaceGirl();
		femaleAnim.Play("ArmMove",-1,0.0f);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: The Potion! Funcionou!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡La poción! ¡Funcionó!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "메리 : 물약! 그것은 일했다!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "แมรี่: The Potion! มันทำงาน!";
			break;
		default:
			ui.script.text = "Mary : The Potion! It Worked!";
			break;
		}

		yield return new WaitForSeconds(3.0f);
		na.Play(na.watrspl);

		yield return new WaitForSeconds(1.0f);
		StartCoroutine(FaceGyar2());

		yield return new WaitForSeconds(3.0f);
		StartCoroutine(CamZoomIn());

		ui.script.text = "";
		// Two sound-wave effects spawn 0.5 seconds apart, and each is destroyed after 3 seconds.
		GameObject soundEffect = Instantiate(soundWave, gyarSpawn.position, Quaternion.Euler(0.0f,0.0f,-50.0f));
		Destroy(soundEffect, 3.0f);
		GyarCry();

		yield return new WaitForSeconds(0.5f);
		GameObject soundEffect2 = Instantiate(soundWave, gyarSpawn.position, Quaternion.Euler(0.0f,0.0f,-50.0f));
		Destroy(soundEffect2, 3.0f);

		StartCoroutine(Continue6());
	}

	/// <summary>
	/// Stops the camera tracking, faces the two characters toward each other, and after 4 seconds
	/// starts the camera tracking and the charge animation again. AvoidingTutorial follows 2
	/// seconds later.
	/// </summary>
	IEnumerator Continue6() {

		yield return new WaitForSeconds(2.0f);
		lookGyar = false;
		// After lookGyar stops FaceGyar2, the camera is given the identity rotation.
		Camera.main.transform.rotation = Quaternion.identity;
		GirlFacePlayer();
		FaceGirl();
		femaleAnim.Play("GirlEx",-1,0.0f);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: parece com raiva!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡Parece enojado!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "메리 : 그것은 화가 보인다!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: ดูเหมือนโกรธ!";
			break;
		default:
			ui.script.text = "Mary : It looks angry!";
			break;
		}

		femaleAnim.transform.parent.position = new Vector3(6.662f,-0.017f,-1.162f);
		yield return new WaitForSeconds(4.0f);

		StartCoroutine(FaceGyar2());
		_environ.GetComponent<Animator>().Play("GyarCharge",-1,0.0f);

		yield return new WaitForSeconds(2.0f);
		GyarCry();

		StartCoroutine(AvoidingTutorial());
	}

	/// <summary>
	/// Uses the parent's own height as the target's y, so LookAt only turns the character about the
	/// vertical axis. It also restarts the talking mouth animation.
	/// </summary>
	void GirlFacePlayer() {
		var targetPostition = new Vector3(player.transform.position.x, femaleAnim.transform.parent.position.y, player.transform.position.z);
		femaleAnim.transform.parent.LookAt(targetPostition);
		girlTalkAnim.Play("TalkMouth",-1,0.0f);
	}

	/// <summary>
	/// Keeps the player's own y in the target, so the player only turns horizontally.
	/// </summary>
	void FaceGirl() {
		var targetPostition = new Vector3(femaleAnim.transform.position.x, player.transform.position.y, femaleAnim.transform.position.z);
		player.transform.LookAt(targetPostition);
	}

	void GyarCry() {
		na.GyarCry();
		// EZCameraShake arguments: magnitude 2, roughness 10, no fade-in and a 5-second fade-out.
		CameraShaker.Instance.ShakeOnce(2f, 10f, 0f, 5.0f);
	}

	/// <summary>
	/// Places the explosion 1 unit above the marker. Hiding the marker makes ChargeActive false,
	/// which ends FailedCapture's loop and lets AttackCheck start the next attack.
	/// </summary>
	void Explode() {
		CameraShaker.Instance.ShakeOnce(2f, 10f, 0f, 5.0f);
		Vector3 v = new Vector3(markTarget.transform.position.x, markTarget.transform.position.y + 1.0f, markTarget.transform.position.z);
		Instantiate(explosionPref, v, Quaternion.identity);
		markTarget.SetActive(false);
	}

	void ToggleMats() {
		if(mat_ == 0) {
			mt.ChangeMaterials();
			mat_ = 1;
		} else {
			mt.RevertMaterials();
			mat_ = 0;
		}
	}

	/// <summary>
	/// Argument 1 locks movement and hides the joystick, argument 2 restores both, and any other
	/// value does nothing. Both cases reset the joystick so no held input carries over.
	/// </summary>
	void Controls(int i) {
		switch(i) {
		case 1:
			fp.enabled = false;
			ui.UJ.ResetJoystick();
			joystick.SetActive(false);
			break;
		case 2:
			fp.enabled = true;
			joystick.SetActive(true);
			ui.UJ.ResetJoystick();
			break;
		}
	}

	/// <summary>
	/// Flips ballIndex, and BallConfig then acts on the new value. Going to 0 takes a ball out;
	/// going to 1 puts it away.
	/// </summary>
	public void ThrowBall() {
		if(ballIndex == 0) {
			ballIndex = 1;
		} else {
			ballIndex = 0;
		}

		StartCoroutine(BallConfig());
	}

	/// <summary>
	/// Lowers the count and updates the label before the throw animation, so the label is already
	/// correct while SpawnBall waits.
	/// </summary>
	public void ActuallyThrow() {
		balls--;
		ui.ballAmt.text = "x"+balls.ToString();
		StartCoroutine(SpawnBall());
	}

	/// <summary>
	/// Returns control after the ball tutorial animation, hides the tutorial blocker, and starts
	/// PixelballTut2.
	/// </summary>
	public void CompletePxball() {
		lookGyar = false;
		fp.enabled = true;
		joystick.SetActive(true);
		ui.white.gameObject.SetActive(false);

		FadeOut();
		ui.script.text = "";
		FindObjectOfType<pxTranslate>().blker.SetActive(false);
		ui.UJ.ResetJoystick();
		StartCoroutine(PixelballTut2());
	}

	/// <summary>
	/// Waits 0.8 seconds so the ball appears in step with the throw animation, then spawns it at
	/// Arm/Spot under the main camera and pushes it along the spot's negative up axis.
	/// </summary>
	IEnumerator SpawnBall() {

		Transform spot = Camera.main.transform.Find("Arm").Find("Spot");
		fp.anim.Play("SelfBallThrow",-1,0.0f);
		yield return new WaitForSeconds(0.8f);

		GameObject g = Instantiate(na.ball, spot.position, spot.rotation);
		Rigidbody r = g.GetComponent<Rigidbody>(); 
		// The force is multiplied by the frame's deltaTime. It comes to about 633 at 60 fps and
		// about 1267 at 30 fps.
		r.AddForce(-spot.transform.up * Time.deltaTime * 38000);
		r.AddRelativeTorque((-spot.transform.up * Time.deltaTime * 200));
		leader.SetActive(false);
		ui.pixelballBttn.SetActive(false);
		// Setting ballIndex to 1 means the next ThrowBall takes out a fresh ball.
		ballIndex = 1;
	}

	IEnumerator BallConfig() {

		switch(ballIndex) {
		case 0:
			// With no balls left, ballIndex still becomes 0 but nothing is shown. The next
			// ThrowBall then goes to case 1 and plays the put-away animation.
			if(balls > 0) {
				fp.anim.Play("SelfBallPickup",-1,0.0f);
				yield return new WaitForSeconds(1.2f);
				leader.SetActive(true);

				if(!ui.pixelballBttn.activeInHierarchy)
					ui.pixelballBttn.SetActive(true);
			}
			break;
		case 1:
			fp.anim.Play("SelfBallPutAway",-1,0.0f);
			leader.SetActive(false);
			ui.pixelballBttn.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// Both FaceGyar loops read the same lookGyar flag, so one assignment of false stops the player
	/// and the camera from tracking together.
	/// </summary>
	IEnumerator FaceGyar() {
		lookGyar = true;

		while(lookGyar) {
			var targetPostition = new Vector3(gyarTarget.transform.position.x,player.transform.position.y, gyarTarget.transform.position.z);
			player.transform.LookAt(targetPostition);

			yield return null;
		}
	}

	IEnumerator FaceGyar2() {
		lookGyar = true;

		while(lookGyar) {
			Camera.main.transform.LookAt(gyarTarget.position);
			yield return null;
		}
	}

	/// <summary>
	/// Lowers the field of view by 1 each frame until it is exactly 40; from 60 that takes 20
	/// frames. CamZoomOut raises it the same way until it reaches 60.
	/// </summary>
	IEnumerator CamZoomIn() {
		while(Camera.main.fieldOfView != 40) {
			Camera.main.fieldOfView -= 1;
			yield return null;
		}
	}

	IEnumerator CamZoomOut() {
		while(Camera.main.fieldOfView != 60) {
			Camera.main.fieldOfView += 1;
			yield return null;
		}
	}

	/// <summary>
	/// Switches the music to na.theme, sends the character walking, and after 3 seconds stops the
	/// camera and player tracking. It then shows the objective, activates the marker and returns
	/// control. The first attack starts through TargetFollow directly, so gyarAttacks is not raised
	/// for it.
	/// </summary>
	IEnumerator AvoidingTutorial() {
		_environ.GetComponent<Animator>().Play("GirlMove2",-1,0.0f);

		femaleAnim.Play("HumanWalk",-1,0.0f);
		femaleAnim.transform.parent.rotation = Quaternion.Euler(femaleAnim.transform.parent.rotation.x,-90.0f,femaleAnim.transform.parent.rotation.z);

		mainAudio.Stop();
		mainAudio.clip = na.theme;
		mainAudio.Play();

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Whoa! Precisamos sair do caminho!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡Whoa! ¡Necesitamos salir del camino!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "Mary : 우와! 우리는 길을 벗어나야합니다!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: โอ้! เราจำเป็นต้องออกไปข้างนอก!";
			break;
		default:
			ui.script.text = "Mary : Whoa! We need to get out the way!";
			break;
		}

		yield return new WaitForSeconds(3.0f);

		lookGyar = false;
		FaceGirl();
		GirlFacePlayer();
		Camera.main.transform.rotation = Quaternion.identity;

		yield return new WaitForSeconds(1.0f);
		FadeOut();

		if(!animPanel_.gameObject.activeInHierarchy)
			animPanel_.gameObject.SetActive(true);
		else {
			animPanel_.gameObject.SetActive(false);
			animPanel_.gameObject.SetActive(true);
		}

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			objText.text = "Deixe a área marcada";
			break;
		case SystemLanguage.Spanish:
			objText.text = "Salga del área marcada";
			break;
		case SystemLanguage.Korean:
			objText.text = "표시된 부분을 남겨주세요.";
			break;
		case SystemLanguage.Thai:
			objText.text = "ปล่อยให้พื้นที่ที่ทำเครื่องหมายไว้";
			break;
		default:
			objText.text = "Leave the marked area";
			break;
		}

		yield return new WaitForSeconds(2.0f);
		ui.tpad.SetActive(true);

		markTarget.SetActive(true);
		Controls(2);
		femaleAnim.Play("HumanIdle2",-1,0.0f);

		var targetPostition = new Vector3( gyarTarget.transform.position.x, femaleAnim.transform.position.y, gyarTarget.transform.position.z ) ;
		femaleAnim.transform.LookAt( targetPostition ) ;

		yield return new WaitForSeconds(3.0f);
		StartCoroutine(TargetFollow());

		yield return new WaitForSeconds(1.0f);
		ui.script.text = "";
	}

	/// <summary>
	/// A new attack starts only when no marker is active, meaning no charge is underway, and each
	/// started attack is counted.
	/// </summary>
	IEnumerator AttackCheck() {
		if(!ChargeActive()) {
			gyarAttacks++;
			StartCoroutine(TargetFollow());
		}

		yield return null;
	}

	/// <summary>
	/// For 5 seconds of scaled time the marker lerps toward a point 0.5 below the player, at a
	/// factor of 0.4 * deltaTime (about 0.0067 per frame at 60 fps). Meanwhile the creature turns
	/// to face it. gyarAttacking stays true for this aiming phase, and CatchGyar rejects throws
	/// while it is set.
	/// </summary>
	IEnumerator TargetFollow() {
		float sec = 5.0f;
		gyarAttacking = true;

		while(sec > 0) {
			if(!markTarget.activeInHierarchy)
				markTarget.SetActive(true);

			Vector3 altV = new Vector3(player.transform.position.x,player.transform.position.y - 0.5f,player.transform.position.z);
			markTarget.transform.position = Vector3.Lerp(markTarget.transform.position,altV, Time.deltaTime * 0.4f);
			sec -= Time.deltaTime;

			var targetPostition = new Vector3( markTarget.transform.position.x, gyarTrans.transform.position.y, markTarget.transform.position.z ) ;
			gyarTrans.transform.LookAt( targetPostition ) ;
			yield return null;
		}

		StartCoroutine(GyarChargeAttack());
	}

	IEnumerator GyarChargeAttack() {

		// ChargeSpot is looked up once and then reused.
		if(shootSpot == null)
			shootSpot = gyarSpawn.parent.Find("ChargeSpot");

		bool destinationReached = false;

		_environ.GetComponent<Animator>().Play("GyarCharge",-1,0.0f);
		na.Play(na.explo);
		// A 5-second wind-up comes before the projectile is launched at the marker's position.
		yield return new WaitForSeconds(5.0f);

		shootSpot.LookAt(markTarget.transform.position);
		GameObject g = Instantiate(charge, shootSpot.position, shootSpot.rotation);
		g.transform.localScale = new Vector3(2.0f,2.0f,2.0f);
		GyarCry();

		ui.shotBlocker.gameObject.SetActive(false);
		// Once the projectile is launched, captures are allowed again.
		gyarAttacking = false;

		if(ui.throwBttn.gameObject.activeInHierarchy)
			ui.throwBttn.gameObject.SetActive(false);

		if(leader.gameObject.activeInHierarchy)
			leader.gameObject.SetActive(false);

		while(!destinationReached) {
			// MoveTowards travels at 5 units per second and lands exactly on the target. The
			// marker does not move after aiming ends, so the equality check is reached and the
			// loop ends.
			g.transform.position = Vector3.MoveTowards(g.transform.position, markTarget.transform.position, Time.deltaTime *5.0f);
			if(g.transform.position == markTarget.transform.position)
				destinationReached = true;

			yield return null;
		}

		Destroy(g);
		Explode();

		// Example: the first attack has gyarAttacks at 0 and goes to AttackLoop, and the second
		// has it at 1 and shows the tutorial. Later attacks go on while balls remain and end in
		// FinishNoBalls when none are left.
		if(gyarAttacks == 1) {
			yield return new WaitForSeconds(3.0f);
			StartCoroutine(PixelballTut());
		}

		else if(balls > 0) {
			StartCoroutine(AttackLoop());
		} else {
			StartCoroutine(FinishNoBalls());
		}
	}

	/// <summary>
	/// After a 4-second line it locks movement, shows the white overlay and plays pxBallAnim.
	/// CompletePxball continues the flow from there.
	/// </summary>
	IEnumerator PixelballTut() {

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Ei! Tente pegar esse pixelmon!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡Hola! Intenta atrapar ese pixelmon!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "마리아 :이 봐! 그 pixelmon 잡으려고!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: เฮ้! พยายามจับ pixelmon ที่!";
			break;
		default:
			ui.script.text = "Mary : Hey! Try to catch that pixelmon!";
			break;
		}

		yield return new WaitForSeconds(4.0f);
		fp.enabled = false;
		ui.UJ.ResetJoystick();
		joystick.SetActive(false);

		FaceGyar();
		FadeIn();
		ui.white.gameObject.SetActive(true);
		ui.white.CrossFadeAlpha(1.0f,1.0f,false);

		yield return new WaitForSeconds(1.0f);
		UIAnim.Play("pxBallAnim",-1,0.0f);
		ui.shotBlocker.gameObject.SetActive(false);
	}

	/// <summary>
	/// Waits until the player takes out a ball (ballIndex becomes 0), then locks movement and shows
	/// the throw prompt. The throw button is held non-interactable for about 6 seconds before
	/// control is restored.
	/// </summary>
	IEnumerator PixelballTut2() {
		pxTranslate px = FindObjectOfType<pxTranslate>();

		yield return new WaitForSeconds(1.0f);

		while(ballIndex == 1) {
			yield return null;
		}

		fp.enabled = false;
		ui.UJ.ResetJoystick();
		joystick.SetActive(false);

		FaceGyar();
		FadeIn();
		px.blker.SetActive(true);
		yield return new WaitForSeconds(2.5f);

		ui.throwBttn.GetComponent<Button>().interactable = false;
		ui.white.gameObject.SetActive(true);
		ui.white.CrossFadeAlpha(1.0f,1.0f,false);

		yield return new WaitForSeconds(1.0f);
		ui.pixelballBttn.SetActive(true);
		px.three.gameObject.SetActive(true);

		yield return new WaitForSeconds(5.0f);
		ui.throwBttn.GetComponent<Button>().interactable = true;
		px.three.gameObject.SetActive(false);
		px.blker.SetActive(false);
		ui.white.CrossFadeAlpha(0.0f,1.0f,false);

		fp.enabled = true;
		joystick.SetActive(true);
		px.blker.SetActive(false);
		ui.UJ.ResetJoystick();
		FadeOut();

		// Puts time scale back to 1, undoing any doubling from the Space key in Update.
		Time.timeScale = 1.0f;
		yield return new WaitForSeconds(1.0f);
		ui.white.gameObject.SetActive(false);

		// From 30 seconds on, Ads is called every 60 seconds until this component is destroyed.
		InvokeRepeating("Ads",30.0f, 60.0f);
	}

	/// <summary>
	/// Takes the thrown ball object. If the creature is still aiming, the ball is released at once.
	/// Otherwise the materials swap and the caught animation plays for 5 seconds before the roll.
	/// </summary>
	public IEnumerator CatchGyar(GameObject g) {

		if(gyarAttacking) {
			g.GetComponent<PxBall>().NotCaught();
			yield break;
		}

		capturingGyar = true;
		ToggleMats();
		_environ.GetComponent<Animator>().Play("GyarCaught",-1,0.0f);
		yield return new WaitForSeconds(5.0f);

		// The odds depend on the balls left after this throw; a roll below 10 succeeds. More than
		// 4 left always fails. With 4 left the chance is 10/100 = 10%, with 3 it is 10/80 = 12.5%,
		// with 2 it is 10/70 ≈ 14.3% and with 1 it is 10/30 ≈ 33.3%. With 0 left, rand stays 100
		// and the capture fails.
		if(balls > 4) {
			g.GetComponent<PxBall>().NotCaught();
			_environ.GetComponent<Animator>().Play("GyarRevert",-1,0.0f);
			// Reverts the materials 2 seconds after the release animation starts.
			Invoke("ToggleMats",2.0f);
			StartCoroutine(FailedCapture());
		} else {
			float rand = 100.0f;

			switch(balls) {
			case 4:
				rand = Random.Range(0.0f,100.0f);
				break;
			case 3:
				rand = Random.Range(0.0f,80.0f);
				break;
			case 2:
				rand = Random.Range(0.0f,70.0f);
				break;
			case 1:
				rand = Random.Range(0.0f,30.0f);
				break;
			default:
				break;
			}

			if(rand < 10.0f) {
				g.GetComponent<PxBall>().Caught();
				StartCoroutine(Caught());
			} else {
				g.GetComponent<PxBall>().NotCaught();
				_environ.GetComponent<Animator>().Play("GyarRevert",-1,0.0f);
				Invoke("ToggleMats",2.0f);
				StartCoroutine(FailedCapture());
			}
		}
	}

	/// <summary>
	/// Clearing capturingGyar releases any AttackLoop that is waiting on it.
	/// </summary>
	IEnumerator FailedCapture() {
		capturingGyar = false;

		yield return new WaitForSeconds(2.0f);
		// StartCoroutine runs AttackCheck, and TargetFollow in turn, up to their first yield. The
		// marker is therefore already active when the loop below checks it, and the loop keeps
		// throwing blocked for the whole charge.
		StartCoroutine(AttackCheck());

		while(ChargeActive()) {
			if(!ui.shotBlocker.gameObject.activeInHierarchy)
				ui.shotBlocker.gameObject.SetActive(true);
			if(ui.throwBttn.gameObject.activeInHierarchy)
				ui.throwBttn.gameObject.SetActive(false);

			yield return null;
		}
	}

	/// <summary>
	/// Gives the player a 6-second window with the blocker hidden, then blocks again. It starts the
	/// next attack either at once or after a capture in progress has ended plus 2 seconds.
	/// </summary>
	IEnumerator AttackLoop() {

		ui.shotBlocker.gameObject.SetActive(false);
		yield return new WaitForSeconds(6.0f);
		ui.shotBlocker.gameObject.SetActive(true);

		if(!caughtGyar) {
			if(!capturingGyar) {
				StartCoroutine(AttackCheck());

				// A ball still held is put away: with ballIndex at 0, ThrowBall flips it to 1.
				if(ballIndex == 0) {
					ThrowBall();
				}
			} else if(capturingGyar) {
				while(capturingGyar) {
					yield return null;
				}

				yield return new WaitForSeconds(2.0f);
				StartCoroutine(AttackCheck());
			}
		}
	}

	/// <summary>
	/// Locks controls and switches to the happy theme. It sets the caught and escape flags on
	/// NewAssets1, then fades out and loads Menu about 6 seconds later.
	/// </summary>
	IEnumerator Caught() {
		Controls(1);
		FadeIn();
		FaceGirl();
		na.PlayTheme_(na.happy);
		na.caughtGyar = true;
		na.escapeScene = true;

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Ah, você pegou! Surpreendente!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡Oh, lo atrapaste! ¡Asombroso!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "마리아 : 오, 당신이 그것을 잡았어요! 놀랄 만한!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: โอ้คุณจับได้! น่าทึ่ง!";
			break;
		default:
			ui.script.text = "Mary : Oh, you caught it! Amazing!";
			break;
		}
			
		yield return new WaitForSeconds(4.0f);
		ui.blk.CrossFadeAlpha(1.0f, 1.0f, false);
		ui.script.text = "";

		yield return new WaitForSeconds(2.0f);
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// Stops both tracking loops after 2 seconds by clearing lookGyar, and then shows the
	/// out-of-balls line. It then enables EndTrig with an escape objective and plays GyarRelease 15
	/// seconds later.
	/// </summary>
	IEnumerator FinishNoBalls() {

		_environ.GetComponent<Animator>().Play("GyarInit",-1,0.0f);
		FadeIn();
		Controls(1);
		StartCoroutine(FaceGyar());
		StartCoroutine(FaceGyar2());

		yield return new WaitForSeconds(2.0f);
		lookGyar = false;
		FaceGirl();

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			ui.script.text = "Mary: Você está fora de pixelballs! Vamos sair daqui!";
			break;
		case SystemLanguage.Spanish:
			ui.script.text = "Mary: ¡Estás fuera de las bolas de pixel! ¡Vamos a salir de aquí!";
			break;
		case SystemLanguage.Korean:
			ui.script.text = "메리 : 당신은 pixelballs를 벗어났습니다! 여기서 나가자!";
			break;
		case SystemLanguage.Thai:
			ui.script.text = "Mary: คุณออกจาก pixelballs! ขอออกไปจากที่นี่!";
			break;
		default:
			ui.script.text = "Mary : You're out of pixelballs! Let's get out of here!";
			break;
		}
			
		yield return new WaitForSeconds(4.0f);
		ui.script.text = "";
		FadeOut();
		Controls(2);

		if(!animPanel_.gameObject.activeInHierarchy)
			animPanel_.gameObject.SetActive(true);
		else {
			animPanel_.gameObject.SetActive(false);
			animPanel_.gameObject.SetActive(true);
		}

		endTrig.SetActive(true);

		switch(Application.systemLanguage) {
		case SystemLanguage.Portuguese:
			objText.text = "Escapar";
			break;
		case SystemLanguage.Spanish:
			objText.text = "Escaparn";
			break;
		case SystemLanguage.Korean:
			objText.text = "탈출";
			break;
		case SystemLanguage.Thai:
			objText.text = "หนี";
			break;
		default:
			objText.text = "Escape";
			break;
		}

		yield return new WaitForSeconds(15);
		_environ.GetComponent<Animator>().Play("GyarRelease",-1,0.0f);
	}

	/// <summary>
	/// Marks the scene as escaped, locks controls, fades to black and loads Menu after 2 seconds.
	/// </summary>
	IEnumerator EndTrig() {
		na.escapeScene = true;
		ui.blk.CrossFadeAlpha(1.0f, 1.0f, false);
		Controls(1);

		yield return new WaitForSeconds(2.0f);
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// Locks controls, hides tpad, shakes the camera and plays the death sound and animation, then
	/// fades and loads Menu 3 seconds in.
	/// </summary>
	IEnumerator Die() {
		Controls(1);
		ui.tpad.gameObject.SetActive(false);
		CameraShaker.Instance.ShakeOnce(2f, 10f, 0f, 5.0f);
		ui.script.text = "";
		na.PlayDeath();
		fp.anim.Play("SelfDie",-1,0.0f);

		yield return new WaitForSeconds(1.0f);
		ui.blk.CrossFadeAlpha(1.0f,1.0f,false);

		yield return new WaitForSeconds(2.0f);
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// The marker is active from the start of TargetFollow until Explode hides it, so it is used as
	/// the flag for an attack in progress.
	/// </summary>
	bool ChargeActive() {
		return markTarget.activeInHierarchy;
	}

	public void Pause()
	{
		bool joyState = joystick.activeInHierarchy;
		// Any nonzero scale, including 2 from the Space key, pauses. A time scale of 0 also stops
		// WaitForSeconds timing in the coroutines above.
		if(Time.timeScale > 0.0f)
		{
			Time.timeScale = 0.0f;
		}
		else
		{
			Time.timeScale = 1.0f;
			joystick.SetActive(joyState);
		}
	}

	public void Quit()
	{
		// Time.timeScale carries over between scenes, so it is reset before Menu loads in case the
		// game was paused.
		Time.timeScale = 1.0f;
		Ads();
		PlayerPrefs.SetInt("Played",0);
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// Both AdColony popups are turned off before an interstitial ad is requested.
	/// </summary>
	void Ads() {
		AdOptions options = new AdOptions();
		options.ShowPostPopup = false;
		options.ShowPrePopup = false;
		AdColony.Ads.RequestInterstitialAd("YOUR_ADCOLONY_ZONE_ID", options);
	}
}
