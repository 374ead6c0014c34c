// Scene builders for the online modes: the creature arena ("World1", "World2"), the "Real" world
// ("RealWorld") and the battle part of the voxel world ("Multicraft"): what the editor's scene files hold.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The online scenes. Each client joins through the relay (PHOTON_HOST/PHOTON_PORT); two play
/// processes meet in one room.
/// Arena: RoomManager connects by itself; the menu's "Play" spawns the chosen creature at
/// "Spawn1" (0,1,0) or "Spawn2" (0,1,4); the joystick ("axis Horizontal/Vertical") walks it,
/// "RunBttn" held (send RunBttn OnPointerDown) runs, "JumpBttn" jumps, "ElevateBttn" flies
/// (flying creatures only); falling below y=-20 ("DeadZone") leaves to "Menu".
/// Multicraft: actor 1 stands at (0,0,0) looking along +z, actor 2 at (0,0,3) looking back, so
/// they see each other at once (BattlePlayer's 7-unit ray).
/// </summary>
public static class MultiScenes
{
	/// <summary>
	/// World1 and World2 build the same arena, so the two scene names differ only in name and give
	/// identical layouts.
	/// </summary>
	[Scene("World1")] static void World1() { BuildArena(); }
	[Scene("World2")] static void World2() { BuildArena(); }

	/// <summary>Arena creatures (each a Resources prefab of that name); the flying ones can elevate.</summary>
	public static readonly string[] ArenaCreatures = {
		"Bulbasaur", "Ivysaur", "Venusaur", "Charmander", "Charmeleon", "Charizard", "Squirtle", "Wartortle", "Blastoise",
		"Caterpie", "Metapod", "Butterfree", "Weedle", "Pidgey", "Pidgeotto", "Pidgeot", "Rattata", "Raticate", "Spearow",
		"Fearow", "Ekans", "Arbok", "Pikachu", "Nidoran", "Nidorina", "Nidoqueen", "Jigglypuff", "Wigglytuff", "Zubat",
		"Golbat", "Oddish", "Psyduck", "Mankey", "Poliwag", "Poliwhirl", "Poliwrath", "Abra", "Geodude", "Graveler",
		"Ponyta", "Onix", "Paras", "Snorlax", "Articuno", "Zapdos", "Moltres", "Mew", "Freddy", "Foxy" };
	/// <summary>
	/// ArenaCreature sets Observer.Flyer from membership in this list; a name missing here walks
	/// but gets no flying flag.
	/// </summary>
	static readonly string[] Flyers = { "Charizard", "Butterfree", "Pidgey", "Pidgeotto", "Pidgeot", "Spearow", "Fearow",
		"Zubat", "Golbat", "Articuno", "Zapdos", "Moltres", "Mew" };

	// ================================================================ arena

	public static void BuildArena()
	{
		// The creature, effect and chat prefabs are registered under their Resources names before
		// any scene object is built.
		RegisterArenaPrefabs();

		// The ground is centred at y=-0.5 with height 1, so its top face lies at y=0 and the spawn
		// spots at y=1 start one unit above it.
		GameObject ground = Obj("Ground", null, new Vector3(0, -0.5f, 0));
		ground.tag = "Ground";
		ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);
		// Centred at y=-25 with height 10, the zone spans y=-30 to y=-20, and at 400x400 it is
		// twice the ground's width, so a fall off any edge lands in it.
		Trigger("DeadZone", new Vector3(0, -25, 0), new Vector3(400, 10, 400)).AddComponent<OnlineDeadTrigger>();
		Obj("HoldOn", null, Vector3.zero);

		GameObject standby = Obj("StandbyCam", null, new Vector3(0, 10, -10));
		standby.AddComponent<Camera>();

		GameObject rmgo = Obj("RoomManager", null, Vector3.zero);
		rmgo.AddComponent<PhotonView>();
		RoomManager rm = rmgo.AddComponent<RoomManager>();
		rm.standbyCam = standby;
		// Index 0 is Spawn1 and index 1 is Spawn2, four units apart along z.
		rm.spawnSpots = new Transform[] {
			Obj("Spawn1", null, new Vector3(0, 1, 0)).transform,
			Obj("Spawn2", null, new Vector3(0, 1, 4)).transform };

		// ---- the menu and controls canvas ----
		GameObject cv = Obj("Canvas", null, Vector3.zero);
		cv.AddComponent<Canvas>();
		UI ui = cv.AddComponent<UI>();
		// Placeholders only fills UI fields that are still null and of type Sprite, AudioClip or
		// Material, so the object assignments below are untouched by it.
		Placeholders(ui);
		ui.blk = Img("blk", cv.transform);
		ui.loadtxt = Txt("LoadTxt", cv.transform, "");
		ui.loadtxt.gameObject.SetActive(false);
		ui.Chat = Obj("Chat", cv.transform, Vector3.zero).transform;

		GameObject joy = Obj("JoystickCanv", cv.transform, Vector3.zero);
		// The joystick is named "Movement" and starts hidden, together with the regular screen's
		// controls shown later.
		joy.AddComponent<UltimateJoystick>().joystickName = "Movement";
		joy.SetActive(false);
		ui.JoystickCanv = joy;

		GameObject reg = Obj("RegScreen", cv.transform, Vector3.zero);
		ui.RegScreen = reg;
		// RunBttn gets no onClick; running needs both edges, so pointer down calls ui.Held and
		// pointer up calls ui.NotHeld through the EventTrigger.
		ui.RunBttn = Btn("RunBttn", reg.transform, null);
		EventTrigger et = ui.RunBttn.gameObject.AddComponent<EventTrigger>();
		et.triggers.Add(Entry(EventTriggerType.PointerDown, ui.Held));
		et.triggers.Add(Entry(EventTriggerType.PointerUp, ui.NotHeld));
		ui.JumpBttn = Btn("JumpBttn", reg.transform, null);
		ui.ElevateBttn = Btn("ElevateBttn", reg.transform, null);
		// ElevateBttn starts hidden.
		ui.ElevateBttn.gameObject.SetActive(false);
		ui.OneBttn = Btn("OneBttn", reg.transform, null);
		ui.TwoButtn = Btn("TwoButtn", reg.transform, null);
		ui.ThreeButtn = Btn("ThreeButtn", reg.transform, null);
		ui.FourBttn = Btn("FourBttn", reg.transform, null);
		// Of the four taunt buttons only OneBttn stays active at start.
		ui.TwoButtn.gameObject.SetActive(false);
		ui.ThreeButtn.gameObject.SetActive(false);
		ui.FourBttn.gameObject.SetActive(false);
		ui.FirstPersonBttn = Btn("FirstPersonBttn", reg.transform, null);
		ui.chatTxt = Obj("ChatInput", reg.transform, Vector3.zero).AddComponent<InputField>();
		// The chat field hands its text to ui.CC when editing ends.
		ui.chatTxt.onEndEdit.AddListener(ui.CC);
		// The leave button is not stored on the UI; its only job is calling rm.Leave.
		Btn("LeaveBttn", reg.transform, rm.Leave);

		GameObject menu = Obj("MenuScreen", cv.transform, Vector3.zero);
		ui.MenuScreen = menu;
		GameObject panel = Obj("MenuPanel", menu.transform, Vector3.zero);
		ui.MenuPanel = panel;
		ui.CurrentPKMTxt = Txt("CurrentPKMTxt", panel.transform, "Current");
		ui.PlayBttn = Btn("PlayBttn", panel.transform, rm.Play);
		ui.CurBttn = Btn("CurBttn", panel.transform, ui.T);
		GameObject choose = Obj("ChooseScreen", menu.transform, Vector3.zero);
		ui.chooseScreen = choose;
		// The arrows page through the choose screen by passing "R" or "L" to SwitchScreen.
		Btn("Right", choose.transform, () => ui.SwitchScreen("R"));
		Btn("Left", choose.transform, () => ui.SwitchScreen("L"));
		GameObject[] pages = { Obj("One", choose.transform, Vector3.zero), Obj("Two", choose.transform, Vector3.zero), Obj("Three", choose.transform, Vector3.zero) };
		ui.one = pages[0]; ui.two = pages[1]; ui.three = pages[2];
		// Pages take 17 buttons each: indices 0–16 (Bulbasaur to Rattata) go on "One", 17–33
		// (Raticate to Poliwag) on "Two", and 34 onward (Poliwhirl to Mew) on "Three".
		int perPage = 17;
		// The bound stops two short of the 49 names, so the last two entries, Freddy and Foxy, get
		// no Choose button though they are still registered as prefabs.
		for (int i = 0; i < ArenaCreatures.Length - 2; i++)
		{
			// n is declared inside the loop, so each lambda captures its own name; capturing i
			// instead would give every button the value i holds after the loop.
			string n = ArenaCreatures[i];
			// Math.Min keeps any index past the third page on "Three": i=46 gives 46/17=2, and a
			// higher quotient would also clamp to 2.
			Transform page = pages[Math.Min(i / perPage, 2)].transform;
			// These four go through PaySelection; every other creature is picked directly with
			// ChangePKM.
			if (n == "Articuno" || n == "Zapdos" || n == "Moltres" || n == "Mew")
				Btn("Choose" + n, page, () => rm.PaySelection(n));
			else
				Btn("Choose" + n, page, () => rm.ChangePKM(n));
		}
		// Only page One is left active, and the menu and choose screens start hidden.
		pages[1].SetActive(false);
		pages[2].SetActive(false);
		choose.SetActive(false);
		menu.SetActive(false);

		// The buy prompt offers diamonds or money through RoomManager and starts hidden.
		GameObject buy = Obj("BuyPrompt", cv.transform, Vector3.zero);
		ui.BuyPrompt = buy;
		ui.BuyPromptIMG = Img("BuyPromptIMG", buy.transform);
		ui.BuyPromptDiamonds = Btn("BuyPromptDiamonds", buy.transform, rm.PayWithDiamonds);
		ui.BuyPromptMoney = Btn("BuyPromptMoney", buy.transform, rm.PayWithMoney);
		buy.SetActive(false);
	}

	static void RegisterArenaPrefabs()
	{
		// The voxel world registers wild creatures under the same names; the arena's own are put back.
		foreach (string n in ArenaCreatures)
		{
			// A prefab that already carries NetworkPlayer was built by this method on an earlier
			// arena load, so it is kept; anything else under that name is replaced.
			GameObject known = Resources.Load<GameObject>(n);
			if (known == null || known.GetComponent<NetworkPlayer>() == null)
				Resources.Register(n, ArenaCreature(n));
		}
		// Thunder and FireBlast are made once per process, each networked through a PhotonView and
		// StrictObserver.
		foreach (string n in new[] { "Thunder", "FireBlast" })
			if (Resources.Load(n) == null)
			{
				GameObject fx = Host.Prefab(n);
				fx.AddComponent<PhotonView>();
				fx.AddComponent<StrictObserver>();
				Resources.Register(n, fx);
			}
		// The chat text prefab is shared with the RealWorld scene and is registered only once.
		RegisterChatText();
	}

	/// <summary>
	/// An arena creature: networked (PhotonView observing Observer), its owner's cameras and the
	/// scripts RoomManager.Play enables on the local copy (NetworkPlayer, Controller).
	/// </summary>
	static GameObject ArenaCreature(string n)
	{
		GameObject go = Host.Prefab(n);
		// The "Player" tag marks the creature as a player object.
		go.tag = "Player";
		go.AddComponent<PhotonView>();
		Rigidbody rb = go.AddComponent<Rigidbody>();
		// Frozen rotation keeps physics from tipping the creature; only scripts turn it.
		rb.freezeRotation = true;
		// With the default unit-size box, a centre of 0.5 puts the collider from local y=0 to y=1,
		// so its bottom sits at the object's feet.
		go.AddComponent<BoxCollider>().center = new Vector3(0, 0.5f, 0);
		go.AddComponent<AudioSource>();
		Animator anim = go.AddComponent<Animator>();
		Observer ob = go.AddComponent<Observer>();
		ob.anim = anim;
		ob.Flyer = Array.IndexOf(Flyers, n) >= 0;

		GameObject body = Obj("Body", go.transform, Vector3.zero);
		body.AddComponent<MeshRenderer>();
		// Origin is one unit up, and Cam hangs from it at (0,1,-4), so the view sits two units up
		// and four behind the creature; both cameras start off.
		GameObject origin = Obj("Origin", go.transform, new Vector3(0, 1, 0));
		GameObject cam = Obj("Cam", origin.transform, new Vector3(0, 1, -4));
		cam.AddComponent<Camera>();
		cam.SetActive(false);
		GameObject cam2 = Obj("Cam2", go.transform, new Vector3(0, 1, 0.5f));
		cam2.AddComponent<Camera>();
		cam2.SetActive(false);
		// Only Zapdos gets the nested "Zapdos/Thunderspot" child, one unit up and two ahead.
		if (n == "Zapdos")
			Obj("Thunderspot", Obj("Zapdos", go.transform, Vector3.zero).transform, new Vector3(0, 1, 2));

		// RotateCamera pivots the view around Origin and starts disabled like the other owner
		// scripts.
		RotateCamera rc = go.AddComponent<RotateCamera>();
		rc.OriginTransform = origin.transform;
		rc.enabled = false;
		NetworkPlayer np = go.AddComponent<NetworkPlayer>();
		np.cam = cam;
		np.cam2 = cam2;
		np.body = body.transform;
		// The taunt count comes from the species: Zapdos gets Four, the four named fire and water
		// evolutions get Two, all others One.
		np.quantities = n == "Zapdos" ? NetworkPlayer.Taunts.Four
			: (n == "Charizard" || n == "Charmeleon" || n == "Blastoise" || n == "Moltres") ? NetworkPlayer.Taunts.Two
			: NetworkPlayer.Taunts.One;
		// rc is a non-public NetworkPlayer field set by reflection, so the name here must match
		// the field exactly or GetField returns null and SetValue throws.
		typeof(NetworkPlayer).GetField("rc", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(np, rc);
		np.enabled = false;
		Controller c = go.AddComponent<Controller>();
		c.anim = anim;
		c.enabled = false;
		return go;
	}

	static void RegisterChatText()
	{
		// An already registered ChatText is reused, which keeps repeated scene loads from
		// registering it twice.
		if (Resources.Load("ChatText") != null) return;
		GameObject chat = Host.Prefab("ChatText");
		chat.AddComponent<Text>();
		Resources.Register("ChatText", chat);
	}

	// ================================================================ "Real" world

	[Scene("RealWorld")]
	public static void BuildRealWorld()
	{
		// The "Real" player prefab is built once per process; later loads of RealWorld reuse the
		// registered one.
		if (Resources.Load("Real") == null)
		{
			GameObject real = Host.Prefab("Real");
			real.tag = "Player";
			real.AddComponent<PhotonView>();
			real.AddComponent<StrictObserver>();
			real.AddComponent<BoxCollider>().center = new Vector3(0, 0.5f, 0);
			real.AddComponent<Animator>();
			Obj("Body", real.transform, Vector3.zero).AddComponent<MeshRenderer>();
			GameObject origin = Obj("CameraOrigin", real.transform, new Vector3(0, 1, 0));
			Obj("Camera", origin.transform, new Vector3(0, 1, -4)).AddComponent<Camera>();
			// The camera origin starts inactive, taking its camera with it, and MoveReal below
			// starts disabled.
			origin.SetActive(false);
			RotateCamera rc = real.AddComponent<RotateCamera>();
			rc.OriginTransform = origin.transform;
			rc.enabled = false;
			real.AddComponent<MoveReal>().enabled = false;
			Resources.Register("Real", real);
		}
		// The three monsters are networked prefabs built only if not yet registered.
		foreach (string n in new[] { "OrangeMonster", "BlueMonster", "GreenMonster" })
			if (Resources.Load(n) == null)
			{
				GameObject m = Host.Prefab(n);
				m.AddComponent<PhotonView>();
				m.AddComponent<StrictObserver>();
				Obj("Body", m.transform, Vector3.zero).AddComponent<MeshRenderer>();
				Resources.Register(n, m);
			}
		RegisterChatText();

		// This ground matches the arena's: top face at y=0, 200 units square.
		Obj("Ground", null, new Vector3(0, -0.5f, 0)).AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);

		GameObject cv = Obj("Canvas", null, Vector3.zero);
		cv.AddComponent<Canvas>();
		GameObject rgo = Obj("RealMultiplayer", null, Vector3.zero);
		rgo.AddComponent<PhotonView>();
		RealMultiplayer r = rgo.AddComponent<RealMultiplayer>();
		r.Status = Txt("Status", cv.transform, "");
		r.Players = Txt("Players", cv.transform, "");
		r.D = Txt("Diamonds", cv.transform, "");
		r.G = Txt("Gold", cv.transform, "");
		r.PxMount = Txt("PxMount", cv.transform, "");
		r.ballMnt = Txt("BallMnt", cv.transform, "");
		r.Chat = Obj("Chat", cv.transform, Vector3.zero).transform;
		// ThrowBttn gets no onClick here.
		r.ThrowBttn = Btn("ThrowBttn", cv.transform, null);
		r.sfx = rgo.AddComponent<AudioSource>();
		InputField chat = Obj("ChatInput", cv.transform, Vector3.zero).AddComponent<InputField>();
		// The chat field hands its finished text to RealMultiplayer.OnEnEdit.
		chat.onEndEdit.AddListener(r.OnEnEdit);
	}

	// ================================================================ Multicraft (battle part)

	[Scene("Multicraft")]
	public static void BuildMulticraft()
	{
		// The battle part is built first, before the voxel world.
		BuildMulticraftBattle();
		// The voxel world (terrain, trees, wild creatures) is the voxel builder's part.
		VoxelScenes.BuildMulticraftWorld();
	}

	/// <summary>
	/// The battle part of "Multicraft": the player prefab "CraftPlayer" (CraftSpawner instantiates
	/// one per client), the battle objects (BattleManager, BattleExecuter, BattleMoveList,
	/// EnemyData, AudioBattle on "BattleSystem"), the battle interface (BattleUI with the battle
	/// panel and party list) and the arena Biomes spawns for a "Castle" battle.
	/// </summary>
	public static void BuildMulticraftBattle()
	{
		// A PokemonStats is created only when none exists, so reloads share a single one.
		if (UnityEngine.Object.FindObjectOfType<PokemonStats>() == null)
			new GameObject("Stats").AddComponent<PokemonStats>();
		// Unlike the other prefabs, CraftPlayer is rebuilt and registered again on every load of
		// this scene.
		Resources.Register("CraftPlayer", CraftPlayer());
		if (Resources.Load("Attacked") == null)
			Resources.Register("Attacked", Host.Prefab("Attacked"));

		// On the voxel ground: the top solid blocks are at y=49, so the surface is y=50.
		GameObject spawner = Obj("CraftSpawner", null, new Vector3(16, 50, 16));
		CraftSpawner cs = spawner.AddComponent<CraftSpawner>();
		// Spawn2 sits three units along z from Spawn1 (world (16,50,19)) and is turned 180° about
		// y, so the two spawned players face each other.
		Transform s2 = Obj("CraftSpawn2", spawner.transform, new Vector3(0, 0, 3)).transform;
		s2.rotation = Quaternion.Euler(0, 180, 0);
		cs.spawnSpots = new Transform[] { Obj("CraftSpawn1", spawner.transform, Vector3.zero).transform, s2 };

		// Biomes and its Castle arena both sit at y=-300, far below the voxel surface at y=50.
		Biomes biomes = Obj("Biomes", null, new Vector3(0, -300, 0)).AddComponent<Biomes>();
		biomes.Castle = CastleArena();

		// ---- BattleSystem: manager, move list, executer, enemy data and clips on one object ----
		GameObject sys = Obj("BattleSystem", null, Vector3.zero);
		AudioBattle aS = sys.AddComponent<AudioBattle>();
		Placeholders(aS);
		// Placeholders only fills single-clip fields, so the voices array is filled here with two
		// blank clips.
		aS.voices = new AudioClip[] { new AudioClip("Voice1"), new AudioClip("Voice2") };
		sys.AddComponent<EnemyData>();
		BattleManager M = sys.AddComponent<BattleManager>();
		BattleMoveList ML = sys.AddComponent<BattleMoveList>();
		BattleExecuter E = sys.AddComponent<BattleExecuter>();
		// The move list gets a fresh Stat instance.
		ML.Stat_ = new Stat();
		M.aS = aS;
		M.SFX = Obj("SFX", sys.transform, Vector3.zero).AddComponent<AudioSource>();
		M.BackGroundAudio = Obj("Music", sys.transform, Vector3.zero).AddComponent<AudioSource>();

		// ---- the interface ----
		GameObject cv = Obj("BattleUI", null, Vector3.zero);
		cv.AddComponent<Canvas>();
		BattleUI ui = cv.AddComponent<BattleUI>();
		cv.AddComponent<PurchaseListener>();
		Placeholders(ui);

		GameObject regular = Obj("RegularScreen", cv.transform, Vector3.zero);
		ui.RegularScreen = regular;
		// The lambda reads ui.p when the button is clicked, not now, so it uses whatever p holds
		// at that moment; nothing here sets p.
		ui.SendRequestBttn = Btn("SendRequestBttn", regular.transform, () => ui.p.SendRequestListener());
		ui.SendRequestBttn.gameObject.SetActive(false);
		ui.GoldTxt = Txt("GoldTxt", regular.transform, "");
		ui.DiamondTxt = Txt("DiamondTxt", regular.transform, "");
		ui.WaitingTxt = Txt("WaitingTxt", regular.transform, "");
		ui.WaitingTxt.gameObject.SetActive(false);
		ui.GuiderText = Txt("GuiderText", regular.transform, "");
		ui.GuiderText.gameObject.SetActive(false);
		// The battle manager's joystick is a plain empty object under the regular screen.
		M.Joystick = Obj("Joystick", regular.transform, Vector3.zero);
		// The music buttons pass fixed track numbers: 1–3 to BackgroundChanger and 1–2 to
		// BattleChanger.
		Btn("MusicBttn1", regular.transform, () => M.BackgroundChanger(1));
		Btn("MusicBttn2", regular.transform, () => M.BackgroundChanger(2));
		Btn("MusicBttn3", regular.transform, () => M.BackgroundChanger(3));
		Btn("BattleMusicBttn1", regular.transform, () => M.BattleChanger(1));
		Btn("BattleMusicBttn2", regular.transform, () => M.BattleChanger(2));
		Btn("LeaveBttn", regular.transform, M.Leave);
		ui.marketScreen = Obj("MarketScreen", cv.transform, Vector3.zero);
		ui.marketScreen.SetActive(false);
		ui.EndTxt = Txt("EndTxt", cv.transform, "");
		ui.EndTxt.gameObject.SetActive(false);

		GameObject request = Obj("RequestPanel", cv.transform, Vector3.zero);
		ui.RequestPanel = request;
		ui.RequesterName = Txt("RequesterName", request.transform, "");
		ui.EnemyWins = Txt("EnemyWins", request.transform, "");
		ui.EnemyLoss = Txt("EnemyLoss", request.transform, "");
		ui.RatioTxt = Txt("RatioTxt", request.transform, "");
		ui.EnemyIMG2 = Img("EnemyIMG2", request.transform);
		// Accept and deny get no onClick here.
		ui.AcceptButton = Btn("AcceptButton", request.transform, null);
		ui.DenyButon = Btn("DenyButon", request.transform, null);
		// An unanswered request (RecieveRequest set "Battling") closes after 10 s and frees the player.
		TurnOff timeout = request.AddComponent<TurnOff>();
		// After ten seconds the TurnOff on the request panel acts with its Battle setting.
		timeout.seconds = 10;
		timeout.CurrentScene = TurnOff.Scene.Battle;
		request.SetActive(false);
		ui.EnemySlider = Obj("EnemySlider", cv.transform, Vector3.zero);
		ui.EnemyName2 = Txt("EnemyName2", ui.EnemySlider.transform, "");
		ui.EnemySlider.SetActive(false);
		ui.TopSlider = Obj("TopSlider", cv.transform, Vector3.zero);
		ui.TopSliderName = Txt("TopSliderName", ui.TopSlider.transform, "");
		ui.TopSliderIMG = Img("TopSliderIMG", ui.TopSlider.transform);
		ui.TopSlider.SetActive(false);
		ui.BottomSlider = Obj("BottomSlider", cv.transform, Vector3.zero);
		ui.BottomSliderIMG = Img("BottomSliderIMG", ui.BottomSlider.transform);
		ui.BottomSlider.SetActive(false);

		GameObject battle = Obj("BattleScreen", cv.transform, Vector3.zero);
		ui.BattleScreen = battle;
		ui.EnemyStatusText = Txt("EnemyStatusText", battle.transform, "");
		ui.EnemyStatusText.gameObject.AddComponent<Animator>();
		ui.EnemyIMG = Img("EnemyIMG", battle.transform);
		// This text object is shared: the move list writes it as bttleTxt and the battle panel
		// uses it as battleText.
		ML.bttleTxt = Txt("BattleText", battle.transform, "");
		battle.SetActive(false);

		// ---- the battle panel: moves, bag, party ----
		GameObject bpgo = Obj("BattlePanel", cv.transform, Vector3.zero);
		BattlePanel_ bp = bpgo.AddComponent<BattlePanel_>();
		// The single BattlePanel_ is shared by the UI and the executer.
		ui.bp = bp;
		E.bp = bp;
		bp.aS = aS;
		bp.blk = Img("PanelBlk", bpgo.transform);
		bp.battleText = ML.bttleTxt;
		bp.guiderText = Txt("PanelGuiderText", bpgo.transform, "");
		MoveImageUpdater mui = bpgo.AddComponent<MoveImageUpdater>();
		Placeholders(mui);
		GameObject fight = Obj("FightPanel", bpgo.transform, Vector3.zero);
		bp.totalPanel = fight;
		Text[] moveTexts = new Text[4];
		Image[] moveIcons = new Image[4];
		for (int i = 0; i < 4; i++)
		{
			// id is a per-iteration copy, so Move1 to Move4 call Fight with 1 to 4 rather than all
			// with the loop's final value.
			int id = i + 1;
			Button b = Btn("Move" + id, fight.transform, () => bp.Fight(id));
			moveTexts[i] = Txt("Move" + id + "Txt", b.transform, "");
			moveIcons[i] = Img("Move" + id + "Icon", b.transform);
		}
		bp.move1Txt = moveTexts[0]; bp.move2Txt = moveTexts[1]; bp.move3Txt = moveTexts[2]; bp.move4Txt = moveTexts[3];
		mui.One = moveIcons[0]; mui.Two = moveIcons[1]; mui.Three = moveIcons[2]; mui.Four = moveIcons[3];
		// Bag(1) opens the bag from the fight panel, and BagBack calls Bag(2).
		Btn("BagBttn", fight.transform, () => bp.Bag(1));
		bp.SwitchButton = Btn("SwitchBttn", fight.transform, bp.SwitchPokemon);
		// The run button has no listener and is made non-interactable.
		bp.RunButton = Btn("RunBttn", fight.transform, null);
		bp.RunButton.interactable = false;

		GameObject bag = Obj("BagPanel", bpgo.transform, Vector3.zero);
		bp.bagPanel = bag;
		// The potion buttons pass 1 to 4 to Inc, from the plain potion to the max potion.
		ui.PotionBttn = Btn("PotionBttn", bag.transform, () => bp.Inc(1));
		ui.SuperPotion = Btn("SuperPotionBttn", bag.transform, () => bp.Inc(2));
		ui.extremPotion = Btn("ExtremePotionBttn", bag.transform, () => bp.Inc(3));
		ui.Maxpotion = Btn("MaxPotionBttn", bag.transform, () => bp.Inc(4));
		bp.potionTxt = Txt("PotionTxt", bag.transform, "");
		bp.superpotionTxt = Txt("SuperPotionTxt", bag.transform, "");
		bp.extremepotionTxt = Txt("ExtremePotionTxt", bag.transform, "");
		bp.maxpotionTxt = Txt("MaxPotionTxt", bag.transform, "");
		Btn("BagBack", bag.transform, () => bp.Bag(2));
		bag.SetActive(false);

		GameObject party = Obj("PartyPanel", bpgo.transform, Vector3.zero);
		bp.pokemonPanel = party;
		// The whole party panel gets an Image and Button with no click action.
		Btn(party, null);
		BattlePanelSync pbs = party.AddComponent<BattlePanelSync>();
		M.pbs = pbs;
		Button[] slots = new Button[6];
		for (int i = 0; i < 6; i++)
		{
			int slot = i + 1;
			// A slot click updates the party panel's current creature first, then tells the battle
			// panel to change to the same slot.
			Button b = Btn("Party" + slot, party.transform, () => { pbs.ChangeCurrentPKM(slot); bp.ChangePokemon(slot); });
			b.gameObject.AddComponent<Animator>();
			slots[i] = b;
			// Set writes fields by name, public or private, so I1..I6, LText1..6, HText1..6 and
			// Arrow1..6 must exist with exactly these names or the lookup fails.
			Set(pbs, "I" + slot, Img("PartyIMG" + slot, b.transform));
			Set(pbs, "LText" + slot, Txt("PartyLevel" + slot, b.transform, ""));
			Set(pbs, "HText" + slot, Txt("PartyHealth" + slot, b.transform, ""));
			Set(ui, "Arrow" + slot, Obj("Arrow" + slot, b.transform, Vector3.zero));
		}
		ui.oneButton = slots[0]; ui.twoButton = slots[1]; ui.threeButton = slots[2];
		ui.fourButton = slots[3]; ui.fiveButton = slots[4]; ui.sixButton = slots[5];
		// PartyBack only hides the party panel.
		Btn("PartyBack", party.transform, () => party.SetActive(false));
		party.SetActive(false);
		bp.enemyPanel = Obj("EnemyPanel", bpgo.transform, Vector3.zero);
		bpgo.SetActive(false);

		// blk is added last, so it is the canvas's last child, which Unity's UI draws over its
		// siblings.
		ui.blk = Img("blk", cv.transform);
	}

	/// <summary>
	/// A Multicraft player as every client sees it: networked (its PhotonView observes Observer),
	/// tagged "Player" so the other's BattlePlayer ray finds it, with the camera the ray starts
	/// from. BattlePlayer is off in the prefab; CraftSpawner turns it on for the local copy only.
	/// </summary>
	static GameObject CraftPlayer()
	{
		GameObject go = Host.Prefab("CraftPlayer");
		go.tag = "Player";
		go.AddComponent<PhotonView>();
		Rigidbody rb = go.AddComponent<Rigidbody>();
		// The player is kinematic without gravity, so physics never moves it; only its scripts
		// change its position.
		rb.isKinematic = true;
		rb.useGravity = false;
		go.AddComponent<BoxCollider>().center = new Vector3(0, 0.5f, 0);
		Animator anim = go.AddComponent<Animator>();
		go.AddComponent<Observer>().anim = anim;
		Obj("Body", go.transform, Vector3.zero).AddComponent<MeshRenderer>();
		// The camera sits half a unit up and 0.7 ahead inside the body.
		GameObject cam = Obj("PlayerCam", go.transform, new Vector3(0, 0.5f, 0.7f));
		cam.AddComponent<Camera>();
		BattleTrainer t = go.AddComponent<BattleTrainer>();
		DontShow d = go.AddComponent<DontShow>();
		BattleController bc = go.AddComponent<BattleController>();
		bc.anim = anim;
		bc.enabled = false;
		BattlePlayer p = go.AddComponent<BattlePlayer>();
		p.T = t;
		p.D = d;
		p.cam = cam;
		// The Castle biome matches the arena this scene gives Biomes.Castle.
		p.currentBiome = BattlePlayer.BiomeType.Castle;
		p.enabled = false;
		// The same object is then handed to the voxel builder's AddVoxelPlayer.
		VoxelScenes.AddVoxelPlayer(go);
		return go;
	}

	/// <summary>
	/// The Castle arena: a PokemonHolder with every creature model it names, player side
	/// ("Charmander" under "Mine") and opponent side ("Charmander" under "Enemies"), each with its
	/// health bar; the opponent trainer ("CraftHuman") and name plate; the battle camera "Camera".
	/// </summary>
	static GameObject CastleArena()
	{
		GameObject hgo = Host.Prefab("Castle");
		hgo.transform.position = new Vector3(0, -300, 0);
		PokemonHolder ph = hgo.AddComponent<PokemonHolder>();
		// The arena's holder is given the Grass type.
		ph.t = PokemonHolder.Types.Grass;
		Obj("Camera", hgo.transform, new Vector3(0, 2, -6)).AddComponent<Camera>();
		Obj("NamePlate", hgo.transform, new Vector3(0, 3, 4)).AddComponent<TextMesh>();
		Obj("CraftHuman", hgo.transform, new Vector3(0, 0, 5)).AddComponent<Animator>();
		// Own creatures stand at z=-2, opponents at z=+2, each dead spot five units below its
		// side, and HitSpot at z=1 between them.
		Transform mine = Obj("Mine", hgo.transform, new Vector3(0, 0, -2)).transform;
		Transform enemies = Obj("Enemies", hgo.transform, new Vector3(0, 0, 2)).transform;
		Transform myDead = Obj("MyDeadSpot", hgo.transform, new Vector3(0, -5, -2)).transform;
		Transform enemyDead = Obj("EnemyDeadSpot", hgo.transform, new Vector3(0, -5, 2)).transform;
		Transform hitSpot = Obj("HitSpot", hgo.transform, new Vector3(0, 0, 1)).transform;

		// Each public GameObject field of PokemonHolder gets one model; other field types are
		// skipped.
		foreach (FieldInfo f in typeof(PokemonHolder).GetFields())
		{
			if (f.FieldType != typeof(GameObject)) continue;
			bool enemy = f.Name.StartsWith("e_");
			// An "e_" prefix marks the opponent side and is stripped before naming: "e_venusar"
			// gives "venusar", which Species turns into "Venusaur", while a plain field takes its
			// name with the first letter upper-cased.
			string species = Species(enemy ? f.Name.Substring(2) : f.Name);
			GameObject c = Obj(species, enemy ? enemies : mine, Vector3.zero);
			// Every model and its Hit object start inactive.
			c.SetActive(false);
			c.AddComponent<Animator>();
			Obj("Body", c.transform, Vector3.zero).AddComponent<MeshRenderer>();
			GameObject hit = Obj("Hit", c.transform, Vector3.zero);
			hit.SetActive(false);
			CurrentHealth ch = c.AddComponent<CurrentHealth>();
			ch.mine = !enemy;
			ch.HitPrefab = hit;
			ch.DeadSpot = enemy ? enemyDead : myDead;
			// Opponents get EnemyPokemon; own models get Pokemon, their species script if one
			// exists, and an UglyTackle aimed at HitSpot.
			if (enemy)
				c.AddComponent<EnemyPokemon>();
			else
			{
				c.AddComponent<Pokemon>();
				SpeciesScript(c);
				c.AddComponent<UglyTackle>().HitSpot = hitSpot;
			}
			HealthBarOn(c.transform);
			// The built model is written back into the very field that named it.
			f.SetValue(ph, c);
		}

		GameObject ball = Obj("PixelBall", hgo.transform, new Vector3(0, 0, 1));
		// The ball's Animator goes to the holder, and the ball starts hidden.
		ph.pixelBallAnim = ball.AddComponent<Animator>();
		ball.SetActive(false);
		return hgo;
	}

	// ================================================================ helpers

	static EventTrigger.Entry Entry(EventTriggerType type, UnityAction<BaseEventData> call)
	{
		// Builds one EventTrigger entry so the run button can listen for both the press and the
		// release.
		EventTrigger.Entry e = new EventTrigger.Entry();
		e.eventID = type;
		e.callback.AddListener(call);
		return e;
	}
}
