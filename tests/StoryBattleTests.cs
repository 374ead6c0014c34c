/*
 * Story-battle tests drive the "Outside" scene through TestSupport's Host. Every test resets the
 * host, makes a fresh save and seeds party slots with Member. Most then walk into grass through
 * Wild or Encounter until "BattlePanel" is active; the trainer tests instead teleport the player
 * next to the trainer. Tests click scene buttons by name and advance simulated time with
 * RunSeconds. They read results from ZPlayerPrefs, PlayerPrefs, DBManager, UI texts and the
 * Host.Lines log. Damage is checked against Pre and AssertHit, which bound the random roll, and
 * the rules section calls the Executer directly through Hit with forced enemy types.
 */
using System;
using System.Linq;
using SIS;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestSupport;

/// <summary>Story battles (wild and trainer) fought in "Outside" (play/Scenes/StoryBattle.cs).</summary>
public class StoryBattleTests
{
	/// <summary>
	/// Stores the count as a JSON number under the item's key; tests read it back with
	/// GetPlayerData(item).AsInt.
	/// </summary>
	static void Bag(string item, int count) { DBManager.SetPlayerData(item, new JSONData(count)); }

	// Walks into the tall grass (here holding only the given species and level) until a wild battle is on.
	static Player_Story Wild(string species = "Pidgey", int level = 2)
	{
		// Loads a fresh scene first; Encounter alone reuses the scene already running, as
		// NextWildEnemy_ActsFromItsFirstTurn does after its first battle.
		Load("Outside");
		return Encounter(species, level);
	}

	// The same walk in the scene already loaded.
	static Player_Story Encounter(string species, int level)
	{
		// Taken before the walk and returned so callers can read the battle flags and current
		// creature it holds.
		Player_Story p = UnityEngine.Object.FindObjectOfType<Player_Story>();
		EncounterArea grass = UnityEngine.Object.FindObjectOfType<EncounterArea>();
		// One species at one level makes the enemy known in advance, e.g. the default Pidgey at
		// level 2 gives the "13/13" checked later.
		grass.Species = new[] { species };
		grass.MinLevel = grass.MaxLevel = level;
		// Every walk starts from this spot, so the frames needed to meet the grass stay about the
		// same between runs.
		Host.Find("Player").transform.position = new Vector3(0, 0.5f, 30);
		Input.SetAxis("Vertical", 1);
		// Gives up after 60 * 40 host steps, so a walk that never starts a battle fails here
		// instead of hanging.
		Assert.True(Host.RunUntil(() => Host.Find("BattlePanel").activeInHierarchy, 60 * 40));
		// Releasing the axis stops the player from walking on once the battle ends.
		Input.SetAxis("Vertical", 0);
		return p;
	}

	/// <summary>
	/// Host.Click returns false when no active button has that name; the message names the missing
	/// one.
	/// </summary>
	static void Click(string button) { Assert.True(Host.Click(button), "no button " + button); }
	/// <summary>
	/// Looked up on every use, so ML and E always refer to the objects of the scene and battle now
	/// running.
	/// </summary>
	static MoveList_Story ML { get { return UnityEngine.Object.FindObjectOfType<MoveList_Story>(); } }
	static Executer E { get { return UnityEngine.Object.FindObjectOfType<Executer>(); } }

	// Fights with one move button, a turn (4 s) at a time, until done.
	static void FightUntil(string button, Func<bool> done)
	{
		// At most 8 turns; 4.5 s per click covers the 4 s turn with some slack. The loop stops as
		// soon as done holds.
		for (int i = 0; i < 8 && !done(); i++)
		{
			Click(button);
			Host.RunSeconds(4.5f);
		}
		// Fails when 8 turns were not enough to reach done.
		Assert.True(done());
	}

	// The damage formula before the type factor: ((2L+10)/250) * Atk/Def * power + 2.
	static float Pre(int level, float attack, float defense, int power)
	{
		// Example: level 5, Atk equal to Def, power 40 gives (20 / 250) * 1 * 40 + 2 = 5.2.
		return (level * 2 + 10) / 250f * (attack / defense) * power + 2;
	}

	// A hit with factor f rolls 0.85..1 of pre*f, rounded.
	static void AssertHit(float dealt, float pre, float f)
	{
		// Both bounds are rounded; with pre 5.2 and f 2 the range is RoundToInt(8.84) = 9 to
		// RoundToInt(10.4) = 10.
		Assert.InRange(dealt, Mathf.RoundToInt(pre * f * 0.85f), Mathf.RoundToInt(pre * f));
	}

	// ---- jobs ----

	[Fact]
	public void WildBattle_StartsInTheTallGrass()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Player_Story p = Wild();
		Assert.True(p.wildPokemonBattle);
		Assert.True(Active("PokemonHolder"));
		Assert.False(Active("RegScreen"));
		Assert.Equal("Pidgey", ML.CurrentEnemyPokemon);
		Assert.Equal("18/18", TextOf("My Charmander HP"));
		Assert.Equal("13/13", TextOf("Enemy Pidgey HP"));
		Assert.Equal("Scratch", TextOf("Move1Text"));
		Assert.Equal("--", TextOf("Move2Text"));
		// Run is usable in a wild battle; the trainer test checks that it is not.
		Assert.True(Host.Find("Run").GetComponent<Button>().interactable);
	}

	[Fact]
	public void Move_DamagesByTypeMatchup_AndTheEnemyReplies()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Geodude", 3);
		Player_Story p = Wild();
		EnemyPokemon pidgey = ML.CurrentEnemyPokemonClass;
		Click("Fight1");
		// Tackle (Normal) on the Flying/Normal Pidgey: plain damage.
		AssertHit(13 - ML.Stat_.CurrentVal_E, Pre(3, p.currentPokemonClass.Attack, pidgey.Defense, 40), 1f);
		// The enemy's reply comes during this wait, after the player's hit has already landed.
		Host.RunSeconds(4.5f);
		Assert.Contains("[text] BattleText: Enemy used Tackle", Host.Lines);
		// Pidgey's Tackle on the Rock/Ground Geodude: half damage.
		AssertHit(15 - ZPlayerPrefs.GetFloat("GeodudeHealth"), Pre(2, pidgey.Attack, p.currentPokemonClass.Defense, 40), 0.5f);
		// Both sides still stand after one exchange, so the battle panel stays up.
		Assert.True(Active("BattlePanel"));
	}

	[Fact]
	public void WildCubone_IsGroundType_AndTakesPlainDamage()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Player_Story p = Wild("Cubone", 3);
		// Read live rather than hard-coded, so the check only depends on the damage dealt.
		float before = ML.Stat_.CurrentVal_E;
		Click("Fight1");
		// Scratch (Normal) on the Ground-type Cubone: plain damage, not the half a Rock type takes.
		AssertHit(before - ML.Stat_.CurrentVal_E, Pre(5, p.currentPokemonClass.Attack, ML.CurrentEnemyPokemonClass.Defense, 40), 1f);
	}

	[Fact]
	public void Ball_CapturesTheCreatureIntoTheParty()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Bag("extremeball", 1);
		Player_Story p = Wild();
		Click("Bag");
		Host.RunSeconds(0.6f);
		Click("ExtremeBall");
		Host.RunSeconds(0.6f);
		// The ball's mesh takes the material of the ball chosen; the count drops to 0 before the
		// capture resolves.
		Assert.Equal("ExtremeBall", Host.Find("BallMesh").GetComponent<MeshRenderer>().material.name);
		Assert.Equal(0, DBManager.GetPlayerData("extremeball").AsInt);
		// Covers the throw and capture sequence before the result text is checked.
		Host.RunSeconds(9);
		Assert.Contains("[text] BattleGuider: WooHoo!, you captured a Pixel Monster!", Host.Lines);
		// Slot 1 holds Charmander, so the catch fills slot 2; its level 2 and full 13 health are
		// saved under its name.
		Assert.Equal("Pidgey", ZPlayerPrefs.GetString("Slot2"));
		Assert.Equal("Pidgey", p.Slot2);
		Assert.Equal(2, ZPlayerPrefs.GetInt("PidgeyLevel"));
		Assert.Equal(13f, ZPlayerPrefs.GetFloat("PidgeyHealth"));
		Assert.False(Active("PokemonHolder"));
	}

	[Fact]
	public void Potion_HealsTenAndCostsOnePotion()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5, 5);
		Bag("potion", 2);
		Wild();
		Click("Bag");
		Host.RunSeconds(0.6f);
		Click("Potion");
		Host.RunSeconds(0.6f);
		Assert.Equal(1, DBManager.GetPlayerData("potion").AsInt);
		// Starting health 5 plus the potion's 10 gives 15, below the 18 maximum a level-5
		// Charmander shows.
		Assert.Equal(15f, ZPlayerPrefs.GetFloat("CharmanderHealth"));
		Assert.Equal(15f, ML.Stat_.CurrentVal);
		Host.RunSeconds(4);
		// Using a potion spends the turn, so the enemy replies.
		Assert.Contains("[text] BattleText: Enemy used Tackle", Host.Lines);
	}

	[Fact]
	public void Switch_SendsOutTheSecondPartyMember()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Member(2, "Squirtle", 5);
		Player_Story p = Wild();
		Click("Switch");
		Click("SwitchToSlot2");
		Assert.Equal("Squirtle", p.currentPokemon);
		Assert.False(Active("My Charmander HP"));
		Assert.True(Active("My Squirtle HP"));
		Host.RunSeconds(4.5f);
		Assert.Equal("Tackle", TextOf("Move1Text"));
		Assert.Contains("[text] BattleText: Enemy used Tackle", Host.Lines);
		Assert.True(ZPlayerPrefs.GetFloat("SquirtleHealth") < 19);
		// Switching also spends the turn: the enemy's Tackle lands on Squirtle, and the withdrawn
		// Charmander keeps its full 18.
		Assert.Equal(18f, ZPlayerPrefs.GetFloat("CharmanderHealth"));
	}

	[Fact]
	public void Run_EndsTheWildBattle()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Player_Story p = Wild();
		Click("Run");
		Assert.Equal("Ran", TextOf("BattleGuider"));
		Host.RunSeconds(2.5f);
		Assert.False(Active("BattlePanel"));
		Assert.False(Active("PokemonHolder"));
		Assert.True(Active("RegScreen"));
		Assert.True(p.FP.enabled);
		// Leaving by Run gives control back: movement is re-enabled and new encounters can start.
		Assert.True(p.canEncounter);
	}

	[Fact]
	public void Teleport_LeavesTheBattleWithoutHittingTheEnemy()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Abra", 5);
		Wild();
		float enemyHealth = E.enemyCH.currentHealth;
		Click("Fight1");
		// Checked right after the click: Abra's first move leaves the enemy's health unchanged.
		Assert.Equal(enemyHealth, E.enemyCH.currentHealth);
		Host.RunSeconds(2.5f);
		Assert.False(Active("BattlePanel"));
	}

	[Fact]
	public void FaintedParty_LosesAndReturnsToTheMenu()
	{
		Host.Reset();
		FreshSave();
		// With 1 health and no other member, the enemy's first reply ends the battle and loads
		// "Menu".
		Member(1, "Charmander", 5, 1);
		Wild();
		Click("Fight1");
		Assert.True(Host.RunUntil(() => Loader.SceneName() == "Menu", 60 * 10));
		Assert.Equal(-100f, ZPlayerPrefs.GetFloat("CharmanderHealth"));
	}

	[Fact]
	public void Win_GivesExperience_LevelsUp_TeachesAMove_AndKeepsTheLevel()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 6);
		// 50 saved XP plus the win's +15 is enough to reach level 7, as asserted below.
		ZPlayerPrefs.SetFloat("CharmanderCURXP", 50);
		Wild();
		FightUntil("Fight1", () => E.enemy_died);
		Host.RunSeconds(5);
		Assert.Contains("[text] XPText: +15", Host.Lines);
		Assert.Equal(7, ZPlayerPrefs.GetInt("CharmanderLevel"));
		Assert.Equal("Ember", Charmander.Move2);
		Assert.False(Active("PokemonHolder"));
		// A newly loaded scene must read back the saved level 7 and the Ember learned in the first
		// battle.
		Wild("Rattata", 5);
		Assert.Equal(7, UnityEngine.Object.FindObjectOfType<Player_Story>().currentPokemonClass.Level);
		Assert.Equal("Ember", TextOf("Move2Text"));
		// The next battle goes on: the enemy replies and the move buttons come back.
		int seen = Host.Lines.Count;
		// Only log lines written after this click count, so text left from the first battle cannot
		// satisfy the check.
		Click("Fight1");
		Host.RunSeconds(4.5f);
		Assert.Contains("[text] BattleText: Enemy used Tackle", Host.Lines.Skip(seen));
		Assert.True(Active("BattlePanel"));
	}

	[Fact]
	public void NextWildEnemy_ActsFromItsFirstTurn()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 6);
		Member(2, "Squirtle", 5);
		Wild();
		FightUntil("Fight1", () => Seen("XPText: +"));
		Host.RunSeconds(5);
		Player_Story p = Encounter("Pidgey", 2);
		Click("Switch");
		Click("SwitchToSlot2");
		Host.RunSeconds(4.5f);
		// The new enemy's first hit on Squirtle is measured from Squirtle's maximum health at
		// level 5, with a plain factor.
		AssertHit(PokemonStats.MaxHealth("Squirtle", 5) - ZPlayerPrefs.GetFloat("SquirtleHealth"), Pre(2, ML.CurrentEnemyPokemonClass.Attack, p.currentPokemonClass.Defense, 40), 1f);
	}

	[Fact]
	public void Trainer_FightsTheWholeTeam_PaysAndGivesBeatKeyAndBadge()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Geodude", 15);
		Bag("potion", 1);
		Player_Story p = Load("Outside");
		// Placed next to the trainer; the battle starts without any walking.
		Host.Find("Player").transform.position = new Vector3(-47, 0.5f, 0);
		Assert.True(Host.RunUntil(() => Host.Find("BattlePanel").activeInHierarchy, 60 * 15));
		Assert.True(p.trainerBattle);
		// A trainer battle can't be left by running.
		Assert.False(Host.Find("Run").GetComponent<Button>().interactable);
		// Fight2 is pressed until the trainer sends out Onix, which means its first creature is
		// down.
		FightUntil("Fight2", () => ML.CurrentEnemyPokemon == "Onix");
		Assert.True(p.T.Slot1Dead);
		// The trainer's next creature acts from its first turn.
		Click("Bag");
		Host.RunSeconds(0.6f);
		Click("Potion");
		Host.RunSeconds(0.6f);
		float healed = ZPlayerPrefs.GetFloat("GeodudeHealth");
		Host.RunSeconds(4);
		// The potion turn hands the move to the trainer's new creature, which lowers Geodude's
		// health again.
		Assert.True(ZPlayerPrefs.GetFloat("GeodudeHealth") < healed);
		FightUntil("Fight2", () => Host.Lines.Contains("[text] BattleText: Gained 50 Gold!"));
		Assert.Equal(50, DBManager.GetFunds("Gold"));
		Host.RunSeconds(8);
		// After the win text and the wait, the beaten flag and the first badge are both saved.
		Assert.Equal(1, PlayerPrefs.GetInt("BrockBeat"));
		Assert.True(p.T.Defeated);
		Assert.Equal(1, PlayerPrefs.GetInt("Badge1"));
		Assert.Contains("[text] BadgeWinnerText: You earned the Rock Badge!", Host.Lines);
	}

	[Fact]
	public void GymLeaderWithNoBanner_HidesTheSlidesForTheBattle()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Geodude", 15);
		Load("Outside");
		// Brock's object is given a different leader value, and the battle must then show neither
		// slide.
		Host.Find("Brock").GetComponent<Trainer>().LeaderName = Trainer.Leader.Erika;
		Host.Find("Player").transform.position = new Vector3(-47, 0.5f, 0);
		Assert.True(Host.RunUntil(() => Host.Find("BattlePanel").activeInHierarchy, 60 * 15));
		Assert.False(Active("TopSlide") || Active("BottomSlide"));
	}

	// ---- rules ----

	// The player's move (any move the executer knows) against an enemy of the given types; returns the damage.
	static float Hit(string move, Executer.PokemonType t1, Executer.PokemonType t2)
	{
		// Both enemy types are forced, so the type factor comes only from these arguments.
		E.EnemyType = t1;
		E.EnemyType2 = t2;
		// Health is raised to 1000 both in the battle stats and in the enemy's CurrentHealth, so
		// no hit can faint it and the difference is the whole damage.
		ML.Stat_.CH_E(1000);
		E.enemyCH.currentHealth = 1000;
		E.ExecuteMove(move);
		return 1000 - E.enemyCH.currentHealth;
	}

	[Fact]
	public void TypeMatchup_DoubleHalfAndNone()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Player_Story p = Wild();
		float pre = Pre(5, p.currentPokemonClass.Attack, ML.CurrentEnemyPokemonClass.Defense, 40);
		// Bubble, a Water move, on a Fire enemy doubles the power-40 pre value.
		AssertHit(Hit("Bubble", Executer.PokemonType.Fire, Executer.PokemonType.None), pre, 2f);
		// Sludge is a Poison move: half on a Poison creature.
		AssertHit(Hit("Sludge", Executer.PokemonType.Poison, Executer.PokemonType.None), Pre(5, p.currentPokemonClass.Attack, ML.CurrentEnemyPokemonClass.Defense, 65), 0.5f);
		Assert.Equal(0f, Hit("Bite", Executer.PokemonType.Normal, Executer.PokemonType.None));
		// Electric on Fire is plain; Water on a single-type Ground creature is double.
		AssertHit(Hit("Thunderbolt", Executer.PokemonType.Fire, Executer.PokemonType.None), Pre(5, p.currentPokemonClass.Attack, ML.CurrentEnemyPokemonClass.Defense, 90), 1f);
		AssertHit(Hit("Bubble", Executer.PokemonType.Ground, Executer.PokemonType.None), pre, 2f);
		// Two types: Bubble on Rock/Ground is four times.
		AssertHit(Hit("Bubble", Executer.PokemonType.Rock, Executer.PokemonType.Ground), pre, 4f);
	}

	[Fact]
	public void SameTypeMove_DoesOneAndAHalfTimes()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Player_Story p = Wild();
		float pre = Pre(5, p.currentPokemonClass.Attack, ML.CurrentEnemyPokemonClass.Defense, 40);
		// Ember from the Fire-type Charmander on a Normal creature: 1 * 1.5.
		AssertHit(Hit("Ember", Executer.PokemonType.Normal, Executer.PokemonType.None), pre, 1.5f);
		// A second type of Flying leaves Ember's factor on a Normal creature unchanged at 1.5.
		AssertHit(Hit("Ember", Executer.PokemonType.Normal, Executer.PokemonType.Flying), pre, 1.5f);
	}

	[Fact]
	public void Experience_LevelsUpOnlyAtTheThreshold_AndGrowTeachesAtThatLevel()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 6);
		Player_Story p = Wild();
		Pokemon c = p.currentPokemonClass;
		Assert.Equal(PokemonStats.MaxXp(6), c.maxXP);
		// One point short of maxXP leaves the level at 6 and teaches no second move.
		c.AddXP(c.maxXP - 1);
		Assert.Equal(6, c.Level);
		Assert.True(string.IsNullOrEmpty(Charmander.Move2));
		// Reaching maxXP exactly raises the level, resets curXP to 0 and sets the level-7 maximum.
		c.AddXP(1);
		Assert.Equal(7, c.Level);
		Assert.Equal(0f, c.curXP);
		Assert.Equal(PokemonStats.MaxXp(7), c.maxXP);
		Assert.Equal("Ember", Charmander.Move2);
		// The move is also saved under the component's ToString() with "Move2" appended.
		Assert.Equal("Ember", PlayerPrefs.GetString(c.GetComponent<Charmander>().ToString() + "Move2"));
		// A full bar takes the level to 8, where no third move is taught.
		c.AddXP(c.maxXP);
		Assert.Equal(8, c.Level);
		Assert.True(string.IsNullOrEmpty(Charmander.Move3));
	}

	[Fact]
	public void Experience_IsReadBackAfterALoad()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 6);
		ZPlayerPrefs.SetFloat("CharmanderCURXP", 50);
		Player_Story p = Wild();
		Assert.Equal(50f, p.currentPokemonClass.curXP);
		Assert.Equal(50f, ML.Stat_.currentValXP);
		// 53 XP is still below level 6's maximum, so the level stays 6.
		p.currentPokemonClass.AddXP(3);
		Assert.Equal(6, p.currentPokemonClass.Level);
	}

	[Fact]
	public void Ball_Miss_ShowsTheEnemyAgainAndGivesItTheTurn()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Bag("pixelball", 3);
		Player_Story p = Wild();
		// A seed whose draws miss with a Pixel Ball on the full-health Pidgey.
		int seed = Enumerable.Range(1, 100).First(s => { UnityEngine.Random.InitState(s); return p.Chance("Pixel Ball") == 0; });
		// Searching for the seed used up random draws, so seeding again replays the same draws for
		// the real throw.
		UnityEngine.Random.InitState(seed);
		Click("Bag");
		Host.RunSeconds(0.6f);
		Click("PixelBall");
		Host.RunSeconds(6);
		Assert.Contains("[text] BattleText: Aargh, maybe next time", Host.Lines);
		// After a miss the enemy's body is shown again; the ball is used up and slot 2 stays
		// empty.
		Assert.True(E.enemyCH.body.activeSelf);
		Assert.Equal(2, DBManager.GetPlayerData("pixelball").AsInt);
		Assert.Equal("", ZPlayerPrefs.GetString("Slot2"));
		Host.RunSeconds(2);
		Assert.Contains("[text] BattleText: Enemy used Tackle", Host.Lines);
	}

	[Fact]
	public void Capture_IsSureOnceTheOddsReach255_ElseRolled()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Player_Story p = Wild();
		// Full-health Pidgey (rate 255): an Extreme ball (x3) reaches 255, a Great ball (x1.5) is rolled.
		int[] extreme = Enumerable.Range(0, 20).Select(i => p.Chance("Extreme Pixel Ball")).ToArray();
		int[] great = Enumerable.Range(0, 20).Select(i => p.Chance("Great Pixel Ball")).ToArray();
		Assert.All(extreme, r => Assert.Equal(1, r));
		Assert.Contains(0, great);
		Assert.Contains(1, great);
		// At 1 health the Great ball reaches 255 too.
		E.enemyCH.currentHealth = 1;
		Assert.All(Enumerable.Range(0, 20).Select(i => p.Chance("Great Pixel Ball")), r => Assert.Equal(1, r));
	}

	[Fact]
	public void Faint_WithAnotherMemberStanding_ForcesASwitchInsteadOfLosing()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5, 1);
		Member(2, "Squirtle", 5);
		Wild();
		Click("Fight1");
		Host.RunSeconds(6);
		Assert.Equal(-100f, ZPlayerPrefs.GetFloat("CharmanderHealth"));
		Assert.Equal("Outside", Loader.SceneName());
		Assert.True(Active("SwitchPanel"));
		// The panel shows, but its own Button can't be clicked; choosing slot 2 is what moves the
		// battle on.
		Assert.False(Host.Find("SwitchPanel").GetComponent<Button>().interactable);
		Click("SwitchToSlot2");
		Assert.True(Active("My Squirtle HP"));
	}
	[Fact]
	public void SolarBeam_ShowsTheGrassIcon()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Venusaur", 50);
		// The key follows the form of the Move2 check above: the component's ToString() followed
		// by "Move4".
		PlayerPrefs.SetString("Venusaur (Venusaur)Move4", "Solar Beam");
		Wild();
		Assert.Equal("Solar Beam", TextOf("Move4Text"));
		Assert.Equal("Grass", Host.Find("Fight4").GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void EnemyLowKick_LungesTheEnemy_NotThePlayersCreature()
	{
		Host.Reset();
		FreshSave();
		Member(1, "Charmander", 5);
		Wild();
		Vector3 enemyAt = ML.CurrentEnemyPokemonGO.transform.position;
		E.EnemyExecuteMove("Low Kick");
		// After 0.6 s the enemy has moved away from its start, and after 3 s more it is back
		// within 0.5 of it.
		Host.RunSeconds(0.6f);
		Assert.NotEqual(enemyAt, ML.CurrentEnemyPokemonGO.transform.position);
		Host.RunSeconds(3);
		Assert.True(Vector3.Distance(enemyAt, ML.CurrentEnemyPokemonGO.transform.position) < 0.5f);
	}
}
