/*
 * Each test gets its own relay: the constructor resets the Host, writes a fresh save, starts the
 * relay and points PhotonNetwork at its port, and Dispose closes the peer, resets the Host and
 * stops the relay. Arena tests spawn a creature through the World1 menu, then check what reaches
 * the second client through the peer's recorded Rpcs, Streamed, Instantiations and Destroyed.
 * Battle tests run in a fixed order: Party seeds the team, EnterMulticraft puts both players in
 * one room, and Engage or SendTeam starts the exchange. From then on B acts only by sending RPCs
 * to A's BattlePlayer view and by changing its own custom properties.
 */
using System;
using System.Linq;
using SIS;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static TestSupport;
using Hashtable = ExitGames.Client.Photon.Hashtable;

/// <summary>
/// The arena (movement, the "Real" avatar) and the online trainer battles in "Multicraft",
/// through the scenes of play/Scenes/Multi.cs on a relay started by the test. In the battles this
/// game is player A; player B is a PhotonTestPeer that says what B's game would (its RPCs and
/// properties), standing in front of A so A's ray finds it.
/// </summary>
public class MultiTests : IDisposable
{
	/// <summary>
	/// Started in the constructor and stopped in Dispose; its Port is what both PhotonNetwork and
	/// every PhotonTestPeer connect to.
	/// </summary>
	readonly PhotonRelay relay;
	/// <summary>
	/// Stays null until JoinAsB or EnterMulticraft creates it, which is why Dispose checks it
	/// before disposing.
	/// </summary>
	PhotonTestPeer peer;
	/// <summary>
	/// View id of B's CraftPlayer, set only by EnterMulticraft; battle tests compare the target
	/// view of A's outgoing RPCs against it.
	/// </summary>
	int bView;

	public MultiTests()
	{
		Host.Reset();
		FreshSave(5);
		relay = PhotonRelay.Start(0);
		// Set here, before any test loads a scene, so every later connection of this client goes
		// to this test's relay.
		PhotonNetwork.RelayPort = relay.Port;
		PlayerPrefs.SetInt("Language", 1);
	}

	public void Dispose()
	{
		// The peer is closed first and the relay stopped last, so both clients leave while the
		// relay is still running.
		if (peer != null) peer.Dispose();
		Host.Reset();
		relay.Stop();
	}

	// ================================================================ arena, "Real" world

	GameObject SpawnArenaCreature(string creature)
	{
		// The saved "Current" value decides what PlayBttn spawns, so it is written before the
		// scene loads; the same string is then used to look the spawned object up.
		PlayerPrefs.SetString("Current", creature);
		Host.LoadScene("World1");
		Assert.True(Host.RunUntil(() => Active("MenuScreen"), 300));
		Host.Click("PlayBttn");
		// Gives the spawn 30 steps to appear before Host.Find looks for it.
		Host.Run(30);
		return Host.Find(creature);
	}

	PhotonTestPeer JoinAsB(string version)
	{
		// The name "Misty" is what the chat test later expects as the sender of B's message.
		peer = new PhotonTestPeer("127.0.0.1", relay.Port) { Name = "Misty" };
		// Callers pass the version of the scene they are in: "0.1" for the World1 arena and "Real"
		// for RealWorld.
		Assert.True(peer.Connect(version));
		Assert.True(peer.JoinRandomRoom());
		// Lets this client process the join before the caller checks the room.
		Host.Run(5);
		return peer;
	}

	[Fact]
	public void Arena_NoOpenRoomCreatesOneTheNextPlayerJoinsIt()
	{
		Host.Reset();
		Host.LoadScene("World1");
		Assert.True(Host.RunUntil(() => Active("MenuScreen"), 300));
		// With no room open on a fresh relay, this client has created one and is its master; the
		// peer's JoinRandomRoom must then land in the same room, giving a playerCount of 2.
		Assert.True(PhotonNetwork.isMasterClient);
		Assert.Null(GameObject.Find("HoldOn"));
		Assert.False(Active("LoadTxt"));
		// A fresh save selects Bulbasaur, and the button's sprite uses the lowercase name.
		Assert.Equal("Bulbasaur", PlayerPrefs.GetString("Current"));
		Assert.Equal("bulbasaur", Host.Find("CurBttn").GetComponent<UnityEngine.UI.Image>().sprite.name);

		JoinAsB("0.1");
		Assert.Equal(PhotonNetwork.room.name, peer.RoomName);
		Assert.Equal(2, PhotonNetwork.room.playerCount);
	}

	[Fact]
	public void Arena_ChooserSavesTheCreatureAndShowsIt()
	{
		Host.Reset();
		Host.LoadScene("World1");
		Assert.True(Host.RunUntil(() => Active("MenuScreen"), 300));
		Host.Click("CurBttn");
		Assert.True(Active("ChooseScreen"));
		// Right pages to "Two" and hides "One"; Left returns to the first page, where
		// ChooseCharizard sits.
		Host.Click("Right");
		Assert.True(Active("Two") && !Active("One"));
		Host.Click("Left");
		Host.Click("ChooseCharizard");
		Assert.Equal("Charizard", PlayerPrefs.GetString("Current"));
		Assert.False(Active("ChooseScreen"));
		Assert.Equal("charizard", Host.Find("CurBttn").GetComponent<UnityEngine.UI.Image>().sprite.name);
	}

	[Fact]
	public void Arena_LegendaryNeeds230DiamondsAndOnceBoughtIsOwned()
	{
		Host.Reset();
		// Funds trace: 100 diamonds is short of the 230 price, so the diamond button is disabled
		// and the money button buys nothing. After 100 + 200 = 300, buying leaves 300 - 230 = 70.
		DBManager.IncreaseFunds("Diamonds", 100);
		Host.LoadScene("World1");
		Assert.True(Host.RunUntil(() => Active("MenuScreen"), 300));
		Host.Click("CurBttn");
		Host.Click("Right");
		Host.Click("Right");
		Host.Click("ChooseZapdos");
		Assert.True(Active("BuyPrompt"));
		Assert.False(Host.Find("BuyPromptDiamonds").GetComponent<UnityEngine.UI.Button>().interactable);
		Host.Click("BuyPromptMoney");
		Assert.False(DBManager.isPurchased("z"));
		Assert.Equal("Bulbasaur", PlayerPrefs.GetString("Current"));

		DBManager.IncreaseFunds("Diamonds", 200);
		Host.Click("ChooseZapdos");
		Assert.True(Host.Find("BuyPromptDiamonds").GetComponent<UnityEngine.UI.Button>().interactable);
		Host.Click("BuyPromptDiamonds");
		Assert.Equal(70, DBManager.GetFunds("Diamonds"));
		// Once the creature is owned, choosing it again selects it straight away, with no prompt.
		Host.Click("ChooseZapdos");
		Assert.False(Active("BuyPrompt"));
		Assert.Equal("Zapdos", PlayerPrefs.GetString("Current"));
	}

	[Fact]
	public void Arena_OthersCreatureFollowsWhatItsOwnerStreams()
	{
		Host.Reset();
		GameObject me = SpawnArenaCreature("Bulbasaur");
		JoinAsB("0.1");
		int view = peer.Instantiate("Squirtle", new Vector3(0, 1, 4), Quaternion.identity);
		Host.Run(5);
		// The remote copy is named with "(Clone)", is not owned here, and has its Controller
		// disabled, so only streamed data moves it.
		GameObject other = Host.Find("Squirtle(Clone)");
		Assert.False(other.GetComponent<PhotonView>().isMine);
		Assert.False(other.GetComponent<Controller>().enabled);

		// After this pose is streamed, the copy must move to x = 5 within 2 s (checked to one
		// decimal) and have its "Walk" animator bool set.
		peer.Serialize(view, new Vector3(5, 0, 4), Quaternion.identity, true, false, false);
		Host.RunSeconds(2);
		Assert.Equal(5f, other.transform.position.x, 1);
		Assert.True(other.GetComponent<Animator>().GetBool("Walk"));

		// And this client's creature is streamed to B.
		Input.SetAxis("Vertical", 1);
		Host.RunSeconds(1);
		Input.SetAxis("Vertical", 0);
		Host.Run(10);
		// The first value B received for this view must equal this client's final position, once
		// input has stopped and 10 more frames have run.
		Assert.Equal(me.transform.position, (Vector3)peer.Streamed[me.GetComponent<PhotonView>().viewID][0]);
	}

	[Fact]
	public void Arena_TauntPlaysOnBothSidesAndChatReachesEveryone()
	{
		Host.Reset();
		GameObject me = SpawnArenaCreature("Bulbasaur");
		JoinAsB("0.1");
		// One press must play locally (the "One" trigger and the "smack" sound) and also reach B
		// as TriggerHash and as PokemonNoise with argument 1.
		Host.Click("OneBttn");
		Host.Run(3);
		Assert.Equal("One", me.GetComponent<Animator>().LastTrigger);
		Assert.Equal("smack", me.GetComponent<AudioSource>().LastOneShot.name);
		int view = me.GetComponent<PhotonView>().viewID;
		Assert.Contains(peer.Rpcs, r => r.ViewID == view && r.Method == "TriggerHash");
		Assert.Contains(peer.Rpcs, r => r.ViewID == view && r.Method == "PokemonNoise" && (int)r.Args[0] == 1);

		// The name is set before sending, so the outgoing ChatSend carries "Ash".
		PhotonNetwork.playerName = "Ash";
		Host.Find("ChatInput").GetComponent<UnityEngine.UI.InputField>().onEndEdit.Invoke("hi");
		peer.RPC(Host.Find("RoomManager").GetComponent<PhotonView>().viewID, "ChatSend", PhotonTargets.All, "hello", "Misty");
		Host.Run(5);
		Assert.Contains(peer.Rpcs, r => r.Method == "ChatSend" && (string)r.Args[0] == "hi" && (string)r.Args[1] == "Ash");
		string[] chat = Host.Find("Chat").GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text).ToArray();
		// Lines read "name:text", with this client's own line first and B's line second; the input
		// field is emptied after sending.
		Assert.Equal(new[] { "Ash:hi", "Misty:hello" }, chat);
		Assert.Equal("", Host.Find("ChatInput").GetComponent<UnityEngine.UI.InputField>().text);
	}

	[Fact]
	public void Arena_FallingIntoTheDeadZoneLeavesForTheMenu()
	{
		Host.Reset();
		GameObject me = SpawnArenaCreature("Bulbasaur");
		JoinAsB("0.1");
		int view = me.GetComponent<PhotonView>().viewID;
		// A drop to y = -25 puts the creature in the dead zone. The client must return to "Menu"
		// and leave the room, and B must see this creature's view destroyed.
		me.transform.position = new Vector3(0, -25, 0);
		Assert.True(Host.RunUntil(() => SceneManager.GetActiveScene().name == "Menu", 300));
		Assert.False(PhotonNetwork.inRoom);
		peer.Sync();
		Assert.Contains(view, peer.Destroyed);
	}

	[Fact]
	public void RealWorld_MasterSendsMonsterWavesEveryoneSees()
	{
		Host.Reset();
		Host.LoadScene("RealWorld");
		Assert.True(Host.RunUntil(() => PhotonNetwork.inRoom, 300));
		JoinAsB("Real");
		Host.RunSeconds(21);
		string[] seen = peer.Instantiations.Select(i => i.Prefab).ToArray();
		// The exact order is checked: A's own "Real" avatar first, then the three monsters the
		// master sends within 21 s. Any extra or reordered spawn fails the test.
		Assert.Equal(new[] { "Real", "OrangeMonster", "BlueMonster", "GreenMonster" }, seen);
		Assert.Equal("Need more players : 2", TextOf("Players"));
	}

	[Fact]
	public void Arena_JoystickWalksRunButtonDoublesSpeedJumpLifts()
	{
		Host.Reset();
		GameObject me = SpawnArenaCreature("Bulbasaur");
		Vector3 start = me.transform.position;

		// Full Vertical input for 1 s must cover about 6 units along z; holding RunBttn for the
		// next second must cover twice that, about 12.
		Input.SetAxis("Vertical", 1);
		Host.RunSeconds(1);
		float walked = me.transform.position.z - start.z;
		// Pointer down and up are sent separately rather than as a click, because the speed
		// doubles only while the button is held.
		Host.Find("RunBttn").SendMessage("OnPointerDown");
		Host.RunSeconds(1);
		float ran = me.transform.position.z - start.z - walked;
		Host.Find("RunBttn").SendMessage("OnPointerUp");
		Input.SetAxis("Vertical", 0);
		Assert.Equal(6f, walked, 1);
		Assert.Equal(2 * walked, ran, 1);

		// Ten frames after the jump the creature is above 0.3; two seconds later it is back at y =
		// 0.
		Host.Click("JumpBttn");
		Host.Run(10);
		Assert.True(me.transform.position.y > 0.3f);
		Host.RunSeconds(2);
		Assert.Equal(0f, me.transform.position.y, 1);
	}

	[Fact]
	public void Arena_FlyerElevatesAndLandsOthersHaveNoElevateButton()
	{
		Host.Reset();
		GameObject me = SpawnArenaCreature("Charizard");
		Assert.True(Active("ElevateBttn"));
		// ElevateBttn toggles: the first click lifts a flyer to y = 3 with "Fly" set, and the
		// second brings it back to 0.
		Host.Click("ElevateBttn");
		Host.RunSeconds(2);
		Assert.Equal(3f, me.transform.position.y, 1);
		Assert.True(me.GetComponent<Animator>().GetBool("Fly"));
		Host.Click("ElevateBttn");
		Host.RunSeconds(2);
		Assert.Equal(0f, me.transform.position.y, 1);

		// Resetting the Host starts a fresh arena with a creature that cannot fly, where the
		// button must be hidden.
		Host.Reset();
		SpawnArenaCreature("Bulbasaur");
		Assert.False(Active("ElevateBttn"));
	}

	[Fact]
	public void RealWorld_AvatarWalksTheWayItsCameraFaces()
	{
		Host.Reset();
		Host.LoadScene("RealWorld");
		Assert.True(Host.RunUntil(() => PhotonNetwork.inRoom, 300));
		Host.Run(5);
		// Several MoveReal components can exist; Single picks the enabled one and fails unless
		// exactly one is enabled.
		MoveReal mover = UnityEngine.Object.FindObjectsOfType<MoveReal>().Single(m => m.enabled);
		Transform avatar = mover.transform;
		Assert.True(avatar.GetComponent<RotateCamera>().enabled);

		Vector3 p0 = avatar.position;
		Input.SetAxis("Vertical", 1);
		Host.RunSeconds(1);
		// Before any drag, "up" moves only along +z: at least 5 units in 1 s, with x unchanged to
		// two decimals.
		Assert.True(avatar.position.z - p0.z > 5f);
		Assert.Equal(p0.x, avatar.position.x, 2);

		// Dragging turns the camera origin; "up" then walks along the new facing.
		Input.SetMousePosition(new Vector3(0, 0, 0));
		Input.SetMouseButton(0, true);
		Host.Run(1);
		// A 450-pixel horizontal drag turns the facing, so the next second of "up" must gain more
		// than 5 units along +x.
		Input.SetMousePosition(new Vector3(450, 0, 0));
		Host.Run(1);
		Input.SetMouseButton(0, false);
		Vector3 p1 = avatar.position;
		Host.RunSeconds(1);
		Input.SetAxis("Vertical", 0);
		Assert.True(avatar.position.x - p1.x > 5f);
	}

	// ================================================================ Multicraft battles

	static void Party(params object[] nameLevel)
	{
		// Arguments come in name and level pairs; pair i fills "Slot(i+1)" and "<name>Level". For
		// ("Bulbasaur", 5, "Pidgey", 5) that sets Slot1 and Slot2. A trailing odd item is dropped
		// by the integer division, and a value of the wrong type throws on its cast.
		for (int i = 0; i < nameLevel.Length / 2; i++)
		{
			string n = (string)nameLevel[2 * i];
			ZPlayerPrefs.SetString("Slot" + (i + 1), n);
			ZPlayerPrefs.SetInt(n + "Level", (int)nameLevel[2 * i + 1]);
		}
		// The first name becomes the lead, and the character is always "Red".
		ZPlayerPrefs.SetString("CurrentPKM", (string)nameLevel[0]);
		ZPlayerPrefs.SetString("Character", "Red");
	}

	/// <summary>
	/// Returns the enabled BattlePlayer, or null before it exists. EnterMulticraft polls for it,
	/// and AView throws while it is null.
	/// </summary>
	static BattlePlayer Me() { return UnityEngine.Object.FindObjectsOfType<BattlePlayer>().FirstOrDefault(p => p.enabled); }
	int AView { get { return Me().photonView.viewID; } }
	static int AActor { get { return PhotonNetwork.player.ID; } }
	/// <summary>
	/// A's custom properties as the peer last received them, looked up by A's actor number.
	/// </summary>
	Hashtable APropsAtB { get { return peer.PlayerProperties[AActor]; } }

	/// <summary>A goes online from the craft lobby into "Multicraft"; B joins and stands in front of A.</summary>
	void EnterMulticraft()
	{
		Host.LoadScene("Craft");
		Host.Run(3);
		Host.Click("Connect");
		// Connect first has to reach the lobby, since JoinRandom is only clicked once insideLobby
		// is true; A's BattlePlayer then has up to 600 steps to appear.
		Assert.True(Host.RunUntil(() => PhotonNetwork.insideLobby, 300));
		Host.Click("JoinRandom");
		Assert.True(Host.RunUntil(() => Me() != null, 600));
		peer = new PhotonTestPeer("127.0.0.1", relay.Port) { Name = "Brock" };
		Assert.True(peer.Connect("1"));
		Assert.True(peer.JoinRandomRoom());
		// Seeds every flag the battle tests later flip, all false and with no request, so B starts
		// out idle.
		peer.SetCustomProperties(new Hashtable { { "Ready", false }, { "Lost", false }, { "Changing", false }, { "TempWait", false },
			{ "Potion", false }, { "Battling", false }, { "RequestSent", "" } });
		// B stands at (16, 50, 19), turned 180° about y.
		bView = peer.Instantiate("CraftPlayer", new Vector3(16, 50, 19), Quaternion.Euler(0, 180, 0));
		// B's Observer streams its pose; A's copy otherwise eases toward (0,0,0).
		peer.Serialize(bView, new Vector3(16, 50, 19), Quaternion.Euler(0, 180, 0), false, true, false);
		Host.Run(10);
	}

	/// <summary>What B's BattlePlayer sends A about its team (RecievePokemon, RecieveLevel, RecieveHealth).</summary>
	void SendTeam(string[] names, int[] levels, float[] health)
	{
		// Pads the team to six slots: missing names become "", levels 0 and health 0. With health
		// null, each given creature gets PokemonStats.MaxHealth for its name and level, so levels
		// must be at least as long as names. For example, {"Charmander"}, {5}, null sends
		// Charmander at level 5 and full health, followed by five empty slots.
		string[] n = new string[6];
		int[] l = new int[6];
		float[] h = new float[6];
		for (int i = 0; i < 6; i++)
		{
			n[i] = i < names.Length ? names[i] : "";
			l[i] = i < levels.Length ? levels[i] : 0;
			h[i] = i < names.Length ? (health != null ? health[i] : PokemonStats.MaxHealth(names[i], levels[i])) : 0f;
		}
		// All three RPCs go to A's view and A's actor, in the order names, levels, health; the
		// last two arguments of the first are B's lead and "Gary".
		peer.RPC(AView, "RecievePokemon", AActor, n[0], n[1], n[2], n[3], n[4], n[5], names[0], "Gary");
		peer.RPC(AView, "RecieveLevel", AActor, l[0], l[1], l[2], l[3], l[4], l[5]);
		peer.RPC(AView, "RecieveHealth", AActor, h[0], h[1], h[2], h[3], h[4], h[5]);
	}

	/// <summary>B accepted A's challenge: B's game sends its team and AcceptBattle; A's battle starts.</summary>
	void Engage(string[] names, int[] levels, float[] health = null)
	{
		SendTeam(names, levels, health);
		// B's properties are marked Battling with "Accepted" before AcceptBattle is sent, so A
		// sees them when it handles the RPC. The test then waits up to 900 steps for FightPanel.
		peer.SetCustomProperties(new Hashtable { { "Battling", true }, { "RequestSent", "Accepted" } });
		peer.RPC(AView, "AcceptBattle", AActor, peer.ActorNr);
		Assert.True(Host.RunUntil(() => Active("FightPanel"), 900));
		Host.Run(2);
	}

	/// <summary>B picks a move (its BattlePanel_.Fight).</summary>
	void BFights(string move)
	{
		// Ready and the move are sent in one update, so A never sees Ready without the move that
		// goes with it.
		peer.SetCustomProperties(new Hashtable { { "Ready", true }, { "CurrentMove", move } });
	}

	[Fact]
	public void Battle_ChallengeIsAcceptedAndBothEnterTheBattle()
	{
		Host.Reset();
		Party("Bulbasaur", 5);
		EnterMulticraft();

		// A looks at B: A's team goes to B and the request button shows.
		Assert.True(Active("SendRequestBttn"));
		PhotonTestPeer.Rpc team = peer.Rpcs.First(r => r.Method == "RecievePokemon");
		// A's team RPCs go to B's copy of the player, bView, not to A's own view.
		Assert.Equal(bView, team.ViewID);
		Assert.Equal("Bulbasaur", team.Args[0]);
		Assert.Contains(peer.Rpcs, r => r.Method == "RecieveLevel" && (int)r.Args[0] == 5);

		Host.Click("SendRequestBttn");
		Host.Run(5);
		// Exactly one request may be sent; its second argument is A's own view.
		PhotonTestPeer.Rpc request = peer.Rpcs.Single(r => r.Method == "RecieveRequest");
		Assert.Equal(AView, request.Args[1]);
		// The peer never set this value itself, so A's click is what writes "RequestSent" into B's
		// properties.
		Assert.Equal("RequestSent", peer.Properties["RequestSent"]);
		Assert.Equal("Waiting for response", TextOf("WaitingTxt"));

		Engage(new[] { "Charmander" }, new[] { 5 });
		Assert.True(Shown("WaitingTxt: Accepted!"));
		// After AcceptBattle, B must see A as both First and Battling.
		Assert.Equal(true, APropsAtB["First"]);
		Assert.Equal(true, APropsAtB["Battling"]);
		Assert.True(Active("BattleScreen"));
		Assert.False(Active("RegularScreen"));
		Assert.Equal("Tackle", TextOf("Move1Txt"));
		Assert.True(Host.Find("_GRASSBATTLE/Enemies/Charmander").activeSelf);
		Assert.True(Host.Find("_GRASSBATTLE/Mine/Bulbasaur").activeSelf);
	}

	[Fact]
	public void Battle_RequestFromBShowsPanelAndAcceptStartsTheBattle()
	{
		Host.Reset();
		Party("Bulbasaur", 5);
		EnterMulticraft();
		int before = peer.Rpcs.Count;

		// B's BattlePlayer looked at A and sent a request.
		SendTeam(new[] { "Charmander" }, new[] { 5 }, null);
		peer.RPC(AView, "RecieveRequest", AActor, "Brock", bView, 1, 3);
		Host.Run(5);
		Assert.True(Active("RequestPanel"));
		Assert.Equal("Brock wants to battle!", TextOf("RequesterName"));
		Assert.Equal("Wins : 3", TextOf("EnemyWins"));
		Assert.Equal("Ratio : 3", TextOf("RatioTxt"));
		// Skip(before) counts only RPCs sent after the request, so A's team must be sent to B
		// again in reply.
		Assert.Contains(peer.Rpcs.Skip(before), r => r.Method == "RecievePokemon" && r.ViewID == bView);

		Host.Click("AcceptButton");
		Host.Run(5);
		PhotonTestPeer.Rpc accept = peer.Rpcs.Single(r => r.Method == "AcceptBattle");
		Assert.Equal(AActor, accept.Args[0]);
		Assert.True(Host.RunUntil(() => Active("FightPanel"), 900));
		Assert.Equal("Brock", TextOf("TopSliderName"));
	}

	[Fact]
	public void Battle_UnansweredRequestClosesAndFreesThePlayer()
	{
		Host.Reset();
		Party("Bulbasaur", 5);
		EnterMulticraft();
		SendTeam(new[] { "Charmander" }, new[] { 5 }, null);
		peer.RPC(AView, "RecieveRequest", AActor, "Brock", bView, 1, 3);
		Host.Run(5);
		// Receiving a request alone is enough to mark A as Battling.
		Assert.Equal(true, APropsAtB["Battling"]);

		// TurnOff on the request panel: after 10 s it closes and "Battling" is false again.
		Host.RunSeconds(10);
		Assert.False(Active("RequestPanel"));
		Assert.Equal(false, APropsAtB["Battling"]);
	}

	[Fact]
	public void Battle_TurnLowerAttackMovesFirstAndHealthBarsShowTheDamage()
	{
		Host.Reset();
		Party("Bulbasaur", 5);
		EnterMulticraft();
		Engage(new[] { "Charmander" }, new[] { 5 });

		// Same level; Bulbasaur's Attack (9) is below Charmander's (10), so A moves first on both sides.
		Host.Click("Move1");
		Host.Run(2);
		Assert.Equal(true, APropsAtB["Ready"]);
		Assert.Equal("Tackle", APropsAtB["CurrentMove"]);
		BFights("Scratch");
		Host.RunSeconds(5);
		// The order is read from the positions of the two lines in Host.Lines.
		int you = Host.Lines.FindIndex(l => l == "[text] BattleText: You used Tackle");
		int them = Host.Lines.FindIndex(l => l == "[text] BattleText: Brock used Scratch");
		Assert.True(you >= 0 && them > you);
		// Both creatures are at level 5: Charmander loses 4 (18 to 14) and Bulbasaur loses 5 (19
		// to 14). A's own loss is also saved under BulbasaurHealth.
		Assert.Equal("14/18", Host.Find("_GRASSBATTLE/Enemies/Charmander/HealthBar/HealthText").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("14/19", Host.Find("_GRASSBATTLE/Mine/Bulbasaur/HealthBar/HealthText").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(14f, ZPlayerPrefs.GetFloat("BulbasaurHealth"));
		Assert.True(Active("FightPanel"));
		// Ready goes back to false once the turn ends, so the next turn waits for a new choice.
		Assert.Equal(false, APropsAtB["Ready"]);
	}

	[Fact]
	public void Battle_FullTieGoesToTheChallengerOnlyWhileItsFirstIsTrue()
	{
		Host.Reset();
		Party("Bulbasaur", 5);
		EnterMulticraft();
		Engage(new[] { "Bulbasaur" }, new[] { 5 });
		// A challenged (AcceptBattle made A "First"); a battle later resets First to false.
		PhotonNetwork.player.SetCustomProperties(new Hashtable { { "First", false } });

		// Both sides send the same species, level and move, so with First set to false the order
		// has to come from First alone: B's Tackle must be logged before A's.
		Host.Click("Move1");
		BFights("Tackle");
		Host.RunSeconds(5);
		int them = Host.Lines.FindIndex(l => l == "[text] BattleText: Brock used Tackle");
		int you = Host.Lines.FindIndex(l => l == "[text] BattleText: You used Tackle");
		Assert.True(them >= 0 && you > them);
	}

	[Fact]
	public void Battle_PotionHealsUpToMaxHealthAndCostsOne()
	{
		Host.Reset();
		DBManager.SetPlayerData("potion", new SimpleJSON.JSONData(2));
		Party("Bulbasaur", 5);
		EnterMulticraft();
		Engage(new[] { "Charmander" }, new[] { 5 });

		Host.Click("BagBttn");
		Host.RunSeconds(1);
		// The bag shows the 2 potions seeded above.
		Assert.Equal("2", TextOf("PotionTxt"));
		Host.Click("PotionBttn");
		Host.RunSeconds(1);
		// Full health (19) plus 10 is capped at Bulbasaur's max health at level 5.
		Assert.Equal(1, DBManager.GetPlayerData("potion").AsInt);
		Assert.Equal(19f, ZPlayerPrefs.GetFloat("BulbasaurHealth"));
		// B is told the full 10-point heal, while A's own stored health stays capped at 19.
		Assert.Contains(peer.Rpcs, r => r.Method == "RestoreEnemyHealth" && r.ViewID == bView && (float)r.Args[0] == 10f);
		Assert.Equal(true, APropsAtB["Potion"]);

		// The potion used A's turn: B's move lands and the panel reopens.
		BFights("Scratch");
		Host.RunSeconds(3);
		// B's Scratch takes 19 - 5 = 14, the same damage as in the turn-order test.
		Assert.Equal(14f, ZPlayerPrefs.GetFloat("BulbasaurHealth"));
		Assert.Equal(false, APropsAtB["Potion"]);
		Assert.True(Active("FightPanel"));
	}

	[Fact]
	public void Battle_SwitchShowsTheNewCreatureOnTheOtherSide()
	{
		Host.Reset();
		Party("Bulbasaur", 5, "Pidgey", 5);
		EnterMulticraft();
		Engage(new[] { "Charmander", "Squirtle" }, new[] { 5, 5 });

		// A switches: B is told, A's Pidgey comes out.
		Host.Click("SwitchBttn");
		Host.Run(2);
		Host.Click("Party2");
		Host.RunSeconds(2);
		Assert.Contains(peer.Rpcs, r => r.Method == "ChangeEnemyCurrent" && r.ViewID == bView && (string)r.Args[0] == "Pidgey");
		// Only A's new creature is shown, and the saved lead follows the switch.
		Assert.True(Host.Find("_GRASSBATTLE/Mine/Pidgey").activeSelf);
		Assert.False(Host.Find("_GRASSBATTLE/Mine/Bulbasaur").activeSelf);
		Assert.Equal("Pidgey", ZPlayerPrefs.GetString("CurrentPKM"));

		// B switches: A sees Squirtle instead of Charmander.
		peer.RPC(AView, "ChangeEnemyCurrent", AActor, "Squirtle");
		Host.RunSeconds(2);
		Assert.False(Host.Find("_GRASSBATTLE/Enemies/Charmander").activeSelf);
		Assert.True(Host.Find("_GRASSBATTLE/Enemies/Squirtle").activeSelf);
		Assert.Equal("Squirtle", UnityEngine.Object.FindObjectOfType<BattleMoveList>().CurrentEnemyPokemon);
	}

	[Fact]
	public void Battle_VoluntarySwitchUsesTheTurnSoTheOtherSidePlaysOnlyItsOwnMove()
	{
		Host.Reset();
		Party("Bulbasaur", 5, "Pidgey", 5);
		EnterMulticraft();
		Engage(new[] { "Charmander" }, new[] { 5 });

		// A switches instead of attacking: B's Fight must see "TempWait" (UseMove2, no move of A's replayed).
		Host.Click("SwitchBttn");
		Host.Run(2);
		Host.Click("Party2");
		Host.Run(2);
		// TempWait is true once A's switch has used up its turn.
		Assert.Equal(true, APropsAtB["TempWait"]);

		// B attacks; A takes the hit, and the flag is cleared for the next turn.
		BFights("Scratch");
		Host.RunSeconds(4);
		Assert.True(Shown("BattleText: Brock used Scratch"));
		Assert.Equal(false, APropsAtB["TempWait"]);
	}

	[Fact]
	public void Battle_FaintSendsOutTheNextThenAFaintedPartyLosesOnceAndReturns()
	{
		Host.Reset();
		Party("Bulbasaur", 5, "Pidgey", 5);
		EnterMulticraft();
		Engage(new[] { "Charmander" }, new[] { 40 });

		// A (lower level) moves first; Charmander's reply knocks Bulbasaur out, then B's turn ends.
		Host.Click("Move1");
		BFights("Scratch");
		Host.RunSeconds(4.5f);
		// B's game would clear its own Ready after its move, so the test does it here.
		peer.SetCustomProperties(new Hashtable { { "Ready", false } });
		// A fainted creature is stored with health -100; A must then be Changing and shown the
		// PartyPanel.
		Assert.Equal(-100f, ZPlayerPrefs.GetFloat("BulbasaurHealth"));
		Assert.Equal(true, APropsAtB["Changing"]);
		Assert.True(Active("PartyPanel"));

		// The next creature comes out and B is told; B then strikes the newcomer.
		Host.Click("Party2");
		Host.RunSeconds(2);
		// The fainted Bulbasaur is shown as 0/19, not as its stored -100.
		Assert.Equal("0/19", TextOf("PartyHealth1"));
		Assert.True(Host.Find("_GRASSBATTLE/Mine/Pidgey").activeSelf);
		Assert.Contains(peer.Rpcs, r => r.Method == "ChangeEnemyCurrent" && (string)r.Args[0] == "Pidgey");
		Assert.Equal(false, APropsAtB["Changing"]);
		BFights("Scratch");
		// Eight seconds give B's Scratch time to knock Pidgey out and the loss sequence time to
		// finish.
		Host.RunSeconds(8);

		// Pidgey falls too: the whole party has fainted.
		Assert.Equal(-100f, ZPlayerPrefs.GetFloat("PidgeyHealth"));
		Assert.Equal(true, APropsAtB["Lost"]);
		// The loss is counted once, and A ends back in the world with EnemyPV cleared.
		Assert.Equal(1, ZPlayerPrefs.GetInt("Loss"));
		Assert.True(Shown("EndTxt: You Lost!"));
		Assert.True(Active("RegularScreen"));
		Assert.False(Active("BattleScreen"));
		Assert.Null(Me().EnemyPV);
	}

	[Fact]
	public void Battle_WinIsCountedOnceWithGoldAndBothReturnToTheWorld()
	{
		Host.Reset();
		Party("Bulbasaur", 5);
		EnterMulticraft();
		// B's only creature, Charmander at level 40, starts with 1 health, so A's first hit knocks
		// it out.
		Engage(new[] { "Charmander" }, new[] { 40 }, new[] { 1f });

		// A (lower level) moves first and knocks out B's only creature, which had 1 health left;
		// B's game marks B lost.
		Host.Click("Move1");
		BFights("Scratch");
		Host.RunSeconds(1);
		// Setting Lost is left to B's side, so the test sets it; the next 12 s cover the win
		// sequence.
		peer.SetCustomProperties(new Hashtable { { "Lost", true } });
		Host.RunSeconds(12);
		Assert.True(Shown("EnemyStatusText: You won"));
		Assert.Equal(1, ZPlayerPrefs.GetInt("Wins"));
		// The win leaves 15 Gold, and Battling is reset to false as seen by B.
		Assert.Equal(15, DBManager.GetFunds("Gold"));
		Assert.True(Shown("EndTxt: You Won!"));
		Assert.True(Active("RegularScreen"));
		Assert.Equal(false, APropsAtB["Battling"]);
	}

	[Fact]
	public void Battle_MusicChoicesAreSavedAndPlayed()
	{
		Host.Reset();
		Party("Bulbasaur", 5);
		EnterMulticraft();
		BattleManager M = UnityEngine.Object.FindObjectOfType<BattleManager>();
		// The first background track plays by default.
		Assert.Equal("Background1", M.BackGroundAudio.clip.name);

		// MusicBttn2 saves "Background" = 2 and changes the clip at once; the battle track picked
		// next is only played once a battle starts.
		Host.Click("MusicBttn2");
		Host.Click("BattleMusicBttn2");
		Assert.Equal(2, PlayerPrefs.GetInt("Background"));
		Assert.Equal("Background2", M.BackGroundAudio.clip.name);

		Engage(new[] { "Charmander" }, new[] { 5 });
		Assert.Equal("BattleMusic2", M.BackGroundAudio.clip.name);
	}
}
