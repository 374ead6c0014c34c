/*
 * Runs one scripted rival encounter: an intro cutscene, a chase, a single turn-based battle, and a
 * return to the Menu scene. All the state lives in fields of one MonoBehaviour that its coroutines
 * share. Start hides the player and plays Intro. X starts Chase, which has the rival's
 * NavMeshAgent follow the player until S clears the chase flag, then swaps to the battle view and
 * loads both sides through CheckPokemon and CheckEnemyPokemon. Each player move runs ExecuteMove,
 * deals damage through per-type charts and starts EnemyAttack, which answers with the enemy's move
 * and hands control back through CheckHealth. A health total at or below zero leads through Die
 * and WaitPanel to a closing rival line and a load of the Menu scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.AI;

/// <summary>
/// The coroutines below share every cutscene and battle value through instance fields. The
/// inspector references are used without null checks, so each one must be assigned in the scene
/// before play.
/// </summary>
public class One : MonoBehaviour {
	/// <summary>
	/// blk is faded to alpha 1 to hide each cut and back to 0 to show the next view. top and bottom
	/// are the two bar images whose alpha Intro, X and TopBottomToggle set.
	/// </summary>
	public Image blk,top,bottom;
	/// <summary>
	/// Introtxt is visible only during Intro. CC carries the chase line and is emptied when the
	/// battle view appears. bttleTxt carries every move message and the rival's closing line.
	/// </summary>
	public Text Introtxt,CC,bttleTxt;
	/// <summary>
	/// The coroutines switch these scene objects on and off. cam1 to cam3 are the intro shots in
	/// order, Gary is the chasing rival, and bp is shown while the player may pick a move. mych,
	/// mysq and myb are the player's models, and ch, sq and b are the enemy's. Each model needs an
	/// Animator, a CurrentHealth, a HealthBar child and a Pokemon or EnemyPokemon component,
	/// because the setup methods fetch these without checks.
	/// </summary>
	public GameObject IntroAn,cam1,cam2,cam3,Gary,
	panels,
	bp,
	mych,mysq,myb,
	ch,sq,b,battle;

	/// <summary>
	/// When the chase ends, audio_ gets its clip replaced by battle_, so whatever it was playing
	/// stops instead of mixing with the battle track.
	/// </summary>
	public AudioSource audio_;
    public AudioClip battle_;
    /// <summary>
    /// player, joystick and ai2 are cached once in Start. Later code only toggles them, and once
    /// they are inactive these cached references are the only way to reach them.
    /// </summary>
    GameObject player;
    GameObject joystick;
	GameObject ai2;
    RotateCamera rc;
    /// <summary>
    /// chase keeps Chase's follow loop running. Chase sets it true, and S is the only code that
    /// sets it false.
    /// </summary>
    bool chase;

    private void Awake(){
        // Awake runs before Start on this object, so this call happens before any of the scene
        // lookups here. PokemonStats.Instance must already exist, or the call throws
        // NullReferenceException.
        PokemonStats.Instance.A();
    }

    void Start(){
    	// Find and FindWithTag return only active objects, so these lookups must run before the
    	// SetActive(false) calls below. After that, the cached fields are the only handle on these
    	// objects. A missing object leaves its field null, and the next SetActive call on it
    	// throws.
    	player = GameObject.FindWithTag("Player");
    	joystick = GameObject.Find("Joystick");
		ai2 = GameObject.Find("AI2");
    	// FindObjectOfType returns the first active RotateCamera, or null if there is none. Chase
    	// later disables rc without a check, so the scene needs one.
    	rc = FindObjectOfType<RotateCamera>();
    	joystick.SetActive(false);
		player.SetActive(false);
		ai2.SetActive(false);
		// blk starts opaque, so the first frames are black until Intro's first fade uncovers the
		// scene.
		blk.gameObject.SetActive(true);
    	// The coroutine is started by its name string, which the compiler does not check, so
    	// renaming Intro means changing this string too. The string form also lets
    	// StopCoroutine("Intro") stop it by name.
    	StartCoroutine("Intro");
    }

    IEnumerator Intro(){
    	// Timeline at time scale 1: black clears over 0 to 1 s, the text appears at 2 s, AI2 and
    	// cam2 at 4.6 s, and cam3 at 8.2 s. Black returns over 12.2 to 13.2 s, and the player
    	// takes over at 13.2 s. The false argument keeps every fade on scaled time, so Space's 2x
    	// speed halves this whole sequence.
    	blk.CrossFadeAlpha(0f,1f,false);
    	yield return new WaitForSeconds(2);
    	// The intro text appears 2 s in, after the black image has cleared, and stays until the
    	// last step of this coroutine hides it.
    	Introtxt.gameObject.SetActive(true);
		yield return new WaitForSeconds(2.6f);
		// ai2 exists only for the cam2 shot. It is shown together with cam2 here and hidden
		// together with it 3.6 s later, when cam3 takes over.
		ai2.SetActive(true);
		cam1.SetActive(false);
		cam2.SetActive(true);
		yield return new WaitForSeconds(3.6f);
		ai2.SetActive(false);
		cam2.SetActive(false);
		cam3.SetActive(true);
		yield return new WaitForSeconds(4f);
		// Black returns over 1 s and the wait below matches that length, so the bar, camera and
		// control changes after it happen while the screen is fully covered.
		blk.CrossFadeAlpha(1f,1f,false);
		yield return new WaitForSeconds(1f);
		// A zero duration sets the bars to alpha 0 at once, hidden behind the black image. tog is
		// not touched, so it still reads 1 when the first TopBottomToggle runs in Chase.
		top.CrossFadeAlpha(0f,0f,false);
		bottom.CrossFadeAlpha(0f,0f,false);
		// Black starts clearing over 1 s, and the changes below land in the same frame, so the
		// player regains control as the fade begins.
		blk.CrossFadeAlpha(0f,1f,false);
		IntroAn.SetActive(false);
		// Start deactivated player and joystick, and they come back only here, about 13.2 s into
		// the intro at time scale 1.
		player.SetActive(true);
		joystick.SetActive(true);
		Introtxt.gameObject.SetActive(false);
    }

    /// <summary>
    /// This starts the encounter: the letterbox bars fade in, the rival appears, the joystick is
    /// taken away and Chase runs the chase.
    /// </summary>
    IEnumerator X(){
    	// The bars fade to alpha 1 without changing tog, which has held 1 since start-up, so the
    	// first TopBottomToggle in Chase fades them out again.
    	top.CrossFadeAlpha(1f,1f,false);
    	bottom.CrossFadeAlpha(1f,1f,false);
    	Gary.SetActive(true);
    	// The joystick is hidden for the rest of the encounter. Intro is the only place in this
    	// class that turns it on.
    	joystick.SetActive(false);
    	// Chase starts before the 2 s wait below, so the rival already follows the player while
    	// its collider is still a trigger.
    	StartCoroutine("Chase");
    	yield return new WaitForSeconds(2f);
    	// During those first 2 seconds the capsule only reports overlaps and does not block the
    	// player. After this line it collides normally.
    	Gary.GetComponent<CapsuleCollider>().isTrigger = false;
    }

    /// <summary>
    /// tog records which way the next toggle goes: 1 fades the bars out and stores 2, and any other
    /// value fades them in and stores 1. It never reads the images' real alpha, so fades done
    /// elsewhere, as in Intro and X, do not update it.
    /// </summary>
    int tog = 1;
    /// <summary>
    /// In battle the calls alternate: Chase's call hides the bars for move choice, UseMove's call
    /// shows them while attacks play, and CheckHealth(1) hides them again when bp returns. One
    /// extra or missing call reverses the direction of every later fade.
    /// </summary>
    void TopBottomToggle(){
    	if (tog == 1){
    		top.CrossFadeAlpha(0f,1f,false);
    		bottom.CrossFadeAlpha(0f,1f,false);
    		tog = 2;
    	}else{
    		tog = 1;
    		top.CrossFadeAlpha(1f,1f,false);
    		bottom.CrossFadeAlpha(1f,1f,false);
    	}
    }

    IEnumerator Chase(){
    	// Gary needs a NavMeshAgent and a direct child named Spot, and the player needs a
    	// FirstPersonController. Transform.Find with a plain name searches only direct children.
    	// Any missing one makes the first use below throw.
    	NavMeshAgent agent = Gary.GetComponent<NavMeshAgent>();
    	Transform player_ = player.transform;
    	Transform spot = Gary.transform.Find("Spot");
    	FirstPersonController fc = player.GetComponent<FirstPersonController>();
    	// Setting chase here, inside the coroutine, means a call to S that lands before Chase
    	// begins is overwritten, and the loop still runs until the next S.
    	chase = true;
    	// rc stays disabled for the rest of the scene, because this class never enables it again.
    	// The loop below aims Camera.main itself every frame.
    	rc.enabled = false;
    	fc.Stop();
    	// CC is shown at once, but SayRivalLine fills it only 4 seconds later. Invoke counts
    	// scaled time, so Space's speed-up shortens that delay as well.
    	CC.gameObject.SetActive(true);
    	// SayRivalLine is called by name after 4 seconds, so renaming it silently drops the rival's line.
    	Invoke("SayRivalLine",4f);
    	// The loop body runs once per frame until S clears chase, then control falls through to
    	// the battle transition below.
    	while (chase){
    		// SetDestination is called every frame so the agent keeps retargeting the player's
    		// current position instead of the spot where the chase began.
    		agent.SetDestination(player_.position);
	       	// Only Spot's x coordinate is kept, and y and z are pinned to 0. For Spot at (3, 1.2,
	       	// 7) the camera looks at (3, 0, 0), a point on the world x axis, whatever the rival's
	       	// height or depth.
	       	Vector3 targetPostition = new Vector3(spot.position.x,0,0);
	       	Camera.main.transform.LookAt(targetPostition);
	       	yield return null;
    	}
    	// isStopped halts the agent where it is without clearing its path. The idle state then
    	// restarts from normalized time 0 on the first layer that has a state with that name,
    	// which is what layer -1 asks for.
    	agent.isStopped = true;
    	Gary.GetComponent<Animator>().Play("HumanIdle",-1,0f);
    	yield return new WaitForSeconds(2f);
    	// Timeline after the loop at time scale 1: panels and battle music at +2 s, black starts
    	// covering at +5 s, bars hidden and panels off at +6 s, and black clears on the battle
    	// view from +7 s.
    	panels.SetActive(true);
    	// Assigning the clip before Play restarts audio_ from the start of the battle track,
    	// whatever was playing before.
    	audio_.clip = battle_;
    	audio_.Play();
    	yield return new WaitForSeconds(3f);
    	blk.CrossFadeAlpha(1f,1f,false);
    	yield return new WaitForSeconds(1f);
    	// This is the first toggle of the battle. tog is still 1, so the bars fade out while the
    	// screen is black, and tog becomes 2, ready for UseMove to fade them in.
    	TopBottomToggle();
    	panels.SetActive(false);
    	yield return new WaitForSeconds(1f);
    	blk.CrossFadeAlpha(0f,1f,false);
    	// bp, the player object and the battle root are swapped during the 1 s the black image
    	// takes to clear, so the battle view appears already set up.
    	bp.SetActive(true);
    	player.SetActive(false);
    	battle.SetActive(true);

    	// The 4-second Invoke has already fired by this point, because the waits above add up to 7
    	// seconds of the same scaled time. SayRivalLine therefore cannot refill CC after this
    	// clear.
    	CC.text = string.Empty;

    	// This must come before CheckEnemyPokemon: ChangeCurrentE_Pokemon copies EnemyLevel into
    	// the enemy's Level, and DealDamage reads it for every enemy hit. At level 5 the level
    	// term is (2*5+10)/250 = 0.08.
    	EnemyLevel = 5;
    	// Each saved starter meets a fixed opponent: Charmander faces Squirtle, Bulbasaur faces
    	// Charmander, and Squirtle faces Bulbasaur. PlayerPrefs.GetString returns an empty string
    	// when Slot1 was never saved. No case matches then, and CurrentEnemyPokemon keeps whatever
    	// value the inspector gave it.
    	switch (PlayerPrefs.GetString("Slot1")){
    		case "Charmander":
    		CurrentEnemyPokemon = "Squirtle";
    		break;
    		case "Bulbasaur":
    		CurrentEnemyPokemon = "Charmander";
    		break;
    		case "Squirtle":
    		CurrentEnemyPokemon = "Bulbasaur";
    		break;
    	}

    	// The player side loads first, then the enemy side. Each loader activates its model before
    	// fetching components from it, and the enemy loader reads the EnemyLevel set just above.
    	CheckPokemon();
    	CheckEnemyPokemon();
    }

    /// <summary>
    /// Chase polls chase once per frame, so the loop ends on the frame after this sets it.
    /// </summary>
    IEnumerator S(){
    	chase = false;
    	yield return null;
    }

    void SayRivalLine(){CC.text = "Rival : Let's see what you got!";}

    #region ATTACK
    /// <summary>
    /// CurrentEnemyPokemon must hold one of the exact names Charmander, Bulbasaur or Squirtle for
    /// CheckEnemyPokemon and EnemyMoveChecker to do anything. EnemyExecuteMove also compares it to
    /// pick the tackle animation.
    /// </summary>
    [Header("MOVELIST")]
    public string CurrentEnemyPokemon;
    public GameObject CurrentEnemyPokemonGO;
    /// <summary>
    /// CurrentEnemyPokemonClass supplies the enemy's Attack for hits on the player and its Defense
    /// for hits on the enemy. It stays unset until ChangeCurrentE_Pokemon runs, unless the
    /// inspector assigns it.
    /// </summary>
    public EnemyPokemon CurrentEnemyPokemonClass;
    /// <summary>
    /// Stat_ keeps both running health totals: CurrentVal for the player and CurrentVal_E for the
    /// enemy. CheckHealth decides fainting from these totals alone, not from the CurrentHealth
    /// components.
    /// </summary>
    public Stat Stat_;
    /// <summary>
    /// Move slots hold exact move names, and an empty string marks a slot as unused. EnemyUseMove
    /// relies on that to narrow its random pick, and ExecuteMove matches the names
    /// case-sensitively.
    /// </summary>
    [HideInInspector]public string Move1,Move2,Move3,Move4,EnemyMove1,EnemyMove2,EnemyMove3,EnemyMove4;
    public Text Move1Txt;
    /// <summary>
    /// EnemyLevel drives the level term of the enemy's damage. Chase sets it to 5 before loading
    /// the enemy, replacing any inspector value.
    /// </summary>
    public int EnemyLevel;

    /// <summary>
    /// Update polls the speed key and the two faint flags every frame, whether or not a battle is
    /// running.
    /// </summary>
    void Update(){
    	if (Input.GetKeyDown(KeyCode.Space)){
    		// Space flips the speed between 1 and 2. The test is an exact comparison, so any other
    		// scale, such as 0.5, is treated like 2 and reset to 1. WaitForSeconds, Invoke and the
    		// CrossFadeAlpha calls here all use scaled time, so a 3 s wait takes 1.5 real seconds
    		// at scale 2.
    		if (Time.timeScale == 1){
    			Time.timeScale = 2;
    		}else{
    			Time.timeScale = 1;
    		}
    	}
    	// Once either side has fainted, bp is forced hidden every frame, so it cannot stay visible
    	// even if some later step shows it again.
    	if (enemy_died || died){
    		if (bp.activeInHierarchy){
    			bp.SetActive(false);
    		}	
    	}
    }
	/// <summary>
	/// ChangeCurrentPokemon fetches MyBar from the player's model. Die clears Static on MyBar or
	/// EnemyBar for whichever side fainted.
	/// </summary>
	[HideInInspector]public HealthBar MyBar,EnemyBar;
	/// <summary>
	/// These are the Animators of the active player and enemy models, set by CheckPokemon and
	/// CheckEnemyPokemon. The move code plays states on them by exact name.
	/// </summary>
	[HideInInspector]public Animator currentAnimation;
	[HideInInspector]public Animator currentEnemyAnimation;

    /// <summary>
    /// move1Txt labels the first move button. MoveChecker and FightButtonConfiguration rewrite it
    /// from Move1.
    /// </summary>
    [Header("EXECUTER")]
    public Text move1Txt;
    /// <summary>
    /// Base and EnemyBase hold the power of the last move each side used. Both start at 0, so a
    /// damage call made before any known move ran gives only the flat 2 from the formula.
    /// </summary>
    int Base,EnemyBase;
    /// <summary>
    /// MyType and EnemyType are the first types. A second type of None marks a single-type holder
    /// and routes hits to the three-tier charts; any other value routes them to the five-tier dual
    /// charts.
    /// </summary>
    public PokemonType MyType;
    public PokemonType MyType2;
    public PokemonType EnemyType;
    public PokemonType EnemyType2;
    /// <summary>
    /// MyHitType and EnemyHitType are the types of the move each side just used. The damage code
    /// uses them as the attacking type and compares them with the user's first type for the 1.5
    /// bonus.
    /// </summary>
    public PokemonType MyHitType;
    public PokemonType EnemyHitType;

    /// <summary>
    /// None is the first member, so it is the default value of every type field and serves as the
    /// no-second-type marker. Unity stores enum fields by integer value, so inserting or reordering
    /// members changes what saved inspector values load as.
    /// </summary>
    public enum PokemonType {
    	None,
    	Fire,
    	Water,
    	Physic,
    	Grass,
    	Ground,
    	Rock,
    	Fighting,
    	Flying,
    	Dark,
    	Ghost,
    	Ice,
    	Normal,
    	Dragon,
    	Poison,
    	Bug,
    	Metal,
    	Electric
    }

    /// <summary>
    /// Slot 1 runs Move1. The text object and the bar toggle run for any slot number.
    /// </summary>
    public void UseMove(int slot){
    	bttleTxt.gameObject.SetActive(true);
    	// ExecuteMove runs before the message is set. Inside it, EnemyAttack's first step already
    	// hides bp in this same call.
    	if (slot == 1){ExecuteMove(Move1);bttleTxt.text = "You used " + Move1;}
    	// Chase's toggle left tog at 2, so this call fades the bars back in for the attack
    	// sequence and sets tog to 1.
    	TopBottomToggle();
    }

    #region ExecuteMove
    /// <summary>
    /// f is the player's animation length. The enemy acts after f seconds, and 2 s later control
    /// returns to the player through CheckHealth(1). With Squirtle's Tackle one exchange therefore
    /// takes 2.5 + 2 = 4.5 s of scaled time.
    /// </summary>
    public IEnumerator EnemyAttack(float f){
    	// This test runs when ExecuteMove starts the coroutine, before that move's damage lands,
    	// so it cannot see a faint caused by the same move. EnemyUseMove repeats the test after
    	// the wait for that reason.
    	if (!enemy_died){
	    	// bp is hidden at once, so a second move cannot be picked while this exchange is
	    	// running.
	    	bp.SetActive(false);
	    	yield return new WaitForSeconds(f);
	    	EnemyUseMove();
	    	yield return new WaitForSeconds(2);
	    	// The 2 s wait keeps the enemy's message and animation on screen before the text is
	    	// cleared.
	    	bttleTxt.text = string.Empty;
	    	// CheckHealth(1) still runs when the enemy fainted during the wait. It then gives back
	    	// canAttack but leaves bp hidden, because enemy_died is set.
	    	CheckHealth(1);
    	}
    }

    public void EnemyUseMove(){
    	// Random.Range with int arguments excludes its maximum, so (1,5) gives 1 to 4, (1,2)
    	// always gives 1, (1,3) gives 1 or 2, and (1,4) gives 1 to 3.
    	int randy = UnityEngine.Random.Range(1,5);
    	// The range is cut to the filled slots, tested from the back. Moves 2 to 4 empty means
    	// slot 1 only; moves 3 and 4 empty means 1 or 2; only move 4 empty means 1 to 3. With the
    	// lists EnemyMoveChecker writes, this always picks slot 1.
    	if (string.IsNullOrEmpty(EnemyMove2) && string.IsNullOrEmpty(EnemyMove3) && string.IsNullOrEmpty(EnemyMove4)){
    		randy = UnityEngine.Random.Range(1,2);
    	}else if (string.IsNullOrEmpty(EnemyMove3) && string.IsNullOrEmpty(EnemyMove4)){
    		randy = UnityEngine.Random.Range(1,3);
    	}else if (string.IsNullOrEmpty(EnemyMove4)){
    		randy = UnityEngine.Random.Range(1,4);
    	}

		bttleTxt.gameObject.SetActive(true);

    	// This is re-checked here because the enemy can faint during EnemyAttack's wait. With
    	// enemy_died set no enemy move runs, and bttleTxt keeps the player's message until
    	// EnemyAttack clears it.
    	if (!enemy_died){
	    	if (randy == 1){
	    		EnemyExecuteMove(EnemyMove1);
	    		bttleTxt.text = "Enemy used " + EnemyMove1;
	    	}
	    	if (randy == 2){
	    		EnemyExecuteMove(EnemyMove2);
	    		bttleTxt.text = "Enemy used " + EnemyMove2;
	    	}
	    	if (randy == 3){
	    		EnemyExecuteMove(EnemyMove3);
	    		bttleTxt.text = "Enemy used " + EnemyMove3;
	    	}
	    	if (randy == 4){
	    	EnemyExecuteMove(EnemyMove4);
	    	bttleTxt.text = "Enemy used " + EnemyMove4;
	    	}
    	}
    }

    /// <summary>
    /// Both gates start true. In this class only Die sets them false, and CheckHealth sets a
    /// standing side's gate back to true.
    /// </summary>
    [HideInInspector]public bool canAttack = true, e_canAttack = true;

    /// <summary>
    /// Resolves one player move. It picks the type, power and animation, schedules the enemy's
    /// reply for after the animation, then applies damage to the enemy in the same call.
    /// </summary>
    public void ExecuteMove(string move){
    	if (canAttack){
	    	// This stays 0 for a move name that no case matches, and for Tackle used by a holder
	    	// other than Bulbasaur or Squirtle. The enemy then replies without waiting.
	    	float playerAnimTime = 0f;
		    	switch (move){
		    		// A move that matches no case leaves MyHitType and Base at their previous
		    		// values, so the damage call below reuses the last known move's type and
		    		// power.
		    		case "Tackle":
		    		MyHitType = PokemonType.Normal;
		    		Base = 40;
		    		// The animation depends on the user's name. Each Play restarts the state from
		    		// normalized time 0 on the first layer that has it, and the time values here
		    		// are the waits handed to EnemyAttack.
		    		if (currentPokemon == "Bulbasaur")
		    		{
		    			currentAnimation.Play("bulbasaur_tackle",-1,0f);
		    			playerAnimTime = 1.9f;
		    		}else if (currentPokemon == "Squirtle"){
		    			currentAnimation.Play("squirtle_tackle",-1,0f);
		    			playerAnimTime = 2.5f;
		    		}
		    		break;
		    		case "Scratch":
		    		MyHitType = PokemonType.Normal;
		    		Base = 40;
		    		// Scratch plays the Charmander clip whatever the holder is, and the enemy
		    		// replies 1.5 s later.
		    		currentAnimation.Play("charmander_scratch",-1,0f);
		    		playerAnimTime = 1.5f;
		    		break;
		    	}

		    	// The coroutine starts before damage is dealt and runs synchronously up to its
		    	// first wait, so its enemy_died test and bp hide happen before this move lands. If
		    	// this move makes the enemy faint, the coroutine is already waiting, and the later
		    	// re-check in EnemyUseMove stops the reply.
		    	StartCoroutine(EnemyAttack(playerAnimTime));
		    	// The defender's second type picks the chart: None uses the three-tier single
		    	// chart, any other value the five-tier dual chart. Among the starters, only a
		    	// Bulbasaur enemy (Grass with Poison) takes the dual path.
		    	if (EnemyType2 == PokemonType.None){
		          EnemyDealDamage(MyHitType);
		      	}else{
		          EnemyDealDualDamage(MyHitType);
		       }
	    	}
    	}

    /// <summary>
    /// Mirror of ExecuteMove for the enemy, called from EnemyUseMove after the player's animation
    /// wait. Its damage lands on the player through DealDamage or DealDualDamage.
    /// </summary>
    public void EnemyExecuteMove(string move){
    	// In this class e_canAttack turns false only in Die(2), after the enemy fainted, so a
    	// reply already waiting in EnemyAttack does nothing here then.
    	if (e_canAttack){
	    	float playerAnimTime = 0f;
		    	switch (move){
		    		case "Tackle":
		    		EnemyHitType = PokemonType.Normal;
		    		EnemyBase = 40;
		    		// The tackle animation follows the enemy's name. For a Charmander using Tackle
		    		// no clip plays, but the type and power are still set.
		    		if (CurrentEnemyPokemon == "Bulbasaur")
		    		{
		    			currentEnemyAnimation.Play("bulbasaur_tackle",-1,0f);
		    			playerAnimTime = 1.9f;
		    		}else if (CurrentEnemyPokemon == "Squirtle"){
		    			currentEnemyAnimation.Play("squirtle_tackle",-1,0f);
		    			playerAnimTime = 2.5f;
		    		}
		    		break;
		    		case "Scratch":
		    		EnemyHitType = PokemonType.Normal;
		    		EnemyBase = 40;
		    		currentEnemyAnimation.Play("charmander_scratch",-1,0f);
		    		playerAnimTime = 1.5f;
		    		break;
		    	}

		    	// The player's second type chooses the chart. A Bulbasaur player (Grass with
		    	// Poison) takes DealDualDamage, and Charmander and Squirtle take DealDamage.
		    	if (MyType2 == PokemonType.None){
		          DealDamage(EnemyHitType);
		      	}else{
		          DealDualDamage(EnemyHitType);
		       }
		    }
    	}
    #endregion

    #region DealDamage
    /// <summary>
    /// Damage the enemy's move does to the player: dam = ((2*EnemyLevel+10)/250) * (enemy Attack /
    /// player Defense) * EnemyBase + 2, then scaled by a type tier with a random 0.85 to 1 roll and
    /// rounded. Example with EnemyLevel 5, equal stats and base 40: 0.08*1*40+2 = 5.2, and the
    /// neutral tier C at a 0.9 roll gives 4.68, rounded to 5.
    /// </summary>
    void DealDamage(PokemonType T){
      float level = 2 * EnemyLevel;
      float a = level + 10;
      float part1 = a / 250;
      // The quotient is computed in the stats' own type before it becomes a float. If Attack and
      // Defense are integers, 9/10 truncates to 0, which leaves dam at the flat 2, and a zero
      // Defense throws DivideByZeroException. With float stats the ratio keeps its fraction.
      float atkOverDef = (CurrentEnemyPokemonClass.Attack / currentPokemonClass.Defense);
      float dam = (part1 * atkOverDef * EnemyBase + 2);
      float A = 1;
      // The 1.5 bonus applies only when the move's type equals the enemy's first type; EnemyType2
      // is not checked. Tackle and Scratch are Normal and the enemies here are Fire, Water or
      // Grass, so A stays 1 in every starter pairing.
      if (EnemyHitType == EnemyType){A = 1.5f;}
      // B, C and D are about 2x, 1x and 0.5x, and each has its own random roll in 0.85 to 1 (float
      // Random.Range includes both ends). At dam 5.2 with every roll 0.9: B gives 9.36, rounded to
      // 9; C gives 4.68, rounded to 5; D gives 2.34, rounded to 2.
      float B = A * 2 * UnityEngine.Random.Range(0.85f, 1);
      float C = A * 1 * UnityEngine.Random.Range(0.85f, 1);
      float D = A * 0.5f * UnityEngine.Random.Range(0.85f, 1);

      // Each case tests the B list, then C, then D, and the first match returns, so a type named
      // twice takes the earlier tier. A type in none of a case's lists, such as None, falls
      // through to break, as does any MyType without a case. Such a hit deals no damage and starts
      // no BodyDamage.
      switch(MyType){
        // Fire holder: Water, Ground and Rock hits use B, the long middle list uses C, and Fire,
        // Grass, Metal, Ice and Bug use D. A Charmander player hit by Squirtle's Normal Tackle
        // lands in the C list.
        case PokemonType.Fire:
            if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock) {
              // Mathf.RoundToInt sends exact halves to the even integer, so 2.5 becomes 2 and 3.5
              // becomes 4. The int result is widened back to float for HealthDealer's dmg
              // parameter.
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Ghost 
            || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic 
            || T == PokemonType.Normal || T == PokemonType.Flying){
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
              return;
            }

            if (T == PokemonType.Fire || T == PokemonType.Grass|| T == PokemonType.Metal || T == PokemonType.Ice || T == PokemonType.Bug){
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Water holder: Grass and Electric use B, and Fire, Metal, Water and Rock use D. A
        // Squirtle player hit by Charmander's Normal Scratch falls in the C list, taking about 1x.
        case PokemonType.Water :
        
            if (T == PokemonType.Grass || T == PokemonType.Electric){
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon 
                || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground || T == PokemonType.Flying 
                )
            {
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
              return;
            }

            if (T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Grass holder: Fire, Flying, Ice, Poison and Bug use B, and Grass, Ground, Water and
        // Electric use D. CheckPokemon pairs Grass with Poison for Bulbasaur, so the starter goes
        // to the dual chart, not this case.
        case PokemonType.Grass:

            if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison ||  T == PokemonType.Bug){
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Fighting || T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon 
                || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Rock || T == PokemonType.Metal){
                HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                return;
            }

            if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Water || T == PokemonType.Electric){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Normal holder: Fighting is caught by the B test before the C list names it again, so
        // Fighting takes B. The C list covers most other types.
        case PokemonType.Normal:

            if (T == PokemonType.Fighting){
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Normal || T == PokemonType.Bug || T == PokemonType.Grass || T == PokemonType.Electric || T == PokemonType.Dragon || T == PokemonType.Fighting
                || T == PokemonType.Fire || T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Ghost
                || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Rock || T == PokemonType.Water){
                HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                return;
            }

            // Dark returns before any HealthDealer call, so the hit deals no damage and starts no
            // BodyDamage.
            if (T == PokemonType.Dark){
                return;
            }
            break;

        // Flying holder: Electric, Ice and Rock use B, a long list uses C, and Grass, Ground and
        // Fighting use D.
        case PokemonType.Flying:

            if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock){
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water
                || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying){
                    HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Bug holder: Flying, Rock and Fire use B, and Grass, Ground and Fighting use D.
        case PokemonType.Bug:

            if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire){
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water
                || T == PokemonType.Bug){
                    HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Rock holder: Poison appears in both the C and D lists. The C test runs first, so Poison
        // takes C.
        case PokemonType.Rock:

            if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Fighting || T == PokemonType.Grass){
              HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug){
                    HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Poison holder: Ground and Physic use B, and Grass, Bug, Fighting and Poison use D.
        case PokemonType.Poison:
            if (T == PokemonType.Ground || T == PokemonType.Physic){
                HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Water || T == PokemonType.Electric
                || T == PokemonType.Rock || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Metal){
                    HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Fighting || T == PokemonType.Poison){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Fighting holder: Dark appears in both the C and D lists, and the C test wins. Flying and
        // Physic use B.
        case PokemonType.Fighting:
            if (T == PokemonType.Flying || T == PokemonType.Physic){
                HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Water 
                || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Fire
                || T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Metal || T == PokemonType.Electric){
                    HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Metal holder: Fire appears in both the B and D lists. B is tested first, so Fire takes
        // B.
        case PokemonType.Metal:

            if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground){
                HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water
                || T == PokemonType.Electric || T == PokemonType.Poison){
                    HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Fire
                || T == PokemonType.Dragon || T == PokemonType.Ice || T == PokemonType.Grass || T == PokemonType.Physic || T == PokemonType.Metal){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Electric holder: only Ground uses B, and Flying and Electric use D.
        case PokemonType.Electric:

            if (T == PokemonType.Ground){
                HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water
                || T == PokemonType.Dragon || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug 
                || T == PokemonType.Rock || T == PokemonType.Metal || T == PokemonType.Normal || T == PokemonType.Grass
                || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire){
                    HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Flying || T == PokemonType.Electric){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Ghost holder: Ghost and Dark use B, and Bug and Poison use D. Ice is named twice in the
        // C test, which changes nothing.
        case PokemonType.Ghost:

            if (T == PokemonType.Ghost || T == PokemonType.Dark){
                HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock 
                || T == PokemonType.Ground || T == PokemonType.Ice
                || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass
                || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire){
                    HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Bug || T == PokemonType.Poison){
            HealthDealer("Me","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;
    }
  }

    /// <summary>
    /// Dual-type chart for hits on the player. It uses the same dam as DealDamage but five tiers,
    /// and the letters change meaning: B is about 4x, C 2x, D 1x (neutral), E 0.5x and F 0.25x. In
    /// DealDamage, D is 0.5x, so tier letters must not be copied between the two functions.
    /// </summary>
    void DealDualDamage(PokemonType T){
      float level = 2 * EnemyLevel;
      float a = level + 10;
      float part1 = a / 250;
      float atkOverDef = (CurrentEnemyPokemonClass.Attack / currentPokemonClass.Defense);
      float dam = (part1 * atkOverDef * EnemyBase + 2);
      float A = 1;
      if (EnemyHitType == EnemyType){A = 1.5f;}
      // Worked at dam 5.2 with every roll 0.9: B gives 18.72, rounded to 19; C 9.36 to 9; D 4.68
      // to 5; E 2.34 to 2; F 1.17 to 1. The lowest possible dam is the flat 2, and F at a 0.85
      // roll then gives 0.425, which rounds to 0.
      float B = A * 4 * UnityEngine.Random.Range(0.85f, 1);
      float C = A * 2 * UnityEngine.Random.Range(0.85f, 1);
      float D = A * 1 * UnityEngine.Random.Range(0.85f, 1);
      float E = A * 0.5f * UnityEngine.Random.Range(0.85f, 1);
      float F = A * 0.25f * UnityEngine.Random.Range(0.85f, 1);

      // The outer switch is on the first type and the inner switch on the second. Every inner case
      // ends in a neutral D return, so any attacking type its tests do not name, including None,
      // still deals 1x. A pair with no inner case falls through to break and deals nothing.
      switch(MyType){
        // Fire as first type has second-type cases only for Normal, Flying and Dark.
        case PokemonType.Fire:
            switch(MyType2)
            {
                // Fire with Normal: Water, Ground, Rock and Fighting use C, Fire, Grass, Ice, Bug
                // and Metal use E, and Ghost returns without damage.
                case PokemonType.Normal:
                    if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting){
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire ||T == PokemonType.Grass||  T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ghost)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Fire with Flying: Rock uses B. Water is named in both the C test and the E test.
                // The C test runs first, so Water takes C, and Grass and Bug take F.
                case PokemonType.Flying:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water
                        || T == PokemonType.Metal || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    else if(T == PokemonType.Grass|| T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Fire with Dark: Physic returns with no damage. Four types use C and six use E,
                // and everything else is neutral.
                case PokemonType.Dark:
                    if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire ||T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Ghost
                        || T == PokemonType.Dark || T == PokemonType.Metal )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Physic)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Water as first type has cases for Rock, Flying, Poison, Ice, Physic, Fighting and Dragon
        // as second type.
        case PokemonType.Water:
            switch(MyType2)
            {
                // Water with Rock: Grass uses B and Fire uses F. The Rock-with-Water case under
                // Rock carries the same four lists, so a change here needs the same change there.
                case PokemonType.Rock:
                    if (T == PokemonType.Grass)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Fire)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Water with Flying: Electric uses B, Rock uses C, Fire, Water and Fighting use E,
                // and Ground returns without damage.
                case PokemonType.Flying:
                    if (T == PokemonType.Electric)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water
                        || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Water with Poison: the lists match the Poison-with-Water case further down. No
                // type is immune here and no 4x tier is used.
                case PokemonType.Poison:
                    if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting
                        || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Water with Ice: Ice is the only F type, so an Ice hit at dam 5.2 and roll 0.9
                // gives 1.17, rounded to 1. The Ice-with-Water case has the same lists.
                case PokemonType.Ice:
                    if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ice)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Water with Physic: five types use C and six use E. The Physic-with-Water case
                // repeats these lists.
                case PokemonType.Physic:
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug
                        || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting
                        || T == PokemonType.Physic || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Water with Fighting matches the Fighting-with-Water case: four types use C and
                // seven use E.
                case PokemonType.Fighting:
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug
                        || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Water with Dragon: Dragon uses C, Metal uses E, and Fire and Water use F.
                case PokemonType.Dragon:
                    if (T == PokemonType.Dragon)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Grass as first type has cases for Poison and Physic as second type.
        case PokemonType.Grass:
            switch(MyType2)
            {
                // Grass with Poison is the starter Bulbasaur. The attacks it meets here,
                // Charmander's Scratch and Squirtle's Tackle, are Normal, which no test names, so
                // both take the neutral D. The Poison-with-Grass case carries the same lists.
                case PokemonType.Poison:
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Grass with Physic: Bug uses B. The lists mirror the Physic-with-Grass case.
                case PokemonType.Physic:
                    if (T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying
                        || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Fighting
                        || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Normal as first type has a case only for Flying as second type.
        case PokemonType.Normal:
            switch(MyType2)
            {
                // Normal with Flying: Ground returns with no damage. The Flying-with-Normal case
                // carries the same lists.
                case PokemonType.Flying:
                    if (T == PokemonType.Ice || T == PokemonType.Electric|| T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground )
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Flying as first type has cases for six second types, and in each of them a Ground hit
        // returns with no damage.
        case PokemonType.Flying:
            switch(MyType2)
            {
                // Flying with Bug: Rock uses B, and Grass and Fighting use F. The Bug-with-Flying
                // case matches this one.
                case PokemonType.Bug:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Flying with Poison: Grass, Fighting and Bug use F. The lists match Poison with
                // Flying.
                case PokemonType.Poison:
                    if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Flying with Electric: two types use C and five use E. The lists match Electric
                // with Flying.
                case PokemonType.Electric:
                    if (T == PokemonType.Ice || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug
                        || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Flying with Dragon: Ice uses B and Grass uses F. The lists match Dragon with
                // Flying.
                case PokemonType.Dragon:
                    if (T == PokemonType.Ice)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Rock || T == PokemonType.Dragon)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Flying with Ice: Rock uses B. The lists match Ice with Flying.
                case PokemonType.Ice:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Flying with Normal has the same lists as Normal with Flying.
                case PokemonType.Normal:
                    if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Bug as first type has cases for Flying, Grass and Poison as second type.
        case PokemonType.Bug:
            switch(MyType2)
            {
                case PokemonType.Flying:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Bug with Grass: Fire and Flying use B. Ground and Grass use F, so a Grass hit at
                // dam 5.2 and roll 0.9 deals 1.
                case PokemonType.Grass:
                    if (T == PokemonType.Fire || T == PokemonType.Flying)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground || T == PokemonType.Grass)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Bug with Poison has the same lists as Poison with Bug.
                case PokemonType.Poison:
                    if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;

            }
            break;
        // Rock as first type has cases for Water, Ground and Flying as second type.
        case PokemonType.Rock:
            switch(MyType2)
            {
                case PokemonType.Water:
                    if (T == PokemonType.Grass)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Fire)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Rock with Ground: Grass and Water use B, Poison uses F, and Electric deals
                // nothing. The lists match Ground with Rock.
                case PokemonType.Ground:
                    if (T == PokemonType.Grass || T == PokemonType.Water)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Electric)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Rock with Flying: Ground deals nothing, five types use C and five use E.
                case PokemonType.Flying:
                    if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal
                        || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying
                        || T == PokemonType.Poison ||T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Poison as first type has cases for six second types.
        case PokemonType.Poison:
            switch(MyType2)
            {
                case PokemonType.Grass:
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Bug:
                    if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Water:
                    if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting
                        || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Flying:
                    if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Poison with Ghost: Normal and Fighting return with no damage. The lists match
                // Ghost with Poison.
                case PokemonType.Ghost:
                    if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Fighting)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Poison with Ground: Electric deals nothing. The lists match Ground with Poison.
                case PokemonType.Ground:
                    if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Electric)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Fighting as first type has a case only for Water, with the same lists as Water with
        // Fighting.
        case PokemonType.Fighting:
            switch(MyType2)
            {
                case PokemonType.Water:
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug
                        ||T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Metal as first type has a case only for Electric as second type.
        case PokemonType.Metal:
            switch(MyType2)
            {
                // Metal with Electric: Ground uses B, Flying and Metal use F, and Poison deals
                // nothing. The lists match Electric with Metal.
                case PokemonType.Electric:
                    if (T == PokemonType.Ground)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Fighting )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice
                        || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Flying || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Electric as first type has cases for Flying and Metal as second type.
        case PokemonType.Electric:
            switch(MyType2)
            {
                case PokemonType.Flying:
                    if (T == PokemonType.Ice || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug
                        || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Metal:
                    if (T == PokemonType.Ground)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Fighting)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice
                        || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Flying || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Ghost as first type has a case only for Poison as second type.
        case PokemonType.Ghost:
            switch(MyType2)
            {
                case PokemonType.Poison:
                    if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost|| T == PokemonType.Dark)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Fighting)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Dragon as first type has a case only for Flying as second type.
        case PokemonType.Dragon:
            switch(MyType2)
            {
                case PokemonType.Flying:
                    if (T == PokemonType.Ice)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Rock || T == PokemonType.Dragon)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Ice as first type has cases for Water, Flying and Physic as second type.
        case PokemonType.Ice:
            switch(MyType2)
            {
                case PokemonType.Water:
                    if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ice)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Flying:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal )
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Ice with Physic: six types use C, and Ice and Physic use E. There is no immunity
                // or 4x entry.
                case PokemonType.Physic:
                    if (T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark
                        || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Ice || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Ground as first type has cases for Rock and Poison as second type.
        case PokemonType.Ground:
            switch(MyType2)
            {
                case PokemonType.Rock:
                    if (T == PokemonType.Grass || T == PokemonType.Water)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Electric)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Poison:
                    if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Electric)
                    {
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        // Physic as first type has cases for Water, Grass and Ice as second type.
        case PokemonType.Physic:
            switch(MyType2)
            {
                case PokemonType.Water:
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug
                        || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting
                        || T == PokemonType.Physic || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Grass:
                    if (T == PokemonType.Bug)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying
                        || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Fighting
                        || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Physic with Ice: seven types use C and three use E, and everything else falls to
                // neutral D.
                case PokemonType.Ice:
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting
                        || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
    }
  }

  #region EnemyDamage
    /// <summary>
    /// Damage the player's move does to the enemy, the mirror of DealDamage. The level term uses
    /// the player's Level, the ratio is player Attack over enemy Defense, the power comes from
    /// Base, and the 1.5 bonus checks MyHitType against MyType. Example: player Level 5 gives
    /// (10+10)/250 = 0.08, and equal stats with Base 40 give dam 5.2.
    /// </summary>
    void EnemyDealDamage(PokemonType T){
      float level = 2 * currentPokemonClass.Level;
      float a = level + 10;
      float part1 = a / 250;
      // The same rule as on the player side holds here: with integer stats the ratio becomes a
      // whole number before it reaches the float.
      float atkOverDef = (currentPokemonClass.Attack / CurrentEnemyPokemonClass.Defense);
      float dam = (part1 * atkOverDef * Base + 2);
      float A = 1;
      // In the three starter pairings the moves are Normal and the players are Fire, Grass or
      // Water, so A stays 1.
      if (MyHitType == MyType){A = 1.5f;}
      float B = A * 2 * UnityEngine.Random.Range(0.85f, 1);
      float C = A * 1 * UnityEngine.Random.Range(0.85f, 1);
      float D = A * 0.5f * UnityEngine.Random.Range(0.85f, 1);

      // Chart keyed on the enemy's first type, with the same B, C, D order as DealDamage. It is a
      // separate copy of the lists, so a matchup change must be made in every chart that lists it.
      // A Charmander enemy hit by Bulbasaur's Tackle lands in the Fire case's C list.
      switch(EnemyType){
        case PokemonType.Fire:
            if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock) {
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Ghost 
            || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic 
            || T == PokemonType.Normal || T == PokemonType.Flying){
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
              return;
            }

            if (T == PokemonType.Fire || T == PokemonType.Grass|| T == PokemonType.Metal || T == PokemonType.Ice || T == PokemonType.Bug){
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Water enemy: a Squirtle hit by Charmander's Normal Scratch falls in the C list here.
        case PokemonType.Water:
        
            if (T == PokemonType.Grass || T == PokemonType.Electric){
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon 
                || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground || T == PokemonType.Flying 
                )
            {
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
              return;
            }

            if (T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        case PokemonType.Grass:

            if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison ||  T == PokemonType.Bug){
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Fighting || T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon 
                || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Rock || T == PokemonType.Metal){
                HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
                return;
            }

            if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Water || T == PokemonType.Electric){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        case PokemonType.Normal:

            if (T == PokemonType.Fighting){
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Normal || T == PokemonType.Bug || T == PokemonType.Grass || T == PokemonType.Electric || T == PokemonType.Dragon || T == PokemonType.Fighting
                || T == PokemonType.Fire || T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Ghost
                || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Rock || T == PokemonType.Water){
                HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            // Dark returns before any HealthDealer call, so the hit deals no damage and starts no
            // BodyDamage.
            if (T == PokemonType.Dark){
                return;
            }
            break;

        case PokemonType.Flying:

            if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock){
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water
                || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying){
                    HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        case PokemonType.Bug:

            if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire){
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water
                || T == PokemonType.Bug){
                    HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Rock enemy: Poison appears in both C and D, and C is tested first.
        case PokemonType.Rock:

            if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Fighting || T == PokemonType.Grass){
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug){
                    HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        case PokemonType.Poison:
            if (T == PokemonType.Ground || T == PokemonType.Physic){
                HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Water || T == PokemonType.Electric
                || T == PokemonType.Rock || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Metal){
                    HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Fighting || T == PokemonType.Poison){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Fighting enemy: Dark appears in both C and D, and C wins.
        case PokemonType.Fighting:

            if (T == PokemonType.Flying || T == PokemonType.Physic){
              HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
              return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark
                || T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Water 
                || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Fire
                || T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Metal || T == PokemonType.Electric){
                    HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Metal enemy: Fire appears in both B and D, and B wins.
        case PokemonType.Metal:

            if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground){
                HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water
                || T == PokemonType.Electric || T == PokemonType.Poison){
                    HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Fire
                || T == PokemonType.Dragon || T == PokemonType.Ice || T == PokemonType.Grass || T == PokemonType.Physic || T == PokemonType.Metal){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        case PokemonType.Electric:

            if (T == PokemonType.Ground){
                HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water
                || T == PokemonType.Dragon || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug 
                || T == PokemonType.Rock || T == PokemonType.Metal || T == PokemonType.Normal || T == PokemonType.Grass
                || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire){
                    HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Flying || T == PokemonType.Electric){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;

        // Ghost enemy: Ghost and Dark use B, and Bug and Poison use D.
        case PokemonType.Ghost:

            if (T == PokemonType.Ghost || T == PokemonType.Dark){
                HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * B));
                return;
            }

            if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock 
                || T == PokemonType.Ground || T == PokemonType.Ice
                || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass
                || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire){
                    HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * C));
                    return;
                }

            if (T == PokemonType.Bug || T == PokemonType.Poison){
            HealthDealer("Enemy","Subtract",Mathf.RoundToInt(dam * D));
            }
            break;
    }
  }

    /// <summary>
    /// Five-tier chart for enemies with a second type. It uses the player's Level, Attack and Base
    /// like EnemyDealDamage, and the same 4x to 0.25x letters as DealDualDamage. As on the player
    /// side, every inner case falls back to neutral D, and pairs without a case deal nothing.
    /// </summary>
    void EnemyDealDualDamage(PokemonType T){
    float level = 2 * currentPokemonClass.Level;
      float a = level + 10;
      float part1 = a / 250;
      float atkOverDef = (currentPokemonClass.Attack / CurrentEnemyPokemonClass.Defense);
      float dam = (part1 * atkOverDef * Base + 2);
      float A = 1;
      if (MyHitType == MyType){A = 1.5f;}
      float B = A * 4 * UnityEngine.Random.Range(0.85f, 1);
      float C = A * 2 * UnityEngine.Random.Range(0.85f, 1);
      float D = A * 1 * UnityEngine.Random.Range(0.85f, 1);
      float E = A * 0.5f * UnityEngine.Random.Range(0.85f, 1);
      float F = A * 0.25f * UnityEngine.Random.Range(0.85f, 1);

      // This is a separate copy of the dual lists keyed on the enemy's types, so a matchup change
      // made in DealDualDamage must be repeated here for both sides to agree.
      switch(EnemyType){
        case PokemonType.Fire:
            switch(EnemyType2)
            {
                case PokemonType.Normal:
                    if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting){
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire ||T == PokemonType.Grass||  T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ghost)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Enemy Fire with Flying: Water is named in both the C and E tests, and the C test
                // comes first, so Water takes C.
                case PokemonType.Flying:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water
                        || T == PokemonType.Metal || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    else if(T == PokemonType.Grass|| T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Enemy Fire with Dark: Physic returns with no damage.
                case PokemonType.Dark:
                    if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire ||T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Ghost
                        || T == PokemonType.Dark || T == PokemonType.Metal )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Physic)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Water:
            switch(EnemyType2)
            {
                case PokemonType.Rock:
                    if (T == PokemonType.Grass)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Fire)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Flying:
                    if (T == PokemonType.Electric)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water
                        || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Poison:
                    if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting
                        || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Ice:
                    if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ice)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Physic:
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug
                        || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting
                        || T == PokemonType.Physic || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Fighting:
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug
                        || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Dragon:
                    if (T == PokemonType.Dragon)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Grass:
            switch(EnemyType2)
            {
                // Grass with Poison is a Bulbasaur enemy, met by a Squirtle player. Squirtle's
                // Normal Tackle matches no test here and takes the neutral D: at dam 5.2 and roll
                // 0.9 that is 4.68, rounded to 5.
                case PokemonType.Poison:
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Physic:
                    if (T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying
                        || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Fighting
                        || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Normal:
            switch(EnemyType2)
            {
                case PokemonType.Flying:
                    if (T == PokemonType.Ice || T == PokemonType.Electric|| T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground )
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Flying:
            switch(EnemyType2)
            {
                case PokemonType.Bug:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Poison:
                    if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Electric:
                    if (T == PokemonType.Ice || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug
                        || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Dragon:
                    if (T == PokemonType.Ice)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Rock || T == PokemonType.Dragon)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Ice:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Normal:
                    if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Bug:
            switch(EnemyType2)
            {
                case PokemonType.Flying:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                // Enemy Bug with Grass: Ground and Grass are the F types, so at a dam of 2 and a
                // 0.85 roll they round to 0 damage.
                case PokemonType.Grass:
                    if (T == PokemonType.Fire || T == PokemonType.Flying)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground || T == PokemonType.Grass)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Poison:
                    if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;

            }
            break;
        case PokemonType.Rock:
            switch(EnemyType2)
            {
                case PokemonType.Water:
                    if (T == PokemonType.Grass)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Fire)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Ground:
                    if (T == PokemonType.Grass || T == PokemonType.Water)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Electric)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Flying:
                    if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal
                        || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying
                        || T == PokemonType.Poison ||T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Poison:
            switch(EnemyType2)
            {
                case PokemonType.Grass:
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Bug:
                    if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Water:
                    if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting
                        || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Flying:
                    if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Ghost:
                    if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    // Enemy Poison with Ghost: Normal and Fighting return with no damage, so a
                    // Normal move such as Tackle does nothing here.
                    if (T == PokemonType.Normal || T == PokemonType.Fighting)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Ground:
                    if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Electric)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Fighting:
            switch(EnemyType2)
            {
                case PokemonType.Water:
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug
                        ||T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Metal:
            switch(EnemyType2)
            {
                case PokemonType.Electric:
                    if (T == PokemonType.Ground)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Fighting )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice
                        || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Flying || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    // Enemy Metal with Electric: Poison returns with no damage, and Ground uses B.
                    if (T == PokemonType.Poison)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Electric:
            switch(EnemyType2)
            {
                case PokemonType.Flying:
                    if (T == PokemonType.Ice || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug
                        || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Metal:
                    if (T == PokemonType.Ground)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Fighting)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice
                        || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Flying || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Ghost:
            switch(EnemyType2)
            {
                case PokemonType.Poison:
                    if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost|| T == PokemonType.Dark)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Fighting)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Dragon:
            switch(EnemyType2)
            {
                case PokemonType.Flying:
                    if (T == PokemonType.Ice)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Rock || T == PokemonType.Dragon)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Grass )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Ice:
            switch(EnemyType2)
            {
                case PokemonType.Water:
                    if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ice)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Flying:
                    if (T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal )
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Grass || T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Ground)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Physic:
                    if (T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark
                        || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Ice || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Ground:
            switch(EnemyType2)
            {
                case PokemonType.Rock:
                    if (T == PokemonType.Grass || T == PokemonType.Water)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Electric)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Poison:
                    if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    if (T == PokemonType.Poison)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * F));
                        return;
                    }
                    if (T == PokemonType.Electric)
                    {
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
        case PokemonType.Physic:
            switch(EnemyType2)
            {
                case PokemonType.Water:
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug
                        || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting
                        || T == PokemonType.Physic || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Grass:
                    if (T == PokemonType.Bug)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * B));
                        return;
                    }
                    if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying
                        || T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Fighting
                        || T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
                case PokemonType.Ice:
                    if (T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark
                        || T == PokemonType.Metal)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * C));
                        return;
                    }
                    if (T == PokemonType.Ice || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * E));
                        return;
                    }
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(dam * D));
                    return;
            }
            break;
    }
  }

  #endregion

/// <summary>
/// n picks the side (Me or Enemy) and i the operation. Only Subtract changes health, and any other
/// n does nothing. Callers pass RoundToInt results widened to float, so dmg is a whole number and
/// may be 0 in the weakest tier.
/// </summary>
void HealthDealer(string n,string i,float dmg) {
	if (n == "Me") {
		if (i == "Subtract") {
			// A hit on the player goes into Stat_ and into the CurrentHealth component. No health
			// check happens here, because EnemyAttack calls CheckHealth(1) 2 s after the enemy's
			// move.
			Stat_.CurrentVal -= dmg;
			cH.Subtract(dmg);
		}
		// BodyDamage is started by name on the player's CurrentHealth on every call with n Me,
		// even when i is not Subtract or dmg is 0.
		cH.StartCoroutine("BodyDamage");
	}
	if (n == "Enemy") {
		if (i == "Subtract") {
			// The enemy's total is reduced in Stat_, and currentHealth is written directly instead
			// of going through Subtract as on the player side.
			Stat_.CurrentVal_E -= dmg;
			enemyCH.currentHealth -= dmg;
			// The check runs at once, inside the player's ExecuteMove. A faint here runs Die(2)
			// while the enemy's reply is already waiting in EnemyAttack, and that reply then finds
			// enemy_died set.
			CheckHealth(2);
		}
		enemyCH.StartCoroutine("BodyDamage");
	}
}

  /// <summary>
  /// i 1 checks the player and i 2 the enemy; any other value does nothing. Health of exactly 0
  /// counts as fainted. A surviving player gets canAttack back, and bp plus the bar toggle only
  /// while the enemy is still standing.
  /// </summary>
  public void CheckHealth(int i) {
    if (i == 1) {
    	if (Stat_.CurrentVal <= 0) {
            Die(1);
        }else{
        	canAttack = true;
        	if (!enemy_died){
        		bp.gameObject.SetActive(true);
        		// This is the third toggle of a normal turn. UseMove left tog at 1, so the bars
        		// fade out while bp returns.
        		TopBottomToggle();
        	}
        }
    }
    if (i == 2) {
    	if (Stat_.CurrentVal_E <= 0) {
            Die(2);
        }else{
        	// A surviving enemy keeps e_canAttack true for its pending reply.
        	e_canAttack = true;
        }
    }
  }

  /// <summary>
  /// died and enemy_died stay true once set, because nothing in this class resets them. After
  /// either is set, Update hides bp every frame.
  /// </summary>
  [HideInInspector]public bool died,enemy_died;
  /// <summary>
  /// num 1 is the player fainting and num 2 the enemy. The side loses its attack gate, its bar's
  /// Static flag is cleared, W is sent to its CurrentHealth object, and WaitPanel starts the ending
  /// after 0 s for a loss or 2 s for a win. Any other num does nothing.
  /// </summary>
  public void Die(int num){
  	if (num == 1){
  		canAttack = false;
  		died = true;
		MyBar.Static = false;
		// SendMessage calls every method named W on the components of cH's object, passing 1f. The
		// compiler does not check the name, and with the default options Unity logs an error when
		// no component has it.
		cH.SendMessage("W",1f);
  		StartCoroutine(WaitPanel(0,"Lost"));
  	}
  	if (num == 2){
  		e_canAttack = false;
  		enemy_died = true;
		EnemyBar.Static = false;
		enemyCH.SendMessage("W",1f);
		// Emptying EnemyMove1 leaves all four enemy slots empty, because EnemyMoveChecker already
		// cleared slots 2 to 4.
		EnemyMove1 = string.Empty;
  		StartCoroutine(WaitPanel(2,"Won"));
  	}
  }

  /// <summary>
  /// Waits the given seconds, then starts the loss or the win ending when d is Lost or Won. Any
  /// other d only hides bp.
  /// </summary>
  IEnumerator WaitPanel(float seconds,string d){
  	yield return new WaitForSeconds(seconds);
  	if (d == "Lost" ){
  		StartCoroutine(Lost());
  	}
  	if (d == "Won"){
  		MyBar.XPText.gameObject.SetActive(true);
  		// The XP label is a fixed string, not computed from either side's stats.
  		MyBar.XPText.text = "+210";
  		StartCoroutine(Ran());
  	}
  	// bp is hidden in the same frame the ending coroutine starts.
  	bp.gameObject.SetActive(false);
  }

  /// <summary>
  /// Win ending: the rival line shows for 3 s, then black fades in over 1 s and the Menu scene
  /// loads. From the enemy fainting that is 2 + 3 + 1 = 6 s of scaled time, or 3 real seconds at
  /// scale 2.
  /// </summary>
  IEnumerator Ran(){
  	bttleTxt.text = "Rival : Hmph! You wont be lucky next time...";
  	yield return new WaitForSeconds(3f);
  	bttleTxt.text = string.Empty;
  	blk.CrossFadeAlpha(1f,1f,false);
  	yield return new WaitForSeconds(1f);
  	// LoadScene by name needs a scene called Menu in the build settings. The default single-mode
  	// load unloads this scene, which stops every coroutine on this object.
  	SceneManager.LoadScene("Menu");
  }
  /// <summary>
  /// Loss ending, with the same steps as Ran but a 0 s wait before it: 3 + 1 = 4 s of scaled time
  /// from the faint to the Menu load.
  /// </summary>
  IEnumerator Lost(){
  	bttleTxt.text = "Rival : Hah! You're no competition...";
  	yield return new WaitForSeconds(3f);
  	bttleTxt.text = string.Empty;
  	blk.CrossFadeAlpha(1f,1f,false);
  	yield return new WaitForSeconds(1f);
  	SceneManager.LoadScene("Menu");
  }
  #endregion
  #endregion

    /// <summary>
    /// currentPokemon stays empty until CheckPokemon fills it from Slot1. ChangeCurrentPokemon then
    /// rewrites it with the matched name, and the move and animation code compares it against exact
    /// names.
    /// </summary>
    [HideInInspector]public string currentPokemon;
    /// <summary>
    /// currentPokemonClass supplies the player's Level, Attack and Defense to the damage code, and
    /// its XP values to Stat_.
    /// </summary>
    [HideInInspector]public Pokemon currentPokemonClass;
    /// <summary>
    /// cH and enemyCH are the CurrentHealth components of the active models. HealthDealer and Die
    /// use them without null checks.
    /// </summary>
    [HideInInspector]public CurrentHealth cH;
    [HideInInspector]public CurrentHealth enemyCH;

	/// <summary>
	/// currentPokemonGO is the active player model, set by ChangeCurrentPokemon and used there to
	/// find the health bar.
	/// </summary>
	[Header("Player")]
    [HideInInspector]public GameObject currentPokemonGO;

  #region PokemonCheck

    /// <summary>
    /// Loads the player's side. Each case activates the model before calling ChangeCurrentPokemon,
    /// because GetComponentInChildren there finds components only on active objects.
    /// </summary>
    public void CheckPokemon() {
    // Slot1 is read only while currentPokemon is empty. An empty or unknown saved name reaches
    // default, which only prints, leaving the types, animator and health references unchanged.
    if (string.IsNullOrEmpty(currentPokemon)) {
      currentPokemon = PlayerPrefs.GetString("Slot1");
    }
    switch (currentPokemon) {
      case "Charmander":
        	mych.SetActive(true);
			currentAnimation = mych.GetComponent<Animator>();
			// ChangeCurrentPokemon must run before MoveChecker, which switches on the
			// currentPokemon value it sets.
			ChangeCurrentPokemon("Charmander", mych);
    		MyType = PokemonType.Fire;
    		MyType2 = PokemonType.None;
        break;
      case "Bulbasaur":
      		myb.SetActive(true);
			currentAnimation = myb.GetComponent<Animator>();
        	ChangeCurrentPokemon("Bulbasaur", myb);
        MyType = PokemonType.Grass;
        // A second type other than None sends enemy hits on Bulbasaur to DealDualDamage.
        // Charmander and Squirtle keep None and use DealDamage.
        MyType2 = PokemonType.Poison;
        break;
      case "Squirtle":
        	mysq.SetActive(true);
			currentAnimation = mysq.GetComponent<Animator>();
			ChangeCurrentPokemon("Squirtle", mysq);
        MyType = PokemonType.Water;
        MyType2 = PokemonType.None;
        break;
      default:
        print("Pokemon was not added under CheckPokemon()!!");
        break;
    }
    MoveChecker();
  }
  /// <summary>
  /// Loads the enemy side in the same order as CheckPokemon. There is no default case: an unknown
  /// name activates nothing and leaves CurrentEnemyPokemonClass, enemyCH and the enemy types as
  /// they were. Unless the inspector set CurrentEnemyPokemonClass, the first player hit then throws
  /// when it reads Defense.
  /// </summary>
  public void CheckEnemyPokemon() {
    switch (CurrentEnemyPokemon) {
      case "Charmander":
        	ch.SetActive(true);
			currentEnemyAnimation = ch.GetComponent<Animator>();
        	ChangeCurrentE_Pokemon("Charmander", ch);
        EnemyType = PokemonType.Fire;
        EnemyType2 = PokemonType.None;
        break;
      case "Bulbasaur":
        	b.SetActive(true);
			currentEnemyAnimation = b.GetComponent<Animator>();
        	ChangeCurrentE_Pokemon("Bulbasaur", b);
        EnemyType = PokemonType.Grass;
        EnemyType2 = PokemonType.Poison;
        break;
      case "Squirtle":
        	sq.SetActive(true);
			currentEnemyAnimation = sq.GetComponent<Animator>();
        	ChangeCurrentE_Pokemon("Squirtle", sq);
        EnemyType = PokemonType.Water;
        EnemyType2 = PokemonType.None;
        break;
    }
    EnemyMoveChecker();
  }
  #endregion

  #region ChangeCurrentPokemon
  /// <summary>
  /// Wires the player's model into the battle: its name, CurrentHealth, Pokemon stats, health bar
  /// and the Stat_ bars. go must already be active.
  /// </summary>
  public void ChangeCurrentPokemon(string n, GameObject go) {
    currentPokemon = n;
    currentPokemonGO = go;
    cH = go.GetComponent<CurrentHealth>();
    // The chained assignment sets the field and keeps the same component in pM for the XP call
    // below.
    Pokemon pM = currentPokemonClass = go.GetComponent<Pokemon>();
    // GetComponentInChildren checks the model itself first, then its children, and returns the
    // first HealthBar found on an active object.
    MyBar = currentPokemonGO.GetComponentInChildren<HealthBar>();
    Stat_.bar = MyBar.Bar;
	Stat_.xpBar = MyBar.XPBar;
	// XP and health are pushed into Stat_ only after its bar and xpBar point at the new model's
	// bars.
	Stat_.XP(pM.curXP, pM.maxXP);
    Stat_.CH(currentPokemonGO.GetComponent<CurrentHealth>().maxHealth);
    // XPText is hidden on setup, because the win path in WaitPanel shows it with +210.
    if (MyBar.XPText.gameObject.activeInHierarchy) {
      MyBar.XPText.gameObject.SetActive(false);
    }
  }
  /// <summary>
  /// Wires the enemy model in the same way, then sends its stats request by name.
  /// </summary>
  public void ChangeCurrentE_Pokemon(string n, GameObject i) {
    CurrentEnemyPokemon = n;
    CurrentEnemyPokemonGO = i;
    CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();
    // Level is assigned before the stats message below, so the receiver already sees EnemyLevel,
    // which is 5 after Chase.
    CurrentEnemyPokemonClass.Level = EnemyLevel;
    enemyCH = i.GetComponent<CurrentHealth>();

    // The method name is built from the enemy's name, for example XSquirtleStats for Squirtle, and
    // the call passes the EnemyPokemon component. A method with that exact name must exist on
    // PokemonStats.instance's object, or Unity logs a missing-receiver error.
    PokemonStats.instance.SendMessage("X"+CurrentEnemyPokemon+"Stats",CurrentEnemyPokemonClass);
    Stat_.bar_enemy = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>().Bar;
    // CH_E gets the enemy's maxHealth after bar_enemy is set, in the same order as the player
    // side.
    Stat_.CH_E(CurrentEnemyPokemonGO.GetComponent<CurrentHealth>().maxHealth);
  }
  #endregion

  #region MoveChecker

  /// <summary>
  /// Fills the player's four move slots from currentPokemon: Charmander gets Scratch, Bulbasaur and
  /// Squirtle get Tackle, and slots 2 to 4 are emptied. An unknown name keeps the previous moves.
  /// </summary>
  public void MoveChecker(){
	switch (currentPokemon) {
		case "Charmander":
			Move1 = "Scratch";
			Move2 = string.Empty;
			Move3 = string.Empty;
			Move4 = string.Empty;
		break;
		case "Bulbasaur":
			Move1 = "Tackle";
			Move2 = string.Empty;
			Move3 = string.Empty;
			Move4 = string.Empty;
		break;
		case "Squirtle":
			Move1 = "Tackle";
			Move2 = string.Empty;
			Move3 = string.Empty;
			Move4 = string.Empty;
		break;
	}
    // The label is written even when no case matched, so it then shows whatever Move1 held before.
    move1Txt.text = Move1;
}

/// <summary>
/// Same mapping for the enemy. Clearing slots 2 to 4 narrows EnemyUseMove's random range to slot 1
/// on every turn.
/// </summary>
public void EnemyMoveChecker(){
	switch (CurrentEnemyPokemon) {
		case "Charmander":
			EnemyMove1 = "Scratch";
			EnemyMove2 = string.Empty;
			EnemyMove3 = string.Empty;
			EnemyMove4 = string.Empty;
		break;
		case "Bulbasaur":
			EnemyMove1 = "Tackle";
			EnemyMove2 = string.Empty;
			EnemyMove3 = string.Empty;
			EnemyMove4 = string.Empty;
		break;
		case "Squirtle":
			EnemyMove1 = "Tackle";
			EnemyMove2 = string.Empty;
			EnemyMove3 = string.Empty;
			EnemyMove4 = string.Empty;
		break;
	}
}

#region UIButtonConfiguration
/// <summary>
/// Refreshes the first move label and asks the scene's MoveImageUpdater to update its images.
/// FindObjectOfType returns null when no active MoveImageUpdater exists, and the call then throws.
/// </summary>
public void FightButtonConfiguration(){
  move1Txt.text = Move1;
  FindObjectOfType<MoveImageUpdater>().UpdateImageTypes();
}
  #endregion
#endregion
}
