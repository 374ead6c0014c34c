using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestSupport;

/// <summary>
/// The tutorial episodes through their own scripts: scene "1" (rival), "2" (professor), "3" (city level and
/// thief battle) and "NewAnim" (Gyarados catch), built by play/Scenes/Tutorial.cs; then the damage rules.
/// </summary>
public class TutorialTests
{
	static void Begin(string scene, string slot1)
	{
		Host.Reset();
		FreshSave();
		if (slot1 != null) PlayerPrefs.SetString("Slot1", slot1);
		Host.LoadScene(scene);
		Time.timeScale = 4;
		Host.Run(1);
	}

	/// <summary>Runs until a shown line contains text (at most the given game seconds).</summary>
	static bool Until(string text, float seconds = 120)
	{
		return Host.RunUntil(() => Seen(text), (int)(seconds * 60 / Math.Max(1f, Time.timeScale)) + 1);
	}

	static void Wait(float seconds) { Host.Run((int)Math.Ceiling(seconds * 60 / Time.timeScale)); }

	static void Walk(string trigger)
	{
		Host.Find("Player").transform.position = Host.Find(trigger).transform.position;
		Wait(0.2f);
	}

	static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	[Fact]
	public void RivalCutsceneChaseAndFight_EndInTheMenu()
	{
		Begin("1", "Charmander");
		Assert.True(Host.RunUntil(() => Host.Find("Player").activeSelf, 60 * 20));
		Walk("XTrigger");
		// The rival runs up to the player; its catch box sends S and the battle starts.
		Assert.True(Host.RunUntil(() => Host.Find("Move1").activeInHierarchy, 60 * 20));
		Assert.True(Seen("CC: Rival : Let's see what you got!"));
		Assert.True(Host.Find("e_Squirtle").activeSelf);
		Assert.True(Seen("Move1Text: Scratch"));
		for (int turn = 0; turn < 20 && !Seen("[scene] Menu"); turn++)
		{
			Host.RunUntil(() => Host.Find("Move1") != null && Host.Find("Move1").activeInHierarchy || Seen("[scene] Menu"), 60 * 10);
			Host.Click("Move1");
		}
		Assert.True(Until("[scene] Menu", 20));
		Assert.True(Seen("bttleTxt: You used Scratch") && Seen("bttleTxt: Enemy used Tackle"));
		Assert.True(Seen("XPText: +210") && Seen("Rival : Hmph! You wont be lucky next time...") || Seen("Rival : Hah! You're no competition..."));
	}

	[Fact]
	public void RivalBattle_DamageFollowsTypeMatchupAndSameTypeBonus()
	{
		Begin("1", "Bulbasaur");
		var one = Find<One>();
		Assert.True(Host.RunUntil(() => Host.Find("Player").activeSelf, 60 * 20));
		one.gameObject.SendMessage("X");
		Wait(1);
		one.gameObject.SendMessage("S");
		Assert.True(Host.RunUntil(() => one.bp.activeInHierarchy, 60 * 20));
		// The rival takes the starter that beats the player's: Bulbasaur meets Charmander.
		Assert.Equal("Charmander", one.CurrentEnemyPokemon);
		Assert.True(Host.Find("e_Charmander").activeSelf);

		one.EnemyExecuteMove("Scratch");
		float dam = (2 * one.EnemyLevel + 10) / 250f * one.CurrentEnemyPokemonClass.Attack / one.currentPokemonClass.Defense * 40 + 2;
		// A move the rival's switch does not know keeps the hit type and power set here.
		Func<One.PokemonType, One.PokemonType, float> hit = (defender, type) =>
		{
			one.MyType = defender;
			one.MyType2 = One.PokemonType.None;
			one.EnemyHitType = type;
			one.Stat_.CH(500);
			one.Stat_.CH_E(500);
			one.EnemyExecuteMove("");
			Assert.Equal(500, one.Stat_.CurrentVal_E);
			return 500 - one.Stat_.CurrentVal;
		};
		Action<float, float> inRange = (mult, got) =>
			Assert.InRange(got, Mathf.RoundToInt(dam * mult * 0.85f), Mathf.RoundToInt(dam * mult));
		inRange(2, hit(One.PokemonType.Fire, One.PokemonType.Water));
		// A resisted hit on a Fighting creature lands on the player, not on the rival.
		inRange(0.5f, hit(One.PokemonType.Fighting, One.PokemonType.Rock));
		Assert.Equal(0, hit(One.PokemonType.Ghost, One.PokemonType.Normal));
		// The rival's own type (Fire) gets the 1.5 same-type bonus.
		inRange(1.5f, hit(One.PokemonType.Normal, One.PokemonType.Fire));
	}

	[Fact]
	public void ProfessorEpisode_SavesSecondEpisodeAndReturnsToTheMenu()
	{
		Begin("2", "Squirtle");
		Wait(1);
		Assert.True(Host.Find("squirtle").activeSelf);
		Walk("SignInTrigger");
		Assert.True(Seen("DirectionText: Talk to the Professor."));
		Assert.Null(Host.Find("Blocker"));
		Walk("Professor");
		Assert.True(Host.RunUntil(() => Host.Find("Toggle").activeInHierarchy, 60 * 10));
		Assert.True(Seen("cc: Prof : Here is a pixelmon log, use it to track your pixelmon!"));
		Host.Click("Toggle");
		Wait(1);
		Host.Click("Toggle");
		Assert.True(Until("cc: Prof : Good Luck!", 30));
		Assert.True(Host.RunUntil(() => Host.Find("EndTrigger").activeSelf, 60 * 5));
		Assert.Equal(0, PlayerPrefs.GetInt("SecondEpisode"));
		Walk("EndTrigger");
		Assert.True(Until("[scene] Menu", 5));
		Assert.Equal(1, PlayerPrefs.GetInt("SecondEpisode"));
	}

	[Fact]
	public void CityLevel_QuestThiefBattleRewardAndHealing()
	{
		Begin("3", "Charmander");
		Assert.True(Until("BlockerText: Tap Anywhere to Continue..", 30));
		Host.Click("Blocker");
		Wait(0.1f);
		Assert.Null(Host.Find("Blocker"));
		Assert.Null(Host.Find("InfoPanel"));

		Walk("GirlTalk");
		Assert.True(Until("cc: Girl : That mean guy over there took my green potion!", 10));
		// While Look is on, the girl turns to face the player.
		Transform girl = Host.Find("LittleGirl").transform, player = Host.Find("Player").transform;
		Assert.True(girl.GetComponent<Look>().enabled);
		Vector3 toPlayer = player.position - girl.position;
		toPlayer.y = 0;
		Assert.True(Vector3.Angle(girl.forward, toPlayer) < 1f);
		Wait(5);
		Walk("TRTalk");
		Assert.True(Until("cc: Guy : What do you want? Chump...", 5));
		Assert.True(Host.RunUntil(() => Host.Find("Fight1") != null && Host.Find("Fight1").activeInHierarchy, 60 * 10));
		for (int turn = 0; turn < 10 && !Seen("Guy : Darn it! Alright...") && !Seen("[scene] Menu"); turn++)
		{
			Host.Click("Fight1");
			Host.RunUntil(() => Host.Find("Fight1").activeInHierarchy || Seen("Guy : Darn it"), 60 * 10);
		}
		Assert.True(Seen("bttleTxt: You used Scratch") && Seen("bttleTxt: Enemy used Acid"));
		Assert.True(Seen("bttleTxt: Guy : Darn it! Alright..."));
		Assert.True(Host.RunUntil(() => Host.Find("gpotionui").activeSelf, 60 * 5));
		Assert.Null(Host.Find("gpotion"));
		Assert.True(Host.Find("Player").activeSelf);

		Wait(1);
		Walk("City");
		Walk("GirlTalk");
		Assert.True(Until("green25: 25", 15));
		Assert.True(Seen("cc: Girl : Here's 25 green potion for your troubles!"));

		Walk("CenterDoor");
		Wait(1.5f);
		Assert.Equal(Host.Find("CenterSpot").transform.position, Host.Find("Player").transform.position);
		Walk("Nurse");
		Assert.True(Until("cc: Nurse : Your pixelmon are now fully healed!", 15));
		Assert.Equal(1f, Find<Three>().healthbar.fillAmount);
		Walk("Exit");
		Assert.True(Until("[scene] Menu", 5));
	}

	[Fact]
	public void ThiefBattle_GrimersAcidGetsTheSameTypeBonusAndSpanishButtonLabels()
	{
		Environment.SetEnvironmentVariable("PLAY_LANG", "Spanish"); // the system language, read at Host.Reset
		try { Begin("3", "Charmander"); } finally { Environment.SetEnvironmentVariable("PLAY_LANG", null); }
		var city = Find<Three>().gameObject;
		city.SendMessage("Girl");
		Wait(8.5f);
		city.SendMessage("Rocket");
		Assert.True(Host.RunUntil(() => Host.Find("Fight1") != null && Host.Find("Fight1").activeInHierarchy, 60 * 15));
		Host.Run(1); // the panel's Start labels its buttons
		Assert.True(Seen("BagText: Bolso") && Seen("RunText: correr") && Seen("SwitchText: Cambiar"));
		var ml = Find<MoveList>();
		float before = ml.Stat_.CurrentVal;
		Host.Click("Fight1");
		Assert.True(Until("Enemy used Acid", 5));
		// Grimer (Poison) uses Acid (Poison) on Charmander: neutral, times 1.5.
		float dam = (2 * ml.EnemyLevel + 10) / 250f * ml.CurrentEnemyPokemonClass.Attack / ml.currentPokemonClass.Defense * 40 + 2;
		Assert.InRange(before - ml.Stat_.CurrentVal, Mathf.RoundToInt(dam * 1.5f * 0.85f), Mathf.RoundToInt(dam * 1.5f));
	}

	[Fact]
	public void GyaradosCatch_ShowsTheResultsInTheMenu()
	{
		Begin("NewAnim", null);
		Assert.Equal(1, PlayerPrefs.GetInt("Played"));
		Assert.True(Until("script: Mary : Cmon, let's go!", 40));
		Assert.True(Host.RunUntil(() => Host.Find("Player").activeSelf, 60 * 10));
		Walk("Female");
		Assert.True(Seen("script: Mary : I heard there's special pixelmon around!"));
		Walk("Potion1");
		Walk("Potion2");
		Walk("Potion3");
		Assert.True(Until("script: Mary : Hey, what did you find?", 5));
		Wait(5);
		Walk("Female");
		Assert.True(Until("script: Mary : Follow me...", 40));
		Assert.True(Host.RunUntil(() => Host.Find("WaterTrig").activeSelf, 60 * 10));
		Walk("WaterTrig");
		Assert.True(Until("script: Mary : Hey! Try to catch that pixelmon!", 120));
		Wait(6);
		Host.Click("GotIt");
		var na = Find<NewAnim>();
		// The throw button is shown by the canvas's animation clip, which the stand-in does not play.
		na.ThrowBall();
		Wait(12);
		Time.timeScale = 4;
		for (int i = 0; i < 10 && !Seen("[scene] Menu"); i++)
		{
			if (i > 0) { na.ThrowBall(); Wait(1.5f); }
			Host.Click("PixelBall");
			if (i == 0)
			{
				// The ball lands on the Gyarados: the capture glow (MaterialChange) comes on.
				Wait(3);
				Assert.StartsWith("CaptureGlow", Host.Find("Gyarados").GetComponent<Renderer>().sharedMaterial.name);
			}
			Until("script: Mary : Oh, you caught it! Amazing!", i == 0 ? 6 : 9);
		}
		bool caught = Seen("script: Mary : Oh, you caught it! Amazing!");
		if (!caught)
		{
			// Out of balls: Mary opens the way out ("EndTrig").
			Assert.True(Host.RunUntil(() => Host.Find("EndTrig").activeSelf, 60 * 30));
			Walk("EndTrig");
		}
		Assert.True(Until("[scene] Menu", 10));
		Wait(8);
		// Potions collected, the catch (or not), and the escape, as NewAssets1 carried them to the menu.
		Assert.True(Host.Find("y1").activeSelf && Host.Find("y3").activeSelf);
		Assert.Equal(caught, Host.Find("y2").activeSelf);
		Assert.Equal(!caught, Host.Find("x2").activeSelf);
		Assert.True(Host.Find("GoButton").activeSelf);
	}
}
