// Story battles (wild and trainer) fought from the overworld: the parts of the battle view the story
// battle scripts expect on the enemy models, added to the overworld's "Outside".
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// What every overworld area (OverworldScenes.BuildOutside) holds for its story battles: the battle
/// view completed by CompleteBattleView: every enemy model carries its species script (it loads the
/// species' move set that MoveList_Story.EnemyMoveChecker reads), an UglyTackle (the lunge the enemy's
/// moves ask for with "Tackle") and, like the player's models, a number on its health bars; the party
/// panel sits in the world view's screen.
/// Trainer "Youngster1" stands at (50,0,0), tall grass with Pidgey, Rattata and Caterpie from z=20
/// to z=220; the gym leader "Brock" (Geodude level 6, Onix level 8, Rock Badge) at (-50,0,0).
/// </summary>
public static class StoryBattleScenes
{
	public static void CompleteOutside()
	{
		CompleteBattleView(UnityEngine.Object.FindObjectOfType<Manager>().PH);
		// The party panel is part of the world view's screen: hidden with it for a battle and shown
		// again (PanelSync.OnEnable: party refreshed, the last enemy's faint cleared) when it ends.
		GameObject.Find("PokemonPanel").transform.SetParent(GameObject.Find("RegScreen").transform, false);

		// The Rock gym's leader: stops the player on sight, fights, pays and gives the Rock Badge.
		Trainer brock = TrainerAt("Brock", new Vector3(-50, 0, 0), "BrockHead", "Brock", "You earned that badge!");
		brock.CatchPhrase = "My rock-hard will is unbeatable!";
		brock.GoldAmount = 50;
		brock.EnemySlot1 = "Geodude"; brock.Slot1Level = 6;
		brock.EnemySlot2 = "Onix"; brock.Slot2Level = 8;
		brock.EnemySlot3 = ""; brock.EnemySlot4 = ""; brock.EnemySlot5 = ""; brock.EnemySlot6 = "";
		brock.A = Trainer.Area.RockGym;
		brock.GymLeader = true;
		brock.LeaderName = Trainer.Leader.Brock;
	}

	/// <summary>Adds to a built PokemonHolder what the story battle scripts use on its models.</summary>
	public static void CompleteBattleView(PokemonHolder ph)
	{
		Transform hitSpot = ph.transform.Find("HitSpot");
		foreach (FieldInfo f in typeof(PokemonHolder).GetFields())
		{
			if (f.FieldType != typeof(GameObject) || f.Name == "pixelBallAnim") continue;
			GameObject c = (GameObject)f.GetValue(ph);
			if (c == null || c.GetComponent<CurrentHealth>() == null) continue;
			bool enemy = f.Name.StartsWith("e_");
			if (enemy)
			{
				SpeciesScript(c);
				if (c.GetComponent<UglyTackle>() == null)
					c.AddComponent<UglyTackle>().HitSpot = hitSpot;
			}
			HealthBar hb = c.GetComponentInChildren<HealthBar>(true);
			if (hb != null && hb.Bar != null && hb.Bar.valueText == null)
			{
				hb.Bar.valueText = Obj((enemy ? "Enemy " : "My ") + c.name + " HP", hb.Bar.transform, Vector3.zero).AddComponent<Text>();
			}
		}
	}
}
