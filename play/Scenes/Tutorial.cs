using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The tutorial episodes' scenes: "1" (rival cutscene and fight, One), "2" (the professor episode,
/// Two), "3" (the city level and the thief battle, Three with MoveList/MoveExecuter) and "NewAnim"
/// (the Gyarados catch). Only "1" and "3" are named in code; "2" follows the episode numbering and
/// "NewAnim" is its controller's name. Each builder creates what the scripts look up.
/// </summary>
static class TutorialScenes
{
	// ---------------------------------------------------------------- helpers

	static GameObject Go(string name, Transform parent = null, bool active = true)
	{
		var g = Obj(name, parent, Vector3.zero);
		g.SetActive(active);
		return g;
	}

	static GameObject Go(string name, Transform parent, Vector3 pos)
	{
		var g = Go(name, parent);
		g.transform.position = pos;
		return g;
	}

	static T Add<T>(string name, Transform parent, bool active = true) where T : Component
	{
		return Go(name, parent, active).AddComponent<T>();
	}

	static Text Txt(string name, Transform parent, bool active = true, string text = "")
	{
		var t = Add<Text>(name, parent, active);
		t.text = text;
		return t;
	}

	static Button Btn(string name, Transform parent, UnityEngine.Events.UnityAction call, string label = null, bool active = true)
	{
		var g = Go(name, parent, active);
		g.AddComponent<Image>();
		var b = g.AddComponent<Button>();
		b.onClick.AddListener(call);
		Txt(name + "Text", g.transform, true, label ?? name);
		return b;
	}

	/// <summary>A trigger box whose TriggerMessage sends message (and leave on exit) to target.</summary>
	static TriggerMessage Trigger(string name, Transform parent, Vector3 pos, Vector3 size, GameObject target, string message, string leave = null, bool destroy = false)
	{
		var tm = TriggerBox(Go(name, parent, pos), size).AddComponent<TriggerMessage>();
		tm.Message = message;
		tm.MessageLeave = leave;
		tm.GO = target;
		tm.destroy = destroy;
		return tm;
	}

	static Transform Canvas(string name = "Canvas")
	{
		var c = Go(name);
		c.AddComponent<Canvas>();
		return c.transform;
	}

	static Camera Cam(string name, Transform parent, bool main, bool active = true)
	{
		var c = Add<Camera>(name, parent, active);
		if (main) c.gameObject.tag = "MainCamera";
		return c;
	}

	/// <summary>"Joystick" root with the "Movement" stick as child 0 (Two resets GetChild(0); Three hides the stick's parent).</summary>
	static UltimateJoystick Joystick(Transform canvas, string name = "Joystick")
	{
		var root = Go(name, canvas);
		var j = Add<UltimateJoystick>("Movement", root.transform);
		j.joystickName = "Movement";
		return j;
	}

	static void Floor()
	{
		var ground = Go("Ground", null, new Vector3(0, -0.5f, 0));
		ground.tag = "Ground";
		ground.AddComponent<BoxCollider>().size = new Vector3(400, 1, 400);
		// FirstPersonController.Start ignores collisions with the object named "Water".
		var water = Go("Water", null, new Vector3(0, -30, 0));
		water.tag = "Water";
		water.AddComponent<BoxCollider>().size = new Vector3(10, 1, 10);
	}

	/// <summary>The walking player: tag "Player", FirstPersonController with its model Animator, RotateCamera
	/// turning the camera's origin, and the main camera under it.</summary>
	static GameObject Player(Vector3 pos, bool active = true)
	{
		var p = Go("Player", null, pos);
		p.SetActive(false);
		p.tag = "Player";
		var rb = p.AddComponent<Rigidbody>();
		rb.useGravity = false;
		p.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
		var model = Add<Animator>("Model", p.transform);
		var origin = Go("Origin", p.transform, pos + new Vector3(0, 1.6f, 0));
		Cam("PlayerCam", origin.transform, true);
		var fpc = p.AddComponent<FirstPersonController>();
		fpc.anim = model;
		p.AddComponent<RotateCamera>().OriginTransform = origin.transform;
		p.SetActive(active);
		return p;
	}

	/// <summary>A battle creature named exactly its species: body (child 0), hit effect, Animator, CurrentHealth,
	/// Pokemon (player side) or EnemyPokemon, and a HealthBar canvas with its texts and bars.</summary>
	static GameObject Creature(string name, Transform parent, Vector3 pos, bool enemy, Transform deadSpot, bool active = false)
	{
		var c = Go(name, parent, pos);
		c.SetActive(false);
		Go("Body", c.transform);
		var hit = Go("Hit", c.transform, false);
		c.AddComponent<Animator>();
		// Pokemon sets CurrentHealth's maximum before CurrentHealth.OnEnable reads it; the player's own
		// creature ("mine") keeps its health under its name.
		if (enemy) c.AddComponent<EnemyPokemon>(); else c.AddComponent<Pokemon>();
		var ch = c.AddComponent<CurrentHealth>();
		ch.HitPrefab = hit;
		ch.DeadSpot = deadSpot;
		ch.mine = !enemy;
		var hb = Go("HealthBar", c.transform);
		hb.AddComponent<Canvas>();
		var bar = hb.AddComponent<HealthBar>();
		bar.LevelText = Txt("LevelText", hb.transform);
		bar.HealthText = Txt("HealthText", hb.transform);
		bar.XPText = Txt("XPText", hb.transform);
		bar.Bar = Add<Barscript>("Bar", hb.transform);
		bar.XPBar = Add<Barscript>("XPBar", hb.transform);
		c.SetActive(active);
		return c;
	}

	// ---------------------------------------------------------------- scene "1"

	/// <summary>Rival cutscene, chase and first battle (One). Walk into "XTrigger" (X); the rival's "Catch"
	/// trigger sends S when it reaches the player; "Move1" is the battle's move button.</summary>
	[Scene("1")]
	static void One()
	{
		Floor();
		// Created first, so One.Awake (PokemonStats.Instance) runs before the other scripts wake.
		var root = Go("One");
		var one = root.AddComponent<One>();
		one.audio_ = root.AddComponent<AudioSource>();
		one.battle_ = Clip("Battle");
		one.Stat_ = Stats(one.transform);

		var ui = Canvas();
		one.top = Add<Image>("top", ui);
		one.bottom = Add<Image>("bottom", ui);
		one.Introtxt = Txt("Introtxt", ui, false);
		one.CC = Txt("CC", ui, false);
		one.bttleTxt = Txt("bttleTxt", ui, false);
		one.panels = Go("panels", ui, false);
		one.bp = Go("BattlePanel", ui, false);
		var move1 = Btn("Move1", one.bp.transform, () => one.UseMove(1), "");
		one.move1Txt = one.Move1Txt = move1.GetComponentInChildren<Text>(true);
		Joystick(ui);
		one.blk = Add<Image>("blk", ui, false);

		one.IntroAn = Go("IntroAn");
		one.cam1 = Cam("cam1", one.IntroAn.transform, false).gameObject;
		one.cam2 = Cam("cam2", one.IntroAn.transform, false, false).gameObject;
		one.cam3 = Cam("cam3", one.IntroAn.transform, false, false).gameObject;
		Go("AI2", null, new Vector3(0, 0, 12)).AddComponent<Animator>();

		Player(Vector3.zero);

		// The rival: solid after 2 s, chases with its NavMeshAgent; its "Catch" box sends S on reaching the player.
		var gary = Go("Gary", null, new Vector3(0, 0, 14));
		gary.SetActive(false);
		gary.AddComponent<CapsuleCollider>().isTrigger = true;
		gary.AddComponent<NavMeshAgent>();
		gary.AddComponent<Animator>();
		Go("Spot", gary.transform, new Vector3(0, 1.5f, 14));
		Trigger("Catch", gary.transform, new Vector3(0, 0, 14), new Vector3(1.5f, 2, 1.5f), root, "S", null, true);
		one.Gary = gary;

		Trigger("XTrigger", null, new Vector3(0, 0, 6), new Vector3(4, 2, 2), root, "X", null, true);

		one.battle = Go("Battle", null, false);
		var bt = one.battle.transform;
		Cam("Camera", bt, true);
		var dead = Go("DeadSpot", bt, new Vector3(0, -5, 0)).transform;
		one.mych = Creature("Charmander", bt, new Vector3(-2, 0, 0), false, dead);
		one.mysq = Creature("Squirtle", bt, new Vector3(-2, 0, 0), false, dead);
		one.myb = Creature("Bulbasaur", bt, new Vector3(-2, 0, 0), false, dead);
		one.ch = Creature("e_Charmander", bt, new Vector3(2, 0, 0), true, dead);
		one.sq = Creature("e_Squirtle", bt, new Vector3(2, 0, 0), true, dead);
		one.b = Creature("e_Bulbasaur", bt, new Vector3(2, 0, 0), true, dead);
	}

	// ---------------------------------------------------------------- scene "3"

	/// <summary>City level (Three): tips, girl quest ("Girl" trigger), thief battle ("Rocket" trigger, then
	/// MoveList/MoveExecuter against "Grimer" with the "Fight1" button), healing center ("CenterDoor",
	/// "Nurse", "CenterExit") and the "Exit" trigger back to the menu. "Blocker" is the tap-to-continue
	/// button (Finish), "Pause" pauses.</summary>
	[Scene("3")]
	static void Three()
	{
		Floor();
		// Created first, so Three.Awake (PokemonStats.Instance) runs before the other scripts wake.
		var root = Go("Three");
		var three = root.AddComponent<Three>();
		var music = root.AddComponent<AudioSource>();
		three.backgroundMusic = music.clip = Clip("CityTheme");
		three.battleClip = Clip("TRBattle");

		var player = Player(new Vector3(0, 0, 0));
		three.charmander = Go("charmander", player.transform, false);
		three.bulbasaur = Go("bulbasaur", player.transform, false);
		three.squirtle = Go("squirtle", player.transform, false);

		var ui = Canvas();
		three.UIAnim = ui.gameObject.AddComponent<Animator>();
		three.top = Add<Image>("top", ui);
		three.bottom = Add<Image>("bottom", ui);
		three.cc = Txt("cc", ui);
		three.pkmSlot = Add<Image>("pkmSlot", ui);
		three.healthbar = Add<Image>("healthbar", ui);
		three.bulbasaur_ = Spr("bulbasaur");
		three.squirtle_ = Spr("squirtle");
		var res = Go("Resources", ui);
		Add<Image>("Diamonds", res.transform);
		Add<Image>("Gold", res.transform);
		Add<Image>("Green", res.transform);
		three.green25 = Txt("green25", ui, true, "0");
		three.twentyFive = Txt("twentyFive", ui, false, "+25");
		three.gpotionui = Go("gpotionui", ui, false);
		var blocker = Btn("Blocker", ui, () => three.Finish(), "");
		Go("InfoPanel", ui);
		three.TipTxt = Txt("TipTxt", ui, true, "Health Potion: Used to restore health");
		Btn("Pause", ui, () => three.Pause());
		Joystick(ui);
		three.blk = Add<Image>("blk", ui, false);

		var world = Go("City").transform;
		Go("CenterSpot", world, new Vector3(100, 0, 0));
		Go("CenterReturn", world, new Vector3(20, 0, -4));
		Trigger("CenterDoor", world, new Vector3(20, 0, 0), new Vector3(2, 2, 1), root, "GoCenter", null);
		Trigger("CenterExit", world, new Vector3(100, 0, -6), new Vector3(2, 2, 1), root, "CenterLeave", null);
		Trigger("Nurse", world, new Vector3(100, 0, 5), new Vector3(2, 2, 1), root, "Heal", null);
		Trigger("Exit", world, new Vector3(-30, 0, 0), new Vector3(2, 2, 4), root, "Quit", null);
		Go("gpotion", world, new Vector3(-10, 0, 12));

		var girl = Go("LittleGirl", world, new Vector3(8, 0, 8));
		girl.AddComponent<Animator>();
		girl.AddComponent<Look>().enabled = false;
		Go("Spot", girl.transform, new Vector3(8, 1.5f, 8));
		Trigger("GirlTalk", girl.transform, new Vector3(8, 0, 8), new Vector3(3, 2, 3), root, "Girl", null);

		var tr = Go("HumanTR", world, new Vector3(-10, 0, 10));
		three.TRHead = Add<Animator>("Head", tr.transform);
		Trigger("TRTalk", tr.transform, new Vector3(-10, 0, 10), new Vector3(3, 2, 3), root, "Rocket", null);

		three.fightPreview = Go("FightPreview", ui, false);

		// The battle: MoveList, MoveExecuter and its AudioSource on one object, the "Grimer" enemy (found by
		// name) and the starters, and the BattlePanel_Story whose Fight(1) the move button calls.
		var fight = Go("FightScene", null, false);
		three.fightScene = fight;
		var ft = fight.transform;
		var ml = fight.AddComponent<MoveList>();
		ml.Stat_ = Stats(ft);
		ml.EnemyLevel = 2;
		ml.Move1 = ml.Move2 = ml.Move3 = ml.Move4 = "";
		ml.EnemyMove1 = "Acid";
		ml.EnemyMove2 = ml.EnemyMove3 = ml.EnemyMove4 = "";
		ml.currentPokemon = "";
		fight.AddComponent<AudioSource>();
		var ex = fight.AddComponent<MoveExecuter>();
		ex.Tackle = Clip("Tackle");
		ex.Acid = Clip("Acid");
		ex.Scratch = Clip("Scratch");
		three.E = ex;
		Cam("Camera", ft, true);
		var dead = Go("DeadSpot", ft, new Vector3(0, -5, 0)).transform;
		three.bttleChar = Creature("Charmander", ft, new Vector3(-2, 0, 0), false, dead);
		three.bttleSquir = Creature("Squirtle", ft, new Vector3(-2, 0, 0), false, dead);
		three.bttleBulb = Creature("Bulbasaur", ft, new Vector3(-2, 0, 0), false, dead);
		// The thief's creature is the battle's inspector-set enemy: MoveList's enemy object and the executer's
		// enemy animator (Three names it "Grimer" when the fight starts).
		var grimer = Creature("Grimer", ft, new Vector3(2, 0, 0), true, dead, true);
		ml.CurrentEnemyPokemonGO = grimer;
		ml.CurrentEnemyPokemonClass = grimer.GetComponent<EnemyPokemon>();
		ex.currentEnemyAnimation = grimer.GetComponent<Animator>();
		var bui = Canvas("BattleCanvas");
		bui.SetParent(ft, false);
		ml.bttleTxt = Txt("bttleTxt", bui, false);
		var bpGo = Go("BattlePanel", bui, false);
		var bp = bpGo.AddComponent<BattlePanel_Story>();
		var miu = bpGo.AddComponent<MoveImageUpdater>();
		miu.One = Add<Image>("Icon1", bpGo.transform);
		miu.Two = Add<Image>("Icon2", bpGo.transform);
		miu.Three = Add<Image>("Icon3", bpGo.transform);
		miu.Four = Add<Image>("Icon4", bpGo.transform);
		bp.move1Txt = Btn("Fight1", bpGo.transform, () => bp.Fight(1), "").GetComponentInChildren<Text>(true);
		bp.move2Txt = Btn("Fight2", bpGo.transform, () => bp.Fight(2), "").GetComponentInChildren<Text>(true);
		bp.move3Txt = Btn("Fight3", bpGo.transform, () => bp.Fight(3), "").GetComponentInChildren<Text>(true);
		bp.move4Txt = Btn("Fight4", bpGo.transform, () => bp.Fight(4), "").GetComponentInChildren<Text>(true);
		bp.BagButton = Btn("Bag", bpGo.transform, () => { });
		bp.RunButton = Btn("Run", bpGo.transform, () => { });
		bp.SwitchButton = Btn("Switch", bpGo.transform, () => { });
		bp.bagPanel = Go("BagPanel", bpGo.transform, false);
		ex.bp = bp;
	}

	// ---------------------------------------------------------------- scene "2"

	/// <summary>The professor episode (Two): "SignInTrigger" (SignIn), "Professor" (One), the "Toggle" button on
	/// "PKMPanel" (TogglePanel), and "EndTrigger" (Finish) that saves SecondEpisode and returns to the menu.</summary>
	[Scene("2")]
	static void Two()
	{
		Floor();
		var root = Go("Two");
		var two = root.AddComponent<Two>();

		var player = Player(Vector3.zero);
		two.charmander = Go("charmander", player.transform, false);
		two.squirtle = Go("squirtle", player.transform, false);
		two.bulbasaur = Go("bulbasaur", player.transform, false);

		var ui = Canvas();
		two.DirectionText = Txt("DirectionText", ui);
		two.cc = Txt("cc", ui);
		two.top = Add<Image>("top", ui);
		two.bttm = Add<Image>("bttm", ui);
		two.pkmIMG = Add<Image>("pkmIMG", ui);
		two.up = Spr("up");
		two.down = Spr("down");
		two.squir = Spr("squir");
		two.bulb = Spr("bulb");
		var anim = Go("AnimPanel", ui);
		anim.AddComponent<Animation>();
		anim.AddComponent<AudioSource>().clip = Clip("LogOn");
		Go("myscreen", ui);
		var panel = Go("PKMPanel", ui);
		panel.AddComponent<Animator>();
		var toggle = Btn("Toggle", panel.transform, () => two.TogglePanel(), "");
		two.toggle = toggle.GetComponent<Image>();
		Go("tap", ui);
		Go("pxm", ui);
		Go("Blocker", ui);
		Joystick(ui);
		two.blk = Add<Image>("blk", ui, false);

		var lab = Go("Lab").transform;
		Go("Arrow", lab, new Vector3(0, 2, 5));
		Go("OakSpot", lab, new Vector3(0, 1.6f, 14));
		Trigger("SignInTrigger", lab, new Vector3(0, 0, 5), new Vector3(2, 2, 1), root, "SignIn", null, true);
		Trigger("Professor", lab, new Vector3(0, 0, 12), new Vector3(3, 2, 2), root, "One", null, true);
		Trigger("EndTrigger", lab, new Vector3(0, 0, -6), new Vector3(3, 2, 1), root, "Finish", null, true);
	}

	// ---------------------------------------------------------------- scene "NewAnim"

	/// <summary>The Gyarados catch (NewAnim). Triggers: "GirlTalk" (Talk/LeaveGirl on the girl), "Potion1".."Potion3",
	/// "WaterTrig" (Talk), "EndTrig". Buttons: "Throw" (pick up/put away a ball), "PixelBall" (throw it),
	/// "GotIt" (ends the ball lesson), "Pause", "Quit". The ball prefab hits the "Finish"-tagged "CatchZone".</summary>
	[Scene("NewAnim")]
	static void NewAnimScene()
	{
		Floor();
		// The shared assets prefab NewAnim instantiates from Resources "Assets" when none is loaded yet.
		var assets = Prefab("Assets");
		assets.AddComponent<AudioSource>();
		var na1 = assets.AddComponent<NewAssets1>();
		na1.potionCollect = Clip("potionCollect");
		na1.gyar = Clip("gyar");
		na1.watrspl = Clip("watrspl");
		na1.explo = Clip("explo");
		na1.theme = Clip("theme");
		na1.deatht = Clip("deatht");
		na1.happy = Clip("happy");
		var ball = Prefab("Pixelball");
		var rb = ball.AddComponent<Rigidbody>();
		ball.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
		var px = ball.AddComponent<PxBall>();
		px.flare = Go("Flare", ball.transform, false);
		px.effect2 = Go("Effect2", ball.transform, false);
		na1.ball = ball;
		na1.ball_d = Prefab("PixelballOpen");
		na1.waterImpact = Prefab("Splash");
		Resources.Register("Assets", assets);

		var root = Go("NewAnim");
		var na = root.AddComponent<NewAnim>();
		root.AddComponent<AudioSource>();
		na.particlePrefab = Prefab("Sparkle");
		na.soundWave = Prefab("SoundWave");
		na.charge = Prefab("Charge");
		na.explosionPref = Prefab("Explosion");

		// Intro slides and the forest the intro plays in.
		var forest = Go("ForestScene");
		Cam("IntroCam", forest.transform, false);
		var ui = Canvas();
		na.UIAnim = ui.gameObject.AddComponent<Animator>();
		na.one = Go("one", ui, false);
		na.two = Go("two", ui, false);
		na.three = Go("three", ui, false);
		na.four = Go("four", ui, false);

		var nui = ui.gameObject.AddComponent<NewUI>();
		nui.circ = Add<Image>("circ", ui);
		nui.script = Txt("script", ui);
		nui.top = Add<Image>("top", ui);
		nui.bttm = Add<Image>("bttm", ui);
		nui.white = Add<Image>("white", ui, false);
		nui.shotBlocker = Add<Image>("shotBlocker", ui);
		nui.tpad = Go("tpad", ui);
		var throwB = Btn("Throw", ui, () => na.ThrowBall());
		nui.throwBttn = throwB.GetComponent<Image>();
		nui.pixelballBttn = na.pixlballBttn = Btn("PixelBall", ui, () => na.ActuallyThrow(), null, false).gameObject;
		nui.ballAmt = Txt("ballAmt", ui, true, "x10");
		var joy = Go("JoystickArea", ui);
		nui.UJ = Joystick(joy.transform);
		na.joystick = joy.transform.Find("Joystick").gameObject;
		var animPanel = Go("AnimPanel", ui);
		na.animPanel_ = animPanel.AddComponent<Animation>();
		Txt("Objective", animPanel.transform, true, "Find 3 aura potions");
		Btn("Pause", ui, () => na.Pause());
		var pause = Go("PausePanel", ui);
		var ppt = pause.AddComponent<PausePanelTranslate>();
		ppt.settings = Txt("settings", pause.transform, true, "Settings");
		ppt.todo = Txt("todo", pause.transform, true, "What to do");
		ppt.collect = Txt("collect", pause.transform, true, "Collect all the potions");
		ppt.catc = Txt("catc", pause.transform, true, "Catch the pixelmon");
		ppt.sensiti = Txt("sensiti", pause.transform, true, "Sensitivity");
		ppt.loadin = Txt("loadin", pause.transform, true, "Loading");
		Btn("Quit", pause.transform, () => na.Quit());
		var pxt = Go("PxTutorial", ui);
		var pt = pxt.AddComponent<pxTranslate>();
		pt.one = Txt("pxOne", pxt.transform, true, "");
		pt.two = Txt("pxTwo", pxt.transform, true, "");
		pt.three = Txt("pxThree", pxt.transform, false, "");
		pt.thr = Txt("pxThr", pxt.transform, true, "");
		pt.blker = Go("blker", pxt.transform);
		Btn("GotIt", pt.blker.transform, () => na.CompletePxball());
		nui.blk = Add<Image>("blk", ui);

		// The player with the main camera; the camera holds "Leader" (the ball in hand) and "Arm/Spot", where a
		// thrown ball starts (its down axis points along the camera's view).
		var player = Player(new Vector3(0, 0, 0), false);
		player.AddComponent<TutorialPlayer>();
		na.player = player;
		var cam = player.GetComponentInChildren<Camera>(true).transform;
		Go("Leader", cam, false);
		var arm = Go("Arm", cam);
		arm.transform.localPosition = new Vector3(0.3f, -0.3f, 0.5f);
		var spot = Go("Spot", arm.transform);
		spot.transform.localPosition = new Vector3(0, 0, 0.3f);
		spot.transform.localRotation = Quaternion.Euler(-90, 0, 0);

		// The lake: everything NewAnim shows after the intro. The Gyarados lies ahead (+z) of where Mary leads
		// the player ("WaterTrig"); its "Finish"-tagged "CatchZone" takes the balls.
		var env = Go("Environment");
		na._environ = env;
		env.AddComponent<Animator>();
		var et = env.transform;
		var gyar = Go("Gyarados", et, new Vector3(0, 0, 24));
		gyar.tag = "Gary";
		gyar.AddComponent<MeshRenderer>().material = new Material("Gyarados");
		gyar.AddComponent<MaterialChange>().captureMaterial = new Material("CaptureGlow");
		var zone = Go("CatchZone", gyar.transform, new Vector3(0, 2, 24));
		zone.tag = "Finish";
		zone.AddComponent<BoxCollider>().size = new Vector3(14, 10, 4);
		na.gyarTarget = Go("GyarTarget", gyar.transform, new Vector3(0, 3, 23)).transform;
		var mouth = Go("Mouth", gyar.transform, new Vector3(0, 4, 23));
		na.gyarSpawn = Go("GyarSpawn", mouth.transform, new Vector3(0, 4, 23)).transform;
		Go("ChargeSpot", mouth.transform, new Vector3(0, 4, 22));
		na.markTarget = Go("Mark", et, false);
		Go("SeaBlocker", et, new Vector3(0, 0, 30)).AddComponent<BoxCollider>().size = new Vector3(40, 4, 1);

		var girlRoot = Go("Mary", et, new Vector3(4, 0, 2));
		var girl = Go("Female", girlRoot.transform, new Vector3(4, 0, 2));
		na.femaleAnim = girl.AddComponent<Animator>();
		var tm = TriggerBox(girl, new Vector3(3, 2, 3)).AddComponent<TriggerMessage>();
		tm.Message = "Talk";
		tm.MessageLeave = "LeaveGirl";
		tm.GO = root;
		na.girlTalkAnim = Add<Animator>("Head", girl.transform);

		// The aura potions lie where NewAnim puts their sparkles.
		Trigger("Potion1", et, new Vector3(-6.431f, 0, 5.526f), new Vector3(1, 2, 1), root, "Potion1", null, true);
		Trigger("Potion2", et, new Vector3(3.789f, 0, 7.696f), new Vector3(1, 2, 1), root, "Potion2", null, true);
		Trigger("Potion3", et, new Vector3(-7.827f, 0, -7.649f), new Vector3(1, 2, 1), root, "Potion3", null, true);
		Trigger("WaterTrig", et, new Vector3(0, 0, 10), new Vector3(2, 2, 1), root, "Talk", null, true);
		Trigger("EndTrig", et, new Vector3(0, 0, -20), new Vector3(4, 2, 1), root, "EndTrig", null, true);
	}

	// ---------------------------------------------------------------- "Menu" (the tutorial's result panel only)

	/// <summary>The menu's controller is missing from the game's code; this lays out only the tutorial's result
	/// panel (ResultPanel), shown when the tutorial's kept assets (NewAssets1) came along from "NewAnim".
	/// "GoButton" closes it.</summary>
	[Scene("Menu")]
	static void Menu()
	{
		var ui = Canvas();
		var panel = Go("ResultPanel", ui, Object.FindObjectOfType<NewAssets1>() != null);
		var rp = panel.AddComponent<ResultPanel>();
		rp.y1 = Go("y1", panel.transform, false);
		rp.y2 = Go("y2", panel.transform, false);
		rp.y3 = Go("y3", panel.transform, false);
		rp.x1 = Go("x1", panel.transform, false);
		rp.x2 = Go("x2", panel.transform, false);
		rp.x3 = Go("x3", panel.transform, false);
		rp.x4 = Go("x4", panel.transform, false);
		rp.GoButton = Btn("GoButton", panel.transform, () => panel.SetActive(false), "Go");
	}

	/// <summary>A battle's Stat record with its inspector bars (the creatures' own bars replace them once a battle starts).</summary>
	static Stat Stats(Transform parent)
	{
		var s = new Stat();
		s.bar = Add<Barscript>("HealthBarUI", parent);
		s.bar_enemy = Add<Barscript>("EnemyHealthBarUI", parent);
		s.xpBar = Add<Barscript>("XPBarUI", parent);
		return s;
	}
}
