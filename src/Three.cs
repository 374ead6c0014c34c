/*
 * Runs one scene of a creature game. At start it shows the overworld creature named by the
 * PlayerPrefs key "Slot1", fades in from black and plays a timed tutorial that raises potion UI
 * elements above their siblings while TipTxt shows localized tips. Four bool flags gate a chain of
 * events: Tut sets tutFinished, which Finish needs; the first Girl talk sets talkedToGirl, which
 * Rocket needs; Win sets battledTR, which opens Girl's reward branch. Each conversation hides the
 * joystick, stops fp, fades in the top and bottom bars, writes lines picked by
 * Application.systemLanguage into cc, then restores control.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Three : MonoBehaviour {

    public Animator UIAnim;
    /// <summary>
    /// Rocket switches this animator to "TalkMouth" while the guy speaks and back to "New State"
    /// once the battle begins.
    /// </summary>
    public Animator TRHead;
    public Text TipTxt;
    /// <summary>
    /// Gets every dialogue line and is emptied between conversations, directly or through
    /// TextClear.
    /// </summary>
    public Text cc;
    /// <summary>
    /// After the girl's reward talk, green25 is set to "25" and twentyFive is shown.
    /// </summary>
    public Text twentyFive;
    public Text green25;
    /// <summary>
    /// top and bottom are faded together by FadeIn and FadeOut; blk is a full-screen image whose
    /// alpha goes to 1 to black out the view and back to 0, each fade lasting 1 second.
    /// </summary>
    public Image top;
    public Image bottom;
    public Image blk;
    /// <summary>
    /// Init replaces this sprite for Bulbasaur and Squirtle, so Charmander keeps whatever sprite
    /// the Inspector assigned.
    /// </summary>
    public Image pkmSlot;
    public Image healthbar;
    /// <summary>
    /// Overworld creatures; Init and Win show the one in the slot, and Rocket hides it while its
    /// battle version is shown.
    /// </summary>
    public GameObject charmander;
    public GameObject bulbasaur;
    public GameObject squirtle;
    public GameObject fightPreview;
    public GameObject fightScene;
    /// <summary>
    /// Battle versions of the three creatures, switched on by Rocket according to the slot.
    /// </summary>
    public GameObject bttleChar;
    public GameObject bttleSquir;
    public GameObject bttleBulb;
    /// <summary>
    /// Hidden when the girl's reward talk starts and shown again by Win.
    /// </summary>
    public GameObject gpotionui;
    public Sprite bulbasaur_;
    public Sprite squirtle_;
    public AudioClip battleClip;
    public AudioClip backgroundMusic;

    [HideInInspector]
    public Stat s;

    /// <summary>
    /// Progression flags; the shown code only sets them to true and never resets them, so each
    /// story step can happen only once per scene load.
    /// </summary>
    bool tutFinished;
    bool talkedToGirl;
    bool battledTR;
    bool talkedToGirl2;

    /// <summary>
    /// SetHealthbar divides health by mxhealth, so mxhealth is expected to be above zero.
    /// </summary>
    public float health;
    public float mxhealth;

    /// <summary>
    /// Cached by Init and used by the coroutines and Pause; they stay null until Start has run.
    /// </summary>
    UltimateJoystick joystick;
    Camera cam;
    Transform player;
    Transform centereturn;
    Transform centerspot;
    FirstPersonController fp;
    MoveList ml;
    AudioSource a_;
    /// <summary>
    /// Rocket writes the battle creature's animator, its two types and its first move label into E.
    /// </summary>
    public MoveExecuter E;

    /// <summary>
    /// Runs in Awake, so it happens before Start and Init on this object.
    /// </summary>
    void Awake () {
        PokemonStats.Instance.A ();
    }

    /// <summary>
    /// Init has to fill in the cached references before any coroutine uses them; the tutorial then
    /// starts at once.
    /// </summary>
    void Start () {
        Init ();
        StartCoroutine (Tut ());
    }

    /// <summary>
    /// Shows only the overworld creature named by "Slot1"; a missing key returns an empty string
    /// and matches no case, so no creature is shown.
    /// </summary>
    void Init () {
        joystick = FindObjectOfType<UltimateJoystick> ();
        a_ = GetComponent<AudioSource> ();
        //set up pokemon slots
        switch (PlayerPrefs.GetString ("Slot1")) {
        case "Charmander":
            charmander.SetActive (true);
            break;
        case "Bulbasaur":
            bulbasaur.SetActive (true);
            pkmSlot.sprite = bulbasaur_;
            break;
        case "Squirtle":
            squirtle.SetActive (true);
            pkmSlot.sprite = squirtle_;
            break;
        }
		// The black image is turned on and faded from 1 to 0 over 1 second, so the scene fades in;
		// top and bottom get a duration of 0 so they are hidden at once.
		blk.gameObject.SetActive(true);
        blk.CrossFadeAlpha (0, 1, false);
        top.CrossFadeAlpha (0, 0, false);
        bottom.CrossFadeAlpha (0, 0, false);
        cam = Camera.main;
        // Needs a Player-tagged object and objects named CenterSpot and CenterReturn; the
        // FirstPersonController is looked up on the player and its parents.
        player = GameObject.FindWithTag ("Player").transform;
        centerspot = GameObject.Find ("CenterSpot").transform;
        centereturn = GameObject.Find ("CenterReturn").transform;
        fp = player.GetComponentInParent<FirstPersonController> ();
    }

    void Update () {
        // Space toggles fast-forward through PokemonStats on any frame, including while paused.
        if (Input.GetKeyDown (KeyCode.Space)) {
            PokemonStats.FastForwardToggle ();
        }

    }

    //controls the tutorial explaining the different kinds of potions
    IEnumerator Tut () {
        // GameObject.Find only returns active objects, so Diamonds, Gold and Green must be active
        // at this point.
        GameObject diamonds = GameObject.Find ("Diamonds");
        GameObject gold = GameObject.Find ("Gold");
        GameObject green = GameObject.Find ("Green");

        int dIndex = diamonds.transform.GetSiblingIndex ();
        int gIndex = gold.transform.GetSiblingIndex ();
        // gindex (lowercase) holds Green's index and gIndex holds Gold's, so the two names differ
        // only in case.
        int gindex = green.transform.GetSiblingIndex ();

        TextTranslate (1);

        diamonds.transform.SetAsLastSibling ();

        yield return new WaitForSeconds (3f);

        TextTranslate (2);

        // Diamonds goes back to its saved index before Gold is raised, so only one element sits on
        // top at a time.
        diamonds.transform.SetSiblingIndex (dIndex);
        gold.transform.SetAsLastSibling ();

        yield return new WaitForSeconds (3f);

        gold.transform.SetSiblingIndex (gIndex);
        green.transform.SetAsLastSibling ();

        TextTranslate (3);

        yield return new WaitForSeconds (3f);

        green.transform.SetSiblingIndex (gindex);

        TextTranslate (4);

        yield return new WaitForSeconds (3f);

        TextTranslate (5);

        yield return new WaitForSeconds (3f);

        TextTranslate (6);

        yield return new WaitForSeconds (3f);

        TextTranslate (7);

        // Set only after the final prompt, so taps that reach Finish before this do nothing.
        tutFinished = true;

    }

    //this is what happens when talked to the girl in the city
    IEnumerator Girl () {
        // was the girl talked to yet?
        if (!talkedToGirl) {
            //get the components
            Transform girl = GameObject.Find ("LittleGirl").transform;
            Transform tr = GameObject.Find ("HumanTR").transform;
            Transform gSpot = girl.Find ("Spot");

            // The girl's Look component is enabled for the first talk and disabled in the reward
            // talk.
            girl.GetComponent<Look> ().enabled = true;
            // Control is locked in this order: reset joystick input, hide the joystick's parent,
            // then stop fp. It is released in the reverse order at the end.
            joystick.ResetJoystick ();
            joystick.transform.parent.gameObject.SetActive (false);
            fp.Stop ();
            FadeIn ();
            // The x and z come from the girl's Spot, but the y comes from this component's own
            // transform.
            Vector3 targetPostition = new Vector3 (gSpot.position.x, transform.position.y, gSpot.position.z);
            player.LookAt (targetPostition);
            // Sets the camera's world rotation to identity, which clears any pitch or roll left
            // over from looking around.
            cam.transform.rotation = Quaternion.identity;

            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.English:
                cc.text = "Girl : Hey! You! Can you help me?";
                break;
            case SystemLanguage.Spanish:
                cc.text = "Chica: ¡Hola! ¡Tú! ¿Me puedes ayudar?";
                break;
            case SystemLanguage.Korean:
                cc.text = "귀하의 레벨 경험";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Girl: Hey! Você! Pode me ajudar?";
                break;
            case SystemLanguage.Thai:
                cc.text = "ประสบการณ์ระดับของคุณ";
                break;
            default:
                cc.text = "Girl : Hey! You! Can you help me?";
                break;
            }

            yield return new WaitForSeconds (4f);

            // Turns the player toward HumanTR for the second line, so the player faces whoever is
            // being talked about.
            Vector3 tar = new Vector3 (tr.position.x, transform.position.y, tr.position.z);
            player.LookAt (tar);

            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.Spanish:
                cc.text = "Chica: ¡Ese chico malo de allí tomó mi poción verde!";
                break;
            case SystemLanguage.Korean:
                cc.text = "여자 : 저기 의미 남자가 내 녹색 물약을했다!";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Menina: isso significa que o cara lá pegou minha poção verde!";
                break;
            case SystemLanguage.Thai:
                cc.text = "สาว: นั่นหมายความว่าคนที่แต่งตัวประหลาดไปที่นั่นเอายาสีเขียวของฉัน!";
                break;
            default:
                cc.text = "Girl : That mean guy over there took my green potion!";
                break;
            }

            yield return new WaitForSeconds (4f);

            FadeOut ();

            cc.text = string.Empty;
            joystick.transform.parent.gameObject.SetActive (true);
            joystick.ResetJoystick ();
            fp.enabled = true;

            // Set only after the whole dialogue has run; Rocket refuses to start until this is
            // true.
            talkedToGirl = true;

        } else if (battledTR) {

            if (!talkedToGirl2) {
                gpotionui.SetActive (false);

                Transform girl = GameObject.Find ("LittleGirl").transform;
                Transform tr = GameObject.Find ("HumanTR").transform;
                Transform gSpot = girl.Find ("Spot");

                girl.GetComponent<Look> ().enabled = false;
                joystick.ResetJoystick ();
                joystick.transform.parent.gameObject.SetActive (false);
                fp.Stop ();
                FadeIn ();
                Vector3 targetPostition = new Vector3 (gSpot.position.x, transform.position.y, gSpot.position.z);
                player.LookAt (targetPostition);
                cam.transform.rotation = Quaternion.identity;

                // Layer -1 with normalized time 0 restarts the "Cheer" state from its first frame.
                girl.GetComponent<Animator> ().Play ("Cheer", -1, 0);

                switch (Application.systemLanguage) {
                //--Language generating to the player device standard--
                case SystemLanguage.English:
                    cc.text = "Girl : You have my green potion! Thank you so much!";
                    break;
                case SystemLanguage.Spanish:
                    cc.text = "Chica: ¡Tienes mi poción verde! Muchas gracias!";
                    break;
                case SystemLanguage.Korean:
                    cc.text = "여자 : 당신은 내 녹색 물약을 가지고! 정말 고맙습니다!";
                    break;
                case SystemLanguage.Portuguese:
                    cc.text = "Menina: você tem minha poção verde! Muito obrigado!";
                    break;
                case SystemLanguage.Thai:
                    cc.text = "สาว: คุณมียาสีเขียวของฉัน! ขอบคุณมาก!คุณ";
                    break;
                default:
                    cc.text = "Girl : You have my green potion! Thank you so much!";
                    break;
                }

                yield return new WaitForSeconds (4f);

                switch (Application.systemLanguage) {
                //--Language generating to the player device standard--
                case SystemLanguage.Spanish:
                    cc.text = "Chica: ¡Aquí tienes 25 poción verde para tus problemas!";
                    break;
                case SystemLanguage.Korean:
                    cc.text = "여자 : 여기 귀하의 문제에 대 한 25 녹색 물약입니다!";
                    break;
                case SystemLanguage.Portuguese:
                    cc.text = "Girl: Aqui estão 25 poções verdes para seus problemas!";
                    break;
                case SystemLanguage.Thai:
                    cc.text = "สาว: นี่คือยาสีเขียว 25 ข้อสำหรับปัญหาของคุณ!";
                    break;
                default:
                    cc.text = "Girl : Here's 25 green potion for your troubles!";
                    break;
                }

                yield return new WaitForSeconds (4f);

                FadeOut ();

                cc.text = string.Empty;

                joystick.transform.parent.gameObject.SetActive (true);
                joystick.ResetJoystick ();
                fp.enabled = true;
                // This branch also sets fp.canWalk, as Win does; the first talk only sets
                // fp.enabled.
                fp.canWalk = true;

                talkedToGirl2 = true;

                // The reward counter appears 1 second after control returns to the player.
                yield return new WaitForSeconds (1f);

                green25.text = "25";
                twentyFive.gameObject.SetActive (true);

            } else {

                FadeIn ();

                switch (Application.systemLanguage) {
                //--Language generating to the player device standard--
                case SystemLanguage.English:
                    cc.text = "Girl : Thank you...";
                    break;
                case SystemLanguage.Spanish:
                    cc.text = "Chica: Gracias ...";
                    break;
                case SystemLanguage.Korean:
                    cc.text = "여자 : 고마워요.";
                    break;
                case SystemLanguage.Portuguese:
                    cc.text = "Menina: Obrigado ...";
                    break;
                case SystemLanguage.Thai:
                    cc.text = "สาว: ขอบคุณ ...";
                    break;
                default:
                    cc.text = "Girl : Thank you...";
                    break;
                }

                // Invoke finds methods by their string name, so renaming FadeOut or TextClear
                // breaks these calls without a compile error.
                Invoke ("FadeOut", 2f);
                Invoke ("TextClear", 2f);

            }

        }

    }

    //Controls the Rocket Battle for tapping event
    IEnumerator Rocket () {
        if (talkedToGirl && !battledTR) {

            joystick.ResetJoystick ();
            joystick.transform.parent.gameObject.SetActive (false);
            fp.Stop ();
            FadeIn ();
            TRHead.Play ("TalkMouth");

            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.English:
                cc.text = "Guy : What do you want? Chump...";
                break;
            case SystemLanguage.Spanish:
                cc.text = "Guy: ¿Qué quieres? Cabeza...";
                break;
            case SystemLanguage.Korean:
                cc.text = "Man : 원하는 무엇입니까? 바보...";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Homem: o que você quer? Chump ...";
                break;
            case SystemLanguage.Thai:
                cc.text = "ผู้ชาย: คุณต้องการอะไร? คนโง่ ...";
                break;
            default:
                cc.text = "Guy : What do you want? Chump...";
                break;
            }

            yield return new WaitForSeconds (4f);

            cc.text = string.Empty;

            fightPreview.SetActive (true);
            a_.clip = battleClip;
            a_.Play ();

            yield return new WaitForSeconds (3.5f);

            blk.CrossFadeAlpha (1, 1, false);

            yield return new WaitForSeconds (1f);

            fightPreview.SetActive (false);
            fightScene.SetActive (true);
            // ml is read here, so it stays null until the first battle starts.
            ml = fightScene.GetComponent<MoveList> ();

            yield return new WaitForSeconds (1f);

            // The player is deactivated while the screen is still black, so the swap cannot be
            // seen.
            player.gameObject.SetActive (false);
            blk.CrossFadeAlpha (0, 1, false);

            FadeOut ();
            TRHead.Play ("New State");
            //get pokemon form slots
            switch (PlayerPrefs.GetString ("Slot1")) {
            case "Charmander":
                charmander.SetActive (false);
                bttleChar.SetActive (true);
                E.currentAnimation = bttleChar.GetComponent<Animator> ();
                E.MyType = MoveExecuter.PokemonType.Fire;
                E.MyType2 = MoveExecuter.PokemonType.None;
                ml.ChangeCurrentPokemon ("Charmander", bttleChar);
                E.bp.move1Txt.text = "Scratch";
                ml.Move1 = "Scratch";
                ml.Move2 = string.Empty;
                ml.Move3 = string.Empty;
                ml.Move4 = string.Empty;
                break;
            case "Bulbasaur":
                bulbasaur.SetActive (false);
                bttleBulb.SetActive (true);
                E.currentAnimation = bttleBulb.GetComponent<Animator> ();
                E.MyType = MoveExecuter.PokemonType.Grass;
                E.MyType2 = MoveExecuter.PokemonType.Poison;
                ml.ChangeCurrentPokemon ("Bulbasaur", bttleBulb);
                E.bp.move1Txt.text = "Tackle";
                ml.Move1 = "Tackle";
                ml.Move2 = string.Empty;
                ml.Move3 = string.Empty;
                ml.Move4 = string.Empty;
                break;
            case "Squirtle":
                squirtle.SetActive (false);
                bttleSquir.SetActive (true);
                E.currentAnimation = bttleSquir.GetComponent<Animator> ();
                E.MyType = MoveExecuter.PokemonType.Water;
                E.MyType2 = MoveExecuter.PokemonType.None;
                ml.ChangeCurrentPokemon ("Squirtle", bttleSquir);
                E.bp.move1Txt.text = "Tackle";
                ml.Move1 = "Tackle";
                ml.Move2 = string.Empty;
                ml.Move3 = string.Empty;
                ml.Move4 = string.Empty;
                break;
            }
            // Find only returns active objects, so an active object named Grimer must exist once
            // fightScene is on.
            ml.ChangeCurrentE_Pokemon ("Grimer", GameObject.Find ("Grimer"));
        }
    }

    //Coroutines that controls the end of the battle
    public IEnumerator Win () {
        SetHealthbar ();
        blk.CrossFadeAlpha (1, 1, false);

        yield return new WaitForSeconds (1f);

        fightScene.SetActive (false);
        player.gameObject.SetActive (true);
		// Removes the world object named "gpotion" once the battle is won.
		Destroy (GameObject.Find ("gpotion"));
		switch (PlayerPrefs.GetString ("Slot1")) {
		case "Charmander":
			charmander.SetActive (true);
			break;
		case "Bulbasaur":
			bulbasaur.SetActive (true);
			break;
		case "Squirtle":
			squirtle.SetActive (true);
			break;
		}

        blk.CrossFadeAlpha (0, 1, false);

        joystick.transform.parent.gameObject.SetActive (true);
        gpotionui.SetActive (true);
        joystick.ResetJoystick ();
        // Puts the background clip back, because Rocket left battleClip on the shared AudioSource.
        a_.clip = backgroundMusic;
        a_.Play ();
        fp.enabled = true;
        fp.canWalk = true;
        battledTR = true;
    }

    //Methods that controls UI
    void FadeOut () {
        top.CrossFadeAlpha (0, 1, false);
        bottom.CrossFadeAlpha (0, 1, false);
    }

    void FadeIn () {
        top.CrossFadeAlpha (1, 1, false);
        bottom.CrossFadeAlpha (1, 1, false);
    }

    /// <summary>
    /// Fill is a ratio, for example health 30 and mxhealth 60 give a bar that is half full.
    /// </summary>
    void SetHealthbar () {
        healthbar.fillAmount = health / mxhealth;
    }

    /// <summary>
    /// Exists so that Invoke can clear the dialogue after a delay.
    /// </summary>
    void TextClear () {
        cc.text = string.Empty;
    }

    //Center methods
    IEnumerator CenterLeave () {
        blk.CrossFadeAlpha (1, 1, false);

        yield return new WaitForSeconds (1f);

        player.position = centereturn.position;
        player.rotation = centereturn.rotation;

        blk.CrossFadeAlpha (0, 1, false);
    }

    IEnumerator GoCenter () {
        blk.CrossFadeAlpha (1, 1, false);

        yield return new WaitForSeconds (1f);

        player.position = centerspot.position;
        player.rotation = centerspot.rotation;

        blk.CrossFadeAlpha (0, 1, false);
    }

    /// <summary>
    /// Timeline: a 3 second greeting, a 1 second fade to black, then the bar is filled while the
    /// screen stays black for 3 seconds, a 1 second fade in, and a 3 second closing line. Only
    /// healthbar.fillAmount changes; health is left as it was, so a later SetHealthbar draws from
    /// health and mxhealth again.
    /// </summary>
    IEnumerator Heal () {
        FadeIn ();

        switch (Application.systemLanguage) {
        //--Language generating to the player device standard--
        case SystemLanguage.English:
            cc.text = "Nurse : Hello! I will heal your pixelmon...";
            break;
        case SystemLanguage.Spanish:
            cc.text = "Enfermera: ¡Hola! Sanaré tu pixelmon ...";
            break;
        case SystemLanguage.Korean:
            cc.text = "간호사 : 안녕! 나는 당신의 pixelmon을 치유합니다 ...";
            break;
        case SystemLanguage.Portuguese:
            cc.text = "Enfermeira: Olá! Vou curar seu pixelmon ...";
            break;
        case SystemLanguage.Thai:
            cc.text = "พยาบาล: สวัสดี! ฉันจะรักษาพิกเซลของคุณ ...";
            break;
        default:
            cc.text = "Nurse : Hello! I will heal your pixelmon...";
            break;
        }

        yield return new WaitForSeconds (3f);

        cc.text = string.Empty;

        blk.CrossFadeAlpha (1, 1, false);

        yield return new WaitForSeconds (1f);

        healthbar.fillAmount = 1f;

        yield return new WaitForSeconds (3f);

        blk.CrossFadeAlpha (0, 1, false);

        yield return new WaitForSeconds (1f);

        switch (Application.systemLanguage) {
        //--Language generating to the player device standard--
        case SystemLanguage.English:
            cc.text = "Nurse : Your pixelmon are now fully healed!";
            break;
        case SystemLanguage.Spanish:
            cc.text = "Enfermera: ¡tu pixelmon ahora está completamente curado!";
            break;
        case SystemLanguage.Korean:
            cc.text = "간호사 : 귀하의 픽셀 몬은 이제 완전히 치유되었습니다!";
            break;
        case SystemLanguage.Portuguese:
            cc.text = "Enfermeira: seu pixelmon está agora completamente curado!";
            break;
        case SystemLanguage.Thai:
            cc.text = "พยาบาล: pixelmon ของคุณกำลังหายขาดอย่างสมบูรณ์!";
            break;
        default:
            cc.text = "Nurse : Your pixelmon are now fully healed!";
            break;
        }

        yield return new WaitForSeconds (3f);

        cc.text = string.Empty;

        FadeOut ();
    }

    //controls quitting the game and starting from the menu
    IEnumerator Quit () {
        Time.timeScale = 1;
        blk.CrossFadeAlpha (1, 1, false);
        yield return new WaitForSeconds (1f);
        UnityEngine.SceneManagement.SceneManager.LoadScene ("Menu");
    }

    //pause and unpause against pauses the game 
    public void Pause () {
        if (Time.timeScale > 0) {
            Time.timeScale = 0;
            joystick.gameObject.SetActive (false);
            return;
        }

        Time.timeScale = 1;
        joystick.gameObject.SetActive (true);
    }

    //Destroy the Blocker and tutorial InfoPanel
    //And then play the background music
    public void Finish () {
        if (tutFinished) {
            Destroy (GameObject.Find ("Blocker"));
            Destroy (GameObject.Find ("InfoPanel"));
            a_.Play ();
        }
    }

    //Games Translation
    void TextTranslate (int i) {

        switch (i) {
        case 1:
            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.Spanish:
                TipTxt.text = "Poción de salud: se usa para restaurar la salud.";
                break;
            case SystemLanguage.Korean:
                TipTxt.text = "건강 회복에 사용됩니다.";
                break;
            case SystemLanguage.Portuguese:
                TipTxt.text = "Poção de saúde: usado para restaurar a saúde.";
                break;
            case SystemLanguage.Thai:
                TipTxt.text = "Health Potion: ใช้เพื่อฟื้นฟูสุขภาพ";
                break;
            }
            break;
        case 2:
            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.Spanish:
                TipTxt.text = "Oro: utilizado como moneda";
                break;
            case SystemLanguage.Korean:
                TipTxt.text = "금 : 통화로 사용";
                break;
            case SystemLanguage.Portuguese:
                TipTxt.text = "Ouro: usado como moeda";
                break;
            case SystemLanguage.Thai:
                TipTxt.text = "ทอง: ใช้เป็นสกุลเงิน";
                break;
            default:
                TipTxt.text = "Gold: Used as currency";
                break;
            }
            break;
        case 3:
            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.Spanish:
                TipTxt.text = "Poción verde: se usa para aumentar la experiencia";
                break;
            case SystemLanguage.Korean:
                TipTxt.text = "녹색 물약 : 경험 증가에 사용";
                break;
            case SystemLanguage.Portuguese:
                TipTxt.text = "Poção verde: usado para aumentar a experiência";
                break;
            case SystemLanguage.Thai:
                TipTxt.text = "Green Potion: ใช้เพื่อเพิ่มประสบการณ์";
                break;
            default:
                TipTxt.text = "Green Potion : Used to increase experience";
                break;
            }
            break;
        case 4:
            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.Spanish:
                TipTxt.text = "Nombre: su nombre actual";
                break;
            case SystemLanguage.Korean:
                TipTxt.text = "이름 : 현재 이름";
                break;
            case SystemLanguage.Portuguese:
                TipTxt.text = "Nome: seu nome atual";
                break;
            case SystemLanguage.Thai:
                TipTxt.text = "ชื่อ: ชื่อปัจจุบันของคุณ";
                break;
            default:
                TipTxt.text = "Name : Your Current Name";
                break;
            }
            break;
        case 5:
            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.Spanish:
                TipTxt.text = "Tu experiencia de batalla";
                break;
            case SystemLanguage.Korean:
                TipTxt.text = "전투 경험";
                break;
            case SystemLanguage.Portuguese:
                TipTxt.text = "Sua experiência de batalha";
                break;
            case SystemLanguage.Thai:
                TipTxt.text = "ประสบการณ์การรบของคุณของคุณ";
                break;
            default:
                TipTxt.text = "Your current battle experience";
                break;
            }
            break;
        case 6:
            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.Spanish:
                TipTxt.text = "Tu experiencia de nivel";
                break;
            case SystemLanguage.Korean:
                TipTxt.text = "귀하의 레벨 경험";
                break;
            case SystemLanguage.Portuguese:
                TipTxt.text = "Sua experiência de nível";
                break;
            case SystemLanguage.Thai:
                TipTxt.text = "ประสบการณ์ระดับของคุณ";
                break;
            default:
                TipTxt.text = "Your current level experience";
                break;
            }
            break;
        case 7:
            // Step 7 writes to the Text under Blocker instead of TipTxt. Its alpha is set to 0 at
            // once and then faded to 1 over 1 second, so the prompt fades in.
            Text g = GameObject.Find ("Blocker").GetComponentInChildren<Text> ();
            g.gameObject.SetActive (true);
            g.CrossFadeAlpha (0, 0, false);
            g.CrossFadeAlpha (1, 1, false);
            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.English:
                g.text = "Tap Anywhere to Continue..";
                break;
            case SystemLanguage.Spanish:
                g.text = "Toque en cualquier lugar para continuar..";
                break;
            case SystemLanguage.Korean:
                g.text = "계속하려면 아무 곳이나 누릅니다.";
                break;
            case SystemLanguage.Portuguese:
                g.text = "Toque em qualquer lugar para continuar ..";
                break;
            case SystemLanguage.Thai:
                g.text = "ประสบการณ์ระดับของคุณ...";
                break;
            }
            break;
        // Step 9 writes to cc, the dialogue text, not to TipTxt.
        case 9:
            switch (Application.systemLanguage) {
            //--Language generating to the player device standard--
            case SystemLanguage.English:
                cc.text = "Your current level experience";

                break;
            case SystemLanguage.Spanish:
                cc.text = "Tu experiencia de nivel";

                break;
            case SystemLanguage.Korean:
                cc.text = "귀하의 레벨 경험";
                break;
            case SystemLanguage.Portuguese:
                cc.text = "Sua experiência de nível";

                break;
            case SystemLanguage.Thai:
                cc.text = "ประสบการณ์ระดับของคุณ";

                break;
            }
            break;
        }
    }
}
