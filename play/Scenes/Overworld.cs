// Scene builders for the story overworld, "Outside" to "Outside5": what the editor's scene files hold.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The story overworld areas. Every area has the same layout (the player spawns at the origin on a
/// fresh save); only the exit's target differs. Places, along +x from the spawn unless noted:
/// center (20,0,0), computer (30,0,0), mart counter (40,0,0), trainer "Youngster1" (50,0,0),
/// Pallet music zone (60,0,0), exit (80,0,0), evolution wizard (90,0,0), cave entrance (100,0,0),
/// paid barrier (110,0,0), talking NPC (120,0,0), sign (130,0,0), bike shop (140,0,0), falling below
/// y=-29 returns to the center's door;
/// tall grass with wild encounters from z=20 to z=220 (walk with "axis Vertical 1").
/// The battle view (PokemonHolder with every creature model, battle panel, Biomes) is part of it,
/// so story battles are fought from here.
/// </summary>
public static class OverworldScenes
{
	[Scene("Outside")] static void Outside() { BuildOutside(1); }
	[Scene("Outside2")] static void Outside2() { BuildOutside(2); }
	[Scene("Outside3")] static void Outside3() { BuildOutside(3); }
	[Scene("Outside4")] static void Outside4() { BuildOutside(4); }
	[Scene("Outside5")] static void Outside5() { BuildOutside(5); }

	/// <summary>Wild species of the tall grass.</summary>
	public static readonly string[] GrassSpecies = { "Pidgey", "Rattata", "Caterpie" };

	/// <summary>Builds an overworld area (sceneNumber 1..5) and returns its player.</summary>
	public static Player_Story BuildOutside(int sceneNumber)
	{
		// Kept across loads once made (PokemonStats.Awake marks it DontDestroyOnLoad).
		if (UnityEngine.Object.FindObjectOfType<PokemonStats>() == null)
			new GameObject("Stats").AddComponent<PokemonStats>();

		// ---- world ----
		GameObject ground = Obj("Ground", null, new Vector3(0, -1, 0));
		// The ground box is 2000 by 2000 and one unit thick, centred at y=-1, so its top face is
		// at y=-0.5.
		ground.tag = "Ground";
		ground.AddComponent<BoxCollider>().size = new Vector3(2000, 1, 2000);
		Obj("Water", null, new Vector3(0, -50, 900)).AddComponent<BoxCollider>();
		GameObject dlight = Obj("Directional Light", null, new Vector3(0, 50, 0));
		dlight.AddComponent<Light>();
		Obj("CenterReturn", null, new Vector3(20, 0, -6));

		// The voices array is assigned after the Placeholders call, so the two named clips are
		// what the field ends up holding.
		Audio_Story aS = Obj("Audio", null, Vector3.zero).AddComponent<Audio_Story>();
		Placeholders(aS);
		aS.voices = new AudioClip[] { Clip("Voice1"), Clip("Voice2") };

		// ---- manager (Manager, MoveList_Story and Executer share one object) ----
		GameObject mgo = Obj("Manager", null, Vector3.zero);
		// Manager, MoveList_Story and Executer are added to one GameObject. ML.Stat_ is created
		// here in code, so the move list has a Stat record as soon as the scene is built.
		Manager M = mgo.AddComponent<Manager>();
		MoveList_Story ML = mgo.AddComponent<MoveList_Story>();
		mgo.AddComponent<Executer>();
		ML.Stat_ = new Stat();
		// Both audio sources are children of the manager object, and the manager holds references
		// to them.
		M.BackGroundAudio = Obj("BackgroundAudio", mgo.transform, Vector3.zero).AddComponent<AudioSource>();
		M.SFX = Obj("SFX", mgo.transform, Vector3.zero).AddComponent<AudioSource>();
		M.DLight = dlight;

		// ---- player ----
		GameObject pgo = Obj("Player", null, Vector3.zero);
		pgo.tag = "Player";
		// The area is flat: the player keeps its height (no gravity to settle on the ground).
		pgo.AddComponent<Rigidbody>().useGravity = false;
		CapsuleCollider cc = pgo.AddComponent<CapsuleCollider>();
		cc.height = 2; cc.radius = 0.5f;
		Animator playerAnim = pgo.AddComponent<Animator>();
		FirstPersonController fp = pgo.AddComponent<FirstPersonController>();
		// The controller drives the Animator on the player object itself; there is no separate
		// model child here.
		fp.anim = playerAnim;
		pgo.AddComponent<RotateCamera>();
		Player_Story p = pgo.AddComponent<Player_Story>();
		pgo.AddComponent<Slots>();
		// The camera is a child 1.5 units above the player's origin, so it moves with the player;
		// Player_Story reaches it through p.cam.
		GameObject cam = Obj("Main Camera", pgo.transform, new Vector3(0, 1.5f, 0));
		cam.AddComponent<Camera>();
		p.cam = cam;

		// ---- Overworld canvas ----
		GameObject canvas = Obj("Overworld", null, Vector3.zero);
		canvas.AddComponent<Canvas>();
		UIHolder ui = canvas.AddComponent<UIHolder>();
		CanvasHolder C = canvas.AddComponent<CanvasHolder>();
		canvas.AddComponent<PurchaseListener>();
		Transform cv = canvas.transform;
		M.canvas = cv;
		// Placeholders runs before the explicit UIHolder assignments below, so every field set
		// afterwards keeps the value given here.
		Placeholders(ui);

		ui.blk = Img("Black", cv);
		ui.blk.color = Color.black;
		ui.GuiderText = Txt("GuiderText", cv, "");
		// GuiderText starts hidden. The black image stays active from the start.
		ui.GuiderText.gameObject.SetActive(false);

		// RegScreen holds the regular overworld HUD: gold and diamond counters and the buttons
		// that call into the controller, the canvas holder and the manager.
		GameObject reg = Obj("RegScreen", cv, Vector3.zero);
		ui.regScreen = reg;
		ui.goldText = Txt("GoldText", reg.transform, "0");
		ui.DiamondsTxt = Txt("DiamondsText", reg.transform, "0");
		ui.runButton = Btn("RunButton", reg.transform, fp.Run);
		C.bikeButton = Btn("BikeButton", reg.transform, fp.Bike);
		Btn("BadgeButton", reg.transform, C.BadgePanelToggle);
		Btn("PartyButton", reg.transform, C.PokemonPanelToggle);
		Btn("QuitButton", reg.transform, M.Quit);

		// Joystick
		GameObject lj = Obj("LJoystick", cv, Vector3.zero);
		M.LJoystick = lj;
		GameObject stick = Obj("Movement", lj.transform, Vector3.zero);
		UltimateJoystick uj = stick.AddComponent<UltimateJoystick>();
		uj.joystickName = "Movement";
		uj.joystickBase = Obj("JoystickBase", stick.transform, Vector3.zero).AddComponent<RectTransform>();
		uj.joystick = Obj("JoystickKnob", stick.transform, Vector3.zero).AddComponent<RectTransform>();
		p.UJ = uj;

		// Badges
		GameObject badges = Obj("BadgePanel", cv, Vector3.zero);
		C.BadgePanel = badges.AddComponent<Animator>();
		ui.Badge1 = Img("Badge1", badges.transform);
		ui.Badge2 = Img("Badge2", badges.transform);
		ui.Badge3 = Img("Badge3", badges.transform);
		ui.Badge4 = Img("Badge4", badges.transform);
		// BadgeWinner is built as a prefab with its own Animator, text and image. The manager
		// keeps it in BadgeWinnerPref and does not place it in the canvas here.
		GameObject winner = Prefab("BadgeWinner");
		winner.AddComponent<Animator>();
		Txt("BadgeWinnerText", winner.transform, "");
		Img("Image", winner.transform);
		M.BadgeWinnerPref = winner;

		// Party panel
		GameObject party = Obj("PokemonPanel", cv, Vector3.zero);
		C.PokemonPanel = party.AddComponent<Animator>();
		PanelSync ps = party.AddComponent<PanelSync>();
		p.ps = ps;
		// This loop builds six party slot buttons. Each slot also gets an icon, a level text, a
		// health text and an arrow, stored in fields whose names end in the slot number.
		for (int i = 1; i <= 6; i++)
		{
			// A C# for-loop shares one i across all iterations, so each lambda needs its own copy.
			// Without it, every button would call ChangeCurrentPKM(7), the value i has once the
			// loop ends.
			int slot = i;
			Button b = Btn("PartySlot" + i, party.transform, () => ps.ChangeCurrentPKM(slot));
			b.gameObject.AddComponent<Animator>();
			Set(ps, "I" + i, Img("PartyIcon" + i, b.transform));
			Set(ps, "LText" + i, Txt("PartyLevel" + i, b.transform, ""));
			Set(ps, "HText" + i, Txt("PartyHealth" + i, b.transform, ""));
			Set(ui, "Arrow" + i, Obj("Arrow" + i, b.transform, Vector3.zero));
			// Index 0 of the name array is an unused empty entry, so i=1 maps to "oneButton" and
			// i=6 maps to "sixButton".
			Set(ui, new[] { "", "oneButton", "twoButton", "threeButton", "fourButton", "fiveButton", "sixButton" }[i], b);
		}

		// Gym banner and area banner
		ui.TopSlide = Obj("TopSlide", cv, Vector3.zero);
		Txt("TopSlideText", ui.TopSlide.transform, "");
		Img("PersonIMG", ui.TopSlide.transform);
		// The gym banner, the bottom slide and the town notifier are all created inactive; nothing
		// is shown until something turns them on.
		ui.TopSlide.SetActive(false);
		ui.BottomSlide = Obj("BottomSlide", cv, Vector3.zero);
		ui.BottomSlide.SetActive(false);
		M.Notifier = Obj("Notifier", cv, Vector3.zero);
		M.TownNotifierText = Txt("TownNotifierText", M.Notifier.transform, "");
		M.Notifier.SetActive(false);

		// Computer
		ui.computerScreen = BuildComputer(cv, ui, M);
		// Mart: the product ids are the item names the game stores
		ui.marketScreen = Obj("MarketScreen", cv, Vector3.zero);
		// Each id becomes a "Buy_" button that passes exactly that string to M.Buy. For example,
		// "srepel" gives the button Buy_srepel, which calls M.Buy("srepel").
		foreach (string id in new[] { "pixelball", "greatball", "superball", "extremeball", "potion", "superpotion", "extremepotion", "maxpotion", "repel", "srepel", "qrepel" })
		{
			string product = id;
			Btn("Buy_" + id, ui.marketScreen.transform, () => M.Buy(product));
		}
		ui.marketScreen.SetActive(false);
		// Evolution wizard
		ui.evoPanel = Obj("EvoPanel", cv, Vector3.zero);
		for (int i = 1; i <= 6; i++)
		{
			int slot = i;
			// The six evolve buttons are stored in the UIHolder fields evolveBttn1 to evolveBttn6,
			// and each one passes its own slot number to M.CheckEvolution.
			Set(ui, "evolveBttn" + i, Btn("Evolve" + i, ui.evoPanel.transform, () => M.CheckEvolution(slot)));
		}
		ui.evoPanel.SetActive(false);
		// Rate prompt
		ui.ratePanel = Obj("RatePanel", cv, Vector3.zero);
		Btn("RateButton", ui.ratePanel.transform, () => M.URLOpener("Rate"));
		// The close button only hides the rate panel; it does not call the manager.
		Btn("RateClose", ui.ratePanel.transform, () => ui.ratePanel.SetActive(false));
		ui.ratePanel.SetActive(false);
		// Paid barrier popup ("Yes" is wired to the barrier below)
		ui.debrisPanel = Obj("DebrisPanel", cv, Vector3.zero);
		GameObject popup = Obj("Popup", ui.debrisPanel.transform, Vector3.zero);
		Button debrisYes = Btn("Yes", popup.transform, null);
		// "No" hides the popup and turns the joystick root back on, so this button is the way back
		// to movement after the popup has been dismissed.
		Btn("No", popup.transform, () => { ui.debrisPanel.SetActive(false); M.LJoystick.SetActive(true); });
		ui.debrisPanel.SetActive(false);

		// Inventory and repels
		C.a = canvas.AddComponent<AudioSource>();
		C.spray = Clip("Spray");
		C.RepelS = Spr("RepelS"); C.SRepelS = Spr("SRepelS"); C.QRepelS = Spr("QRepelS");
		C.Invetory = Obj("Inventory", cv, Vector3.zero);
		C.RepelText = Txt("RepelText", C.Invetory.transform, "");
		C.SRepelText = Txt("SRepelText", C.Invetory.transform, "");
		C.QRepelText = Txt("QRepelText", C.Invetory.transform, "");
		// The three use buttons pass 1, 2 and 3 to UseRepel, in the same order as the RepelText,
		// SRepelText and QRepelText counters above.
		Btn("UseRepel", C.Invetory.transform, () => C.UseRepel(1));
		Btn("UseSuperRepel", C.Invetory.transform, () => C.UseRepel(2));
		Btn("UseMaxRepel", C.Invetory.transform, () => C.UseRepel(3));
		Btn("CloseInventory", C.Invetory.transform, () => C.Invetory.SetActive(false));
		C.Invetory.SetActive(false);
		// The bag button calls CheckInventory first and only then shows the inventory panel.
		Btn("BagButton", reg.transform, () => { C.CheckInventory(); C.Invetory.SetActive(true); });
		C.RepelStatus = Obj("RepelStatus", cv, Vector3.zero);
		C.RepelStatus.AddComponent<Animator>();
		C.RepelIMG = Img("RepelIMG", C.RepelStatus.transform);
		C.RepelBar = Img("RepelBar", C.RepelStatus.transform);
		C.RepelStatus.SetActive(false);
		C.BikeScreen = Obj("BikeScreen", cv, Vector3.zero);
		Btn("BuyBike", C.BikeScreen.transform, C.BuyBike);
		Btn("CloseBike", C.BikeScreen.transform, () => C.BikeScreen.SetActive(false));
		C.BikeScreen.SetActive(false);
		C.StorePanel = Obj("StorePanel", cv, Vector3.zero);
		Btn("CloseStore", C.StorePanel.transform, () => C.StorePanel.SetActive(false));
		C.StorePanel.SetActive(false);
		// The store, bike and skin panels are each opened by a RegScreen button or their own
		// trigger, and each is closed by its own button.
		Btn("StoreButton", reg.transform, () => C.StorePanel.SetActive(true));

		// Skins
		GameObject skins = Obj("SkinPanel", cv, Vector3.zero);
		SkinPanel sp = skins.AddComponent<SkinPanel>();
		// Each name becomes a Text called "Skin" plus that name, stored in the SkinPanel field of
		// the same name. For example, "Buy" gives the object SkinBuy in field Buy.
		foreach (string f in new[] { "FreeTxt", "Title", "CurrentSkin", "FreeDiamonds", "Buy", "Equip", "DiamondsText" })
			Set(sp, f, Txt("Skin" + f, skins.transform, ""));
		sp.PriceText = Txt("SkinPrice", skins.transform, "");
		sp.PriceText.gameObject.AddComponent<Animator>();
		sp.CurIMG = Img("SkinImage", skins.transform);
		foreach (string n in new[] { "Red", "Gary", "Oak", "Brock", "Dude1", "Anna", "Dude2" })
		{
			string c = n;
			// Every name gets a ChangeCharacter button, but Dude2 gets no sprite field; only the
			// other six have a "Skin" sprite assigned.
			if (n != "Dude2") Set(sp, n, Spr("Skin" + n));
			Btn("Skin_" + n, skins.transform, () => sp.ChangeCharacter(c));
		}
		sp.BuyButton = Btn("SkinBuy", skins.transform, sp.BuyPerson);
		sp.EquipButton = Btn("SkinEquip", skins.transform, sp.EquipPerson);
		sp.DiamondAnim = Obj("DiamondAnim", skins.transform, Vector3.zero);
		Btn("SkinClose", skins.transform, () => skins.SetActive(false));
		skins.SetActive(false);
		Btn("SkinsButton", reg.transform, () => skins.SetActive(true));

		// ---- battle view ----
		BattlePanel_Story bp = BuildBattlePanel(cv, ui, p, ML);
		// The same BattlePanel_Story is reachable from the player twice: as a GameObject in
		// BattlePanel and as the component in bp.
		p.BattlePanel = bp.gameObject;
		p.bp = bp;
		M.PH = BuildPokemonHolder();

		// Biomes sits 200 units below the world. Reflection fills every public GameObject field
		// except Field and Castle with a Scenery prefab named after the field, so a field X gets
		// the prefab "XScenery". Field and Castle stay unset here.
		Biomes biomes = Obj("Biomes", null, new Vector3(0, -200, 0)).AddComponent<Biomes>();
		foreach (FieldInfo f in typeof(Biomes).GetFields())
			if (f.FieldType == typeof(GameObject) && f.Name != "Field" && f.Name != "Castle")
				f.SetValue(biomes, Scenery(f.Name + "Scenery"));

		// ---- places ----
		// Center: the nurse heals the party.
		GameObject center = Trigger("Center", new Vector3(20, 0, 0), new Vector3(4, 4, 4));
		ImageHolder im = center.AddComponent<ImageHolder>();
		Placeholders(im);
		// The center's six display renderers go into the fields s1 to s6, and the nurse's Animator
		// sits on a child object.
		CenterTrigger ct = center.AddComponent<CenterTrigger>();
		for (int i = 1; i <= 6; i++)
			Set(ct, "s" + i, Obj("Display" + i, center.transform, Vector3.zero).AddComponent<MeshRenderer>());
		ct.nurseAnim = Obj("Nurse", center.transform, new Vector3(0, 0, 2)).AddComponent<Animator>();
		M.CenterGO = center;

		// Computer (PC storage): opens on entry, closes on leaving.
		Message(Trigger("Computer", new Vector3(30, 0, 0), new Vector3(2, 4, 2)), "LogOn", "LogOff");
		// Mart counter
		M.MartGO = Message(Trigger("MartCounter", new Vector3(40, 0, 0), new Vector3(2, 4, 2)), "Prompt", "PromptOff");

		// Trainer: sees the player within its trigger and starts a battle.
		Trainer trainer = TrainerAt("Youngster1", new Vector3(50, 0, 0), "Head", "Youngster", "You're too strong!");
		// Youngster1's party is two creatures: Rattata and Pidgey, both at level 3. Slots 3 to 6
		// hold empty strings.
		trainer.CatchPhrase = "My Pixel Monsters are the best!";
		trainer.GoldAmount = 10;
		trainer.EnemySlot1 = "Rattata"; trainer.Slot1Level = 3;
		trainer.EnemySlot2 = "Pidgey"; trainer.Slot2Level = 3;
		trainer.EnemySlot3 = ""; trainer.EnemySlot4 = ""; trainer.EnemySlot5 = ""; trainer.EnemySlot6 = "";
		trainer.A = Trainer.Area.Grass;

		// Area music and banner
		Trigger("PalletMusic", new Vector3(60, 0, 0), new Vector3(4, 4, 4)).AddComponent<TownMusic>().Place = TownMusic.Town.Pallet;

		// Exit to another area, through the loading screen
		GameObject loading = Obj("LoadingScreen", cv, Vector3.zero);
		// Every area's loading screen has sceneName set to "Outside"; the area it actually leads
		// to comes from the exit's LevelToLoad.
		loading.AddComponent<LoadingScreen>().sceneName = "Outside";
		loading.SetActive(false);
		EndScene exit = Trigger("Exit", new Vector3(80, 0, 0), new Vector3(4, 4, 4)).AddComponent<EndScene>();
		// Area 1 sends the player to area 2, and any other number sends them to 1. For example,
		// sceneNumber 4 gives LevelToLoad 1.
		exit.LevelToLoad = sceneNumber == 1 ? 2 : 1;
		exit.LoadGO = loading;

		// Evolution wizard
		Message(Trigger("Wizard", new Vector3(90, 0, 0), new Vector3(2, 4, 2)), "Wizard", "LeaveW");
		// Cave entrance: teleports to the spot inside
		GameObject caveSpot = Obj("CaveSpot", null, new Vector3(100, 0, 200));
		// The cave entrance moves the player to CaveSpot, 200 units along +z from the entrance at
		// (100,0,0).
		Trigger("CaveEntrance", new Vector3(100, 0, 0), new Vector3(2, 4, 2)).AddComponent<CaveTrigger>().GoToSpot = caveSpot.transform;
		// Falling off the world returns to the center's door
		Trigger("FallReset", new Vector3(0, -30, 0), new Vector3(2000, 2, 2000)).AddComponent<PositionReset>().option = PositionReset.Option.ReturnSpot;
		// Paid barrier (20 Diamonds)
		DebrisChecker debris = Trigger("Debris", new Vector3(110, 0, 0), new Vector3(2, 4, 2)).AddComponent<DebrisChecker>();
		// The popup's "Yes" is wired here, after the DebrisChecker exists, to its V method.
		debrisYes.onClick.AddListener(debris.V);
		// Talk and signs
		TriggerTalk dude = Trigger("Dude", new Vector3(120, 0, 0), new Vector3(2, 4, 2)).AddComponent<TriggerTalk>();
		dude.person = "Dude"; dude.msg = "Tall grass is full of Pixel Monsters!";
		TriggerText sign = Trigger("Sign", new Vector3(130, 0, 0), new Vector3(2, 4, 2)).AddComponent<TriggerText>();
		// The sign writes into a Text placed directly on the overworld canvas, not one inside the
		// sign's trigger.
		sign.t = Txt("SignText", cv, "");
		sign.Msg = "Coming Soon...";
		// Bike shop
		Message(Trigger("BikeShop", new Vector3(140, 0, 0), new Vector3(2, 4, 2)), "Bike", "TextFree");

		// Tall grass with wild Pixel Monsters
		EncounterArea grass = Trigger("TallGrass", new Vector3(0, 0, 120), new Vector3(20, 4, 200)).AddComponent<EncounterArea>();
		grass.Species = GrassSpecies;
		// Wild levels range from 2 to 5. The three species are read from the shared GrassSpecies
		// array.
		grass.MinLevel = 2; grass.MaxLevel = 5;
		grass.Biome = Player_Story.BiomeType.Grass;

		// This call must stay last. It finds the Manager and reads its PH, and it looks up
		// "PokemonPanel" and "RegScreen" by name with GameObject.Find, which only finds active
		// objects, so both panels must exist and be active at this point.
		StoryBattleScenes.CompleteOutside();
		return p;
	}

	// ---------------------------------------------------------------- parts

	static GameObject BuildComputer(Transform cv, UIHolder ui, Manager M)
	{
		// The computer screen holds three page objects of species buttons, a side panel of six
		// slots, and next, back and hide buttons. It is returned inactive.
		GameObject screen = Obj("ComputerScreen", cv, Vector3.zero);
		ComputerHolder ch = screen.AddComponent<ComputerHolder>();
		ch.ui = ui;
		ch.def = Spr("def");
		ch.one = Obj("Page1", screen.transform, Vector3.zero);
		ch.two = Obj("Page2", screen.transform, Vector3.zero);
		ch.three = Obj("Page3", screen.transform, Vector3.zero);
		string[][] pages =
		{
			new[] { "Charmander", "Charmeleon", "Charizard", "Bulbasaur", "Ivysaur", "Venusaur", "Squirtle", "Wartortle", "Blastoise", "Caterpie", "Metapod", "Butterfree" },
			new[] { "Pidgey", "Pidgeotto", "Pidgeot", "Rattata", "Raticate", "Spearow", "Fearow", "Ekans", "Arbok", "Pikachu", "Nidoran", "Nidorina" },
			new[] { "Nidoqueen", "Jigglypuff", "Zubat", "Golbat", "Oddish", "Mankey", "Abra", "Geodude", "Graveler", "Onix", "Paras" },
		};
		// The page arrays hold 12, 12 and 11 species. The pg index picks both the array and the
		// page object the buttons go under.
		GameObject[] pageGOs = { ch.one, ch.two, ch.three };
		for (int pg = 0; pg < 3; pg++)
			foreach (string species in pages[pg])
			{
				string n = species;
				// The holder field for each species is its name in lower case, with two
				// exceptions: Metapod maps to "metapad" and Jigglypuff to "jiggly". For example,
				// "Charmander" maps to "charmander".
				string field = n == "Metapod" ? "metapad" : n == "Jigglypuff" ? "jiggly" : n.ToLowerInvariant();
				Set(ch, field, Btn("PC_" + n, pageGOs[pg].transform, () => ch.Current(n)));
			}
		GameObject side = Obj("SidePanel", screen.transform, Vector3.zero);
		ch.sidePanelanim = side.AddComponent<Animator>();
		for (int i = 1; i <= 6; i++)
		{
			int slot = i;
			Set(ch, "sidePanel" + i, Btn("PCSlot" + i, side.transform, () => ch.ChangePokemon(slot)));
		}
		// The next and back buttons pass "R" and "L" to SwitchScreen.
		Btn("PCNext", screen.transform, () => ch.SwitchScreen("R"));
		Btn("PCBack", screen.transform, () => ch.SwitchScreen("L"));
		Btn("PCHideSide", screen.transform, ch.PanelGO);
		screen.SetActive(false);
		return screen;
	}

	/// <summary>
	/// The battle panel is built on the overworld canvas and returned inactive. Its bag, switch and
	/// enemy panels also start hidden.
	/// </summary>
	static BattlePanel_Story BuildBattlePanel(Transform cv, UIHolder ui, Player_Story p, MoveList_Story ML)
	{
		// The battle's lines: ML.bttleTxt and the panel's battleText are one Text.
		Text battleText = Txt("BattleText", cv, "");
		ML.bttleTxt = battleText;
		Text battleGuider = Txt("BattleGuider", cv, "");
		battleGuider.gameObject.SetActive(false);

		GameObject panel = Obj("BattlePanel", cv, Vector3.zero);
		MoveImageUpdater miu = panel.AddComponent<MoveImageUpdater>();
		Placeholders(miu);
		BattlePanel_Story bp = panel.AddComponent<BattlePanel_Story>();
		Transform t = panel.transform;
		bp.battleText = battleText;
		bp.guiderText = battleGuider;
		for (int i = 1; i <= 4; i++)
		{
			// Each Fight button gets its own move text, stored in the fields move1Txt to move4Txt.
			// The empty first entry of the name array lets id 1 map to "One".
			int id = i;
			Button b = Btn("Fight" + i, t, () => bp.Fight(id));
			Set(bp, "move" + i + "Txt", Txt("Move" + i + "Text", b.transform, ""));
			Set(miu, new[] { "", "One", "Two", "Three", "Four" }[i], b.image);
		}
		bp.RunButton = Btn("Run", t, bp.Run);
		Txt("RunLabel", bp.RunButton.transform, "Run");
		bp.SwitchButton = Btn("Switch", t, bp.SwitchPokemon);
		Txt("SwitchLabel", bp.SwitchButton.transform, "Switch");
		bp.BagButton = Btn("Bag", t, () => bp.Bag(1));
		Txt("BagLabel", bp.BagButton.transform, "Bag");
		bp.myHealthTxt = Txt("MyHealthText", t, "");
		bp.myLevelTxt = Txt("MyLevelText", t, "");
		bp.enemyLevelTxt = Txt("EnemyLevelText", t, "");
		bp.blk = Img("BattleBlack", t);

		GameObject bag = Obj("BagPanel", t, Vector3.zero);
		bp.bagPanel = bag;
		Transform b2 = bag.transform;
		// Balls are passed to UseBall by their display names. The four potions pass 1 to 4 to Inc,
		// from Potion to MaxPotion.
		ui.PixelBallBttn = Btn("PixelBall", b2, () => bp.UseBall("Pixel Ball"));
		ui.GreatPixelBttn = Btn("GreatBall", b2, () => bp.UseBall("Great Pixel Ball"));
		ui.SuperBttn = Btn("SuperBall", b2, () => bp.UseBall("Super Pixel Ball"));
		ui.ExtremeBttn = Btn("ExtremeBall", b2, () => bp.UseBall("Extreme Pixel Ball"));
		ui.PotionBttn = Btn("Potion", b2, () => bp.Inc(1));
		ui.SuperPotion = Btn("SuperPotion", b2, () => bp.Inc(2));
		ui.extremPotion = Btn("ExtremePotion", b2, () => bp.Inc(3));
		ui.Maxpotion = Btn("MaxPotion", b2, () => bp.Inc(4));
		bp.pixlTxt = Txt("PixelBallCount", b2, "");
		bp.greatTxt = Txt("GreatBallCount", b2, "");
		bp.superTxt = Txt("SuperBallCount", b2, "");
		bp.ExtremeTxt = Txt("ExtremeBallCount", b2, "");
		bp.potionTxt = Txt("PotionCount", b2, "");
		bp.superpotionTxt = Txt("SuperPotionCount", b2, "");
		bp.extremepotionTxt = Txt("ExtremePotionCount", b2, "");
		bp.maxpotionTxt = Txt("MaxPotionCount", b2, "");
		Btn("CloseBag", b2, () => bp.Bag(2));
		bag.SetActive(false);

		// Switch panel: its own Button closes it (the forced switch after a faint makes it not interactable).
		GameObject sw = Obj("SwitchPanel", t, Vector3.zero);
		bp.pokemonPanel = sw;
		// This overload puts a Button on the switch panel object itself, and that button hides the
		// panel.
		Btn(sw, () => sw.SetActive(false));
		for (int i = 1; i <= 6; i++)
		{
			// The slot string is built before the lambda captures it, so the six buttons pass
			// "Slot1" to "Slot6" to p.SwitchPokemon.
			string slot = "Slot" + i;
			Btn("SwitchTo" + slot, sw.transform, () => p.SwitchPokemon(slot));
		}
		sw.SetActive(false);

		GameObject enemy = Obj("EnemyPanel", t, Vector3.zero);
		bp.enemyPanel = enemy;
		for (int i = 1; i <= 6; i++)
			Set(bp, new[] { "", "one", "two", "three", "four", "five", "six" }[i], Img("EnemyMark" + i, enemy.transform));
		enemy.SetActive(false);

		panel.SetActive(false);
		return bp;
	}

	/// <summary>
	/// The battle view: every creature model the holder names, player side ("Charmander") and enemy
	/// side (also "Charmander", under "Enemies"), each with its health bar; the battle camera named
	/// "Camera" (HealthBar looks it up); the thrown ball.
	/// </summary>
	static PokemonHolder BuildPokemonHolder()
	{
		GameObject hgo = Obj("PokemonHolder", null, new Vector3(0, -200, 0));
		// The holder is made inactive before any component is added. As a result, Unity does not
		// run Awake or OnEnable on those components until the holder is activated.
		hgo.SetActive(false);
		PokemonHolder ph = hgo.AddComponent<PokemonHolder>();
		ph.t = PokemonHolder.Types.Grass;
		Obj("Camera", hgo.transform, new Vector3(0, 2, -6)).AddComponent<Camera>();
		// The player's side sits at z=-2 and the enemies at z=+2. Each side's dead spot is 5 units
		// below it, and the hit spot is at z=1 between them.
		Transform mine = Obj("Mine", hgo.transform, new Vector3(0, 0, -2)).transform;
		Transform enemies = Obj("Enemies", hgo.transform, new Vector3(0, 0, 2)).transform;
		Transform myDead = Obj("MyDeadSpot", hgo.transform, new Vector3(0, -5, -2)).transform;
		Transform enemyDead = Obj("EnemyDeadSpot", hgo.transform, new Vector3(0, -5, 2)).transform;
		Transform hitSpot = Obj("HitSpot", hgo.transform, new Vector3(0, 0, 1)).transform;

		foreach (FieldInfo f in typeof(PokemonHolder).GetFields())
		{
			if (f.FieldType != typeof(GameObject)) continue;
			// A field whose name starts with "e_" is an enemy model, and its species comes from
			// the rest of the name. Every other GameObject field is a player-side model under
			// "Mine".
			bool enemy = f.Name.StartsWith("e_");
			string species = Species(enemy ? f.Name.Substring(2) : f.Name);
			GameObject c = Obj(species, enemy ? enemies : mine, Vector3.zero);
			// Each model is turned off before its components are added, so their OnEnable methods
			// wait until a battle shows the model.
			c.SetActive(false);
			c.AddComponent<Animator>();
			Obj("Body", c.transform, Vector3.zero).AddComponent<MeshRenderer>();
			// Pokemon sets the health component's max before its OnEnable reads it.
			if (enemy)
				c.AddComponent<EnemyPokemon>();
			else
				c.AddComponent<Pokemon>();
			CurrentHealth ch = c.AddComponent<CurrentHealth>();
			ch.mine = !enemy;
			ch.DeadSpot = enemy ? enemyDead : myDead;
			if (!enemy)
			{
				// Only player-side models get their species script and UglyTackle here.
				// StoryBattleScenes.CompleteBattleView adds both to the enemy models afterwards,
				// reusing this holder's "HitSpot" child.
				SpeciesScript(c);
				c.AddComponent<UglyTackle>().HitSpot = hitSpot;
			}
			HealthBarOn(c.transform);
			// The finished model is written back into the holder field it was built from, so the
			// holder's fields point to these objects.
			f.SetValue(ph, c);
		}

		// The thrown ball holds one mesh renderer and four materials, one per ball kind. It is
		// hidden until it is thrown.
		GameObject ball = Obj("PixelBall", hgo.transform, new Vector3(0, 0, 1));
		ph.pixelBallAnim = ball.AddComponent<Animator>();
		BallChange bc = ball.AddComponent<BallChange>();
		bc.ball = Obj("BallMesh", ball.transform, Vector3.zero).AddComponent<MeshRenderer>();
		bc.pixelBall = Mat("PixelBall"); bc.greatBall = Mat("GreatBall"); bc.superBall = Mat("SuperBall"); bc.extremeBall = Mat("ExtremeBall");
		ball.SetActive(false);

		// CurrentHealth makes its hit effect from this resource.
		if (Resources.Load("Attacked") == null)
			Resources.Register("Attacked", Prefab("Attacked"));
		return ph;
	}

	// ---------------------------------------------------------------- helpers

	static GameObject Message(GameObject go, string message, string leave)
	{
		// This helper sets the message sent when the player enters the trigger and the message
		// sent when they leave, then returns the same object so the call can be chained, as with
		// M.MartGO.
		TriggerMessage tm = go.AddComponent<TriggerMessage>();
		tm.Message = message;
		tm.MessageLeave = leave;
		return go;
	}

	static GameObject Scenery(string name)
	{
		// Every biome scenery is a prefab with a single "Floor" child carrying a MeshRenderer.
		GameObject go = Prefab(name);
		Obj("Floor", go.transform, Vector3.zero).AddComponent<MeshRenderer>();
		return go;
	}
}
