/*
 * Tests the story overworld scenes "Outside" to "Outside5" by driving them with Host. Each test
 * resets the Host, writes a fresh save, fills party slots with Member, then loads a scene whose
 * Player_Story it uses for checks. Places in the world are reached by teleporting with MoveTo or
 * by holding forward with Walk. The results are read from PlayerPrefs, ZPlayerPrefs, DBManager
 * funds and items, visible UI and Host.Lines. The "jobs" tests cover what happens at each place;
 * the "rules" tests cover where the player spawns and how a fainted party is refilled at load.
 */
using System;
using SIS;
using UnityEngine;
using Xunit;
using static TestSupport;

/// <summary>The story overworld "Outside".."Outside5" built by play/Scenes/Overworld.cs.</summary>
public class OverworldTests
{
	/// <summary>
	/// The axis keeps its value until it is set again, so it is put back to 0 here, or later steps
	/// would keep walking.
	/// </summary>
	static void Walk(float seconds)
	{
		Input.SetAxis("Vertical", 1);
		Host.RunSeconds(seconds);
		Input.SetAxis("Vertical", 0);
	}

	/// <summary>
	/// Teleports the player at y = 0.5. The tests use fixed spots: nurse 20, computer 30, mart 40,
	/// trainer 47, music 60, exit 80, wizard 90, cave 100, barrier 110, guide 120, sign 130, bike
	/// shop 140 (x values at z = 0). A z of 10 steps away from a spot again.
	/// </summary>
	static void MoveTo(float x, float z) { Host.Find("Player").transform.position = new Vector3(x, 0.5f, z); }

	// ---- jobs ----

	[Fact]
	public void Walk_SavesPositionEveryThreeSecondsUnderTheScenesKeys()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Player_Story p = Load("Outside");
		// A fresh save starts at the origin.
		Assert.Equal(0f, p.transform.position.z);
		// Two seconds of walking and then three still seconds ensure one save lands after the
		// player stops, so PlayerZ matches the final z; "Scene" is 1 for "Outside".
		Walk(2);
		Host.RunSeconds(3);
		Assert.Equal(1, PlayerPrefs.GetInt("Scene"));
		Assert.True(p.transform.position.z > 5);
		Assert.Equal(p.transform.position.z, PlayerPrefs.GetFloat("PlayerZ"), 3);
	}

	[Fact]
	public void Center_NurseHealsEveryPartyMember()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5, 3);
		Member(2, "Pidgey", 4, -100);
		Load("Outside");
		MoveTo(20, 0);
		// Eleven seconds at the nurse restore both members to full: one had 3 health and the other
		// -100 (fainted).
		Host.RunSeconds(11);
		Assert.Equal(PokemonStats.MaxHealth("Charmander", 5), ZPlayerPrefs.GetFloat("CharmanderHealth"));
		Assert.Equal(PokemonStats.MaxHealth("Pidgey", 4), ZPlayerPrefs.GetFloat("PidgeyHealth"));
		Assert.True(Shown("Here you go, they're all set!"));
	}

	[Fact]
	public void Computer_SwapsAStoredCreatureIntoSlotTwo()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Member(2, "Pidgey", 4, 2);
		// Rattata has only a saved level and no slot, so it appears in storage.
		ZPlayerPrefs.SetInt("RattataLevel", 6);
		Player_Story p = Load("Outside");
		MoveTo(30, 0);
		Host.RunSeconds(1);
		Assert.True(Host.Click("PCNext"));
		Assert.True(Host.Click("PC_Rattata"));
		Assert.True(Host.Click("PCSlot2"));
		Assert.Equal("Rattata", ZPlayerPrefs.GetString("Slot2"));
		Assert.Equal("Rattata", p.Slot2);
		// Swapped out, Pidgey goes back to its full health even though it had 2.
		Assert.Equal(PokemonStats.MaxHealth("Pidgey", 4), ZPlayerPrefs.GetFloat("PidgeyHealth"));
		// The party member can't be picked again; the one swapped out can.
		Assert.False(Host.Find("PC_Rattata").GetComponent<UnityEngine.UI.Button>().interactable);
		Assert.True(Host.Find("PC_Pidgey").GetComponent<UnityEngine.UI.Button>().interactable);
		// Walking off closes the computer screen, and slot 2 then shows Rattata's level of 6.
		MoveTo(30, 10);
		Host.RunSeconds(1);
		Assert.False(Active("ComputerScreen"));
		Assert.Equal("Lvl : 6", Host.Find("PartyLevel2").GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void Repel_KeepsWildCreaturesAwayUntilItRunsOut()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		DBManager.SetPlayerData("srepel", new SimpleJSON.JSONData(1));
		Player_Story p = Load("Outside");
		Assert.True(Host.Click("BagButton"));
		Assert.True(Host.Click("UseSuperRepel"));
		Assert.Equal(0, DBManager.GetPlayerData("srepel").AsInt);
		Assert.Equal(20f, p.RepelTime);
		Assert.True(Active("RepelStatus"));
		// 3.3 s to the grass, then 20 s of repel: no battle meanwhile.
		Walk(23);
		Assert.False(p.wildPokemonBattle);
		// While the repel lasts, the encounter timer stays at its full 7.
		Assert.Equal(7f, p.encounterTime);
		Walk(2);
		// Two more seconds in the grass use up the repel, and the timer starts counting down.
		Assert.True(p.RepelTime <= 0);
		Assert.True(p.encounterTime < 7f);
		Host.RunSeconds(1.1f);
		Assert.False(Active("RepelStatus"));
	}

	[Fact]
	public void Trainer_SeesThePlayerWalksUpAndStartsATrainerBattle()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Player_Story p = Load("Outside");
		MoveTo(47, 0);
		Host.RunSeconds(1);
		Assert.True(Shown("Youngster : My Pixel Monsters are the best!"));
		Assert.False(p.FP.enabled);
		// Seven seconds after the greeting a trainer battle opens, and in it the run button is
		// disabled, unlike in a wild battle.
		Host.RunSeconds(7);
		Assert.True(p.trainerBattle);
		Assert.True(Active("BattlePanel"));
		Assert.False(p.bp.RunButton.interactable);
		Assert.Equal("Rattata", UnityEngine.Object.FindObjectOfType<MoveList_Story>().CurrentEnemyPokemon);
		Assert.True(Host.Find("PokemonHolder").transform.Find("Enemies/Rattata").gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("GrassScenery(Clone)"));
	}

	[Fact]
	public void MusicZone_PlaysTheTownsMusicShowsItsNameAndSavesThePlace()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Load("Outside");
		MoveTo(60, 0);
		Host.RunSeconds(1);
		Manager m = UnityEngine.Object.FindObjectOfType<Manager>();
		Assert.Equal("PalletTown", m.BackGroundAudio.clip.name);
		Assert.True(m.BackGroundAudio.isPlaying);
		Assert.True(Shown("TownNotifierText: Home Town"));
		Assert.Equal("Pallet", PlayerPrefs.GetString("Place"));
		// The town name hides again after another 1.5 s.
		Host.RunSeconds(1.5f);
		Assert.False(Active("Notifier"));
	}

	[Fact]
	public void Exit_SavesTheNextAreaAndLoadsIt()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Load("Outside");
		Host.RunSeconds(3);
		MoveTo(80, 0);
		Host.RunSeconds(2);
		Assert.Equal("Outside2", Loader.SceneName());
		// Reaching the exit saves 2 as the next scene and loads "Outside2".
		Assert.Equal(2, PlayerPrefs.GetInt("Scene"));
	}

	[Fact]
	public void PartyPanel_TappingASlotMakesItTheLead()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Member(2, "Pidgey", 4);
		Player_Story p = Load("Outside");
		Assert.True(Host.Click("PartyButton"));
		Assert.True(Host.Click("PartySlot2"));
		// The tapped slot becomes the lead in the scene and in the save, and the arrow marks slot
		// 2.
		Assert.Equal("Pidgey", p.currentPokemon);
		Assert.Equal("Pidgey", ZPlayerPrefs.GetString("CurrentPKM"));
		Assert.False(Active("Arrow1"));
		Assert.True(Active("Arrow2"));
	}

	[Fact]
	public void WildEncounter_CountsDownOnlyWhileWalkingInTheGrassThenStartsABattle()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Player_Story p = Load("Outside");
		// Standing still for 2 s leaves the timer at 7.
		Host.RunSeconds(2);
		Assert.Equal(7f, p.encounterTime);
		// Three seconds of walking reach the edge of the grass (about 3.3 s away), so the timer is
		// still 7.
		Walk(3);
		Assert.Equal(7f, p.encounterTime);
		// Seven and a half seconds in the grass use up the 7-second timer, so by then a battle has
		// started or is being set up.
		Walk(7.5f);
		Assert.True(p.wildPokemonBattle || !p.canEncounter);
		Host.RunSeconds(3);
		Assert.True(p.wildPokemonBattle);
		Assert.True(Active("BattlePanel"));
		Assert.True(p.bp.RunButton.interactable);
		Assert.Contains(p.currentWildPokemon, OverworldScenes.GrassSpecies);
		MoveList_Story ml = UnityEngine.Object.FindObjectOfType<MoveList_Story>();
		Assert.Equal(p.currentWildPokemon, ml.CurrentEnemyPokemon);
		// A wild creature is one of OverworldScenes.GrassSpecies, at a level from 2 to 5
		// inclusive.
		Assert.InRange(ml.EnemyLevel, 2, 5);
		// The timer is wound up again, so leaving the battle does not start another at once.
		Assert.True(p.encounterTime > 0);
		Assert.True(Host.Click("Run"));
		Host.RunSeconds(3);
		Assert.False(Active("BattlePanel"));
		Assert.True(p.canEncounter);
		Host.RunSeconds(1);
		Assert.False(p.wildPokemonBattle && Active("BattlePanel"));
	}

	[Fact]
	public void Skins_TheFreeSkinIsEquippedAndAPaidOneAnswersUnpaid()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Load("Outside");
		Assert.True(Host.Click("SkinsButton"));
		Assert.True(Host.Click("Skin_Red"));
		Assert.True(Host.Click("SkinEquip"));
		Assert.Equal("Red", ZPlayerPrefs.GetString("Character"));
		Assert.True(Host.Click("Skin_Gary"));
		// A click returns false here because the paid skin cannot be equipped; buying it fails
		// with the billing message and leaves "Red" in place.
		Assert.False(Host.Click("SkinEquip"));
		Assert.True(Host.Click("SkinBuy"));
		Assert.Contains("[sis] purchase gary: failed (Billing is unavailable: gary was not paid.)", Host.Lines);
		Assert.Equal("Red", ZPlayerPrefs.GetString("Character"));
	}

	[Fact]
	public void EvolutionWizard_NeedsTwentyDiamondsAndChargesTenAnEvolution()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 16);
		Member(2, "Squirtle", 17);
		DBManager.SetFunds("Diamonds", 19);
		Load("Outside");
		MoveTo(90, 0);
		Host.RunSeconds(1);
		// With 19 diamonds, one short of 20, the wizard refuses.
		Assert.True(Shown("You need at least 20 Diamonds to evolve a Pixel Monster!"));
		MoveTo(90, 10);
		Host.RunSeconds(2);
		DBManager.SetFunds("Diamonds", 25);
		MoveTo(90, 0);
		Host.RunSeconds(1.5f);
		Assert.True(Active("EvoPanel"));
		Assert.True(Host.Click("Evolve1"));
		// With 25 diamonds, one evolution costs 10, leaving 15.
		Assert.Equal(15, DBManager.GetFunds("Diamonds"));
		Host.RunSeconds(8.5f);
		Assert.True(Shown("Your Pixel Monster evolved! Come Again!"));
		// Charmander at level 16 becomes Charmeleon and keeps its level; Squirtle in slot 2 is
		// unchanged because only Evolve1 was pressed.
		Assert.Equal("Charmeleon", ZPlayerPrefs.GetString("Slot1"));
		Assert.Equal(16, ZPlayerPrefs.GetInt("CharmeleonLevel"));
		Assert.Equal("Squirtle", ZPlayerPrefs.GetString("Slot2"));
		Host.RunSeconds(2);
		Assert.True(Host.Click("PartyButton"));
		Assert.Equal("charmeleon", Host.Find("PartyIcon1").GetComponent<UnityEngine.UI.Image>().sprite.name);
		// A second visit with 15 diamonds, below 20, is refused again, which makes two refusal
		// lines in total.
		MoveTo(90, 10);
		Host.RunSeconds(2);
		MoveTo(90, 0);
		Host.RunSeconds(1);
		Assert.False(Active("EvoPanel"));
		Assert.Equal(2, Host.Lines.FindAll(l => l.EndsWith("You need at least 20 Diamonds to evolve a Pixel Monster!")).Count);
	}

	[Fact]
	public void BikeShop_TheBikeAnswersUnpaidAndOnlyAPaidOneShowsTheBikeButton()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Load("Outside");
		MoveTo(140, 0);
		Host.RunSeconds(1);
		Assert.True(Active("BikeScreen"));
		Assert.True(Host.Click("BuyBike"));
		Assert.True(Active("BikeScreen"));
		Assert.False(Active("BikeButton"));
		// Marking the bike paid must close the shop and show the bike button at once.
		IAPManager.TestMarkPaid("bike");
		Assert.False(Active("BikeScreen"));
		Assert.True(Active("BikeButton"));
	}

	[Fact]
	public void TalkAndSign_ShowTheirLinesWhileThePlayerIsThere()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Application.systemLanguage = SystemLanguage.Spanish;
		Load("Outside");
		MoveTo(120, 0);
		Host.RunSeconds(0.5f);
		// With the system language set to Spanish, the guide's line still reads in English while
		// the sign shows Spanish text.
		Assert.Equal("Dude : Tall grass is full of Pixel Monsters!", Host.Find("GuiderText").GetComponent<UnityEngine.UI.Text>().text);
		MoveTo(130, 0);
		Host.RunSeconds(0.5f);
		Assert.False(Active("GuiderText"));
		Assert.True(Shown("SignText: Próximamente..."));
	}

	[Fact]
	public void CaveAndFall_TeleportInsideAndBackToTheCentersDoor()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Player_Story p = Load("Outside");
		MoveTo(100, 0);
		Host.RunSeconds(1);
		// The cave spot at x = 100 moves the player to z = 200.
		Assert.Equal(200f, p.transform.position.z);
		MoveTo(0, 0);
		// Falling to y = -30 returns the player to the center door's x.
		p.transform.position = new Vector3(0, -30, 0);
		Host.RunSeconds(0.5f);
		Assert.Equal(Host.Find("CenterReturn").transform.position.x, p.transform.position.x);
	}

	[Fact]
	public void PaidBarrier_TwentyDiamondsRemoveItForGood()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		DBManager.SetFunds("Diamonds", 25);
		Load("Outside");
		MoveTo(110, 0);
		Host.RunSeconds(0.5f);
		Assert.True(Active("DebrisPanel"));
		Assert.True(Host.Click("Yes"));
		Host.Run(2);
		// Removing the barrier costs 20 of 25 diamonds, leaving 5; reloading the scene shows it
		// stays gone.
		Assert.Equal(5, DBManager.GetFunds("Diamonds"));
		Assert.Null(Host.Find("Debris"));
		Load("Outside");
		Assert.Null(Host.Find("Debris"));
	}

	[Fact]
	public void Mart_GoodsBoughtWithGoldGoInTheBagAndTheBoughtPotionHealsInABattle()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5, 5);
		DBManager.SetFunds("Gold", 100);
		Load("Outside");
		MoveTo(40, 0);
		Host.RunSeconds(2);
		Assert.True(Shown("Clerk : Hello"));
		Assert.True(Host.Click("Buy_potion"));
		Assert.True(Host.Click("Buy_potion"));
		Assert.True(Host.Click("Buy_pixelball"));
		// Two potions and one ball cost 50 of 100 Gold; the two repels bought next use all 30 that
		// are set.
		Assert.Equal(50, DBManager.GetFunds("Gold"));
		Assert.Equal(2, DBManager.GetPlayerData("potion").AsInt);
		Assert.Equal(1, DBManager.GetPlayerData("pixelball").AsInt);
		DBManager.SetFunds("Gold", 30);
		Assert.True(Host.Click("Buy_srepel"));
		Assert.True(Host.Click("Buy_repel"));
		Assert.Equal(0, DBManager.GetFunds("Gold"));
		Assert.True(Host.Click("BagButton"));
		Assert.Equal("x 1", TextOf("SRepelText"));
		Assert.Equal("x 1", TextOf("RepelText"));
		Assert.True(Host.Click("CloseInventory"));
		MoveTo(40, 10);
		Host.RunSeconds(2);
		Assert.False(Active("MarketScreen"));
		Assert.True(Shown("Clerk : Have a great day!"));
		// From here the player walks into the grass until a battle opens, within at most 60 * 40
		// steps.
		MoveTo(0, 30);
		Input.SetAxis("Vertical", 1);
		Assert.True(Host.RunUntil(() => Active("BattlePanel"), 60 * 40));
		Input.SetAxis("Vertical", 0);
		Assert.True(Host.Click("Bag"));
		Host.RunSeconds(0.6f);
		Assert.True(Host.Click("Potion"));
		Host.RunSeconds(0.6f);
		Assert.Equal(1, DBManager.GetPlayerData("potion").AsInt);
		// One potion is used, and Charmander goes from its seeded 5 health to 15.
		Assert.Equal(15f, ZPlayerPrefs.GetFloat("CharmanderHealth"));
	}

	[Fact]
	public void Mart_AGoodDearerThanTheGoldLeftIsRefusedAndGoldIsUnchanged()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		DBManager.SetFunds("Gold", 50);
		Load("Outside");
		MoveTo(40, 0);
		Host.RunSeconds(2);
		Assert.True(Host.Click("Buy_extremepotion"));
		// Buying something that costs more than the 50 Gold held fails, and the Gold and item
		// count are unchanged.
		Assert.Contains("[sis] purchase extremepotion: failed (Insufficient funds.)", Host.Lines);
		Assert.Equal(50, DBManager.GetFunds("Gold"));
		Assert.Equal(0, DBManager.GetPlayerData("extremepotion").AsInt);
	}

	// ---- rules ----

	[Fact]
	public void Outside5_SavesItsPositionUnderItsOwnKeysAndSpawnsThereNextTime()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5);
		Player_Story p = Load("Outside5");
		Walk(2);
		Host.RunSeconds(2);
		// "Outside5" saves under its own keys ending in 5, leaves the shared PlayerZ at 0, and
		// spawns at the saved z on the next load.
		Assert.Equal(5, PlayerPrefs.GetInt("Scene"));
		Assert.Equal(p.transform.position.z, PlayerPrefs.GetFloat("PlayerZ5"), 3);
		Assert.Equal(0f, PlayerPrefs.GetFloat("PlayerZ"));
		Assert.DoesNotContain(Host.Lines, l => l.Contains("SavePosition5"));
		float z = p.transform.position.z;
		p = Load("Outside5");
		Assert.Equal(z, p.transform.position.z, 3);
	}

	[Fact]
	public void FreshSave_OutsideTakesTheCentersDoorAsReturnSpotAndRefillsAFaintedParty()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5, -100);
		Player_Story p = Load("Outside");
		Assert.Empty(Host.Exceptions);
		Assert.Equal(Host.Find("CenterReturn").transform, UnityEngine.Object.FindObjectOfType<Manager>().CenterReturnSpot);
		Assert.Equal("CenterReturn", PlayerPrefs.GetString("Spot"));
		// A fresh save has no center yet: the fixed spawn of a fainted party.
		Assert.Equal(20f, p.transform.position.x);
		Assert.Equal(-30f, p.transform.position.z);
		Assert.Equal(PokemonStats.MaxHealth("Charmander", 5), ZPlayerPrefs.GetFloat("CharmanderHealth"));
	}

	[Fact]
	public void Blackout_FaintedPartyWakesAtTheLastCenterWithEveryoneHealed()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5, -100);
		Member(2, "Pidgey", 4, -100);
		PlayerPrefs.SetString("Spot", "CenterReturn");
		PlayerPrefs.SetFloat("PlayerX", 70);
		PlayerPrefs.SetFloat("PlayerZ", 30);
		Player_Story p = Load("Outside");
		Vector3 door = Host.Find("CenterReturn").transform.position;
		// With "Spot" saved and every member fainted, the saved (70, 30) is ignored: the player
		// starts at the center door with everyone healed.
		Assert.Equal(door.x, p.transform.position.x);
		Assert.Equal(door.z, p.transform.position.z);
		Assert.Equal(PokemonStats.MaxHealth("Charmander", 5), ZPlayerPrefs.GetFloat("CharmanderHealth"));
		Assert.Equal(PokemonStats.MaxHealth("Pidgey", 4), ZPlayerPrefs.GetFloat("PidgeyHealth"));
	}

	[Fact]
	public void PartlyFaintedParty_IsNotRefilledOnLoad()
	{
		Host.Reset();
		FreshSave(5);
		Member(1, "Charmander", 5, -100);
		Member(2, "Pidgey", 4, 9);
		PlayerPrefs.SetFloat("PlayerX", 70);
		Player_Story p = Load("Outside");
		// Only one member has fainted, so the saved x of 70 is used and both health values stay as
		// seeded.
		Assert.Equal(70f, p.transform.position.x);
		Assert.Equal(-100f, ZPlayerPrefs.GetFloat("CharmanderHealth"));
		Assert.Equal(9f, ZPlayerPrefs.GetFloat("PidgeyHealth"));
	}
}
