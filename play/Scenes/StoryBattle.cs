// Story battles (wild and trainer) fought from the overworld: the parts of the battle view the story
// battle scripts expect on the enemy models, added to the overworld's "Outside".
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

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
		GameObject tr = new GameObject("Brock");
		tr.transform.position = new Vector3(-50, 0, 0);
		BoxCollider sight = tr.AddComponent<BoxCollider>();
		sight.isTrigger = true;
		sight.size = new Vector3(6, 4, 6);
		tr.AddComponent<Animator>();
		tr.AddComponent<Look>();
		Trainer brock = tr.AddComponent<Trainer>();
		GameObject head = new GameObject("BrockHead");
		head.transform.SetParent(tr.transform, false);
		head.transform.localPosition = new Vector3(0, 1.7f, 0);
		brock.head = head.transform;
		GameObject lose = new GameObject("BrockTalk");
		lose.transform.SetParent(tr.transform, false);
		BoxCollider talk = lose.AddComponent<BoxCollider>();
		talk.isTrigger = true;
		talk.size = new Vector3(2, 4, 2);
		TriggerTalk t = lose.AddComponent<TriggerTalk>();
		t.person = "Brock"; t.msg = "You earned that badge!";
		brock.LoseTrigger = lose;
		brock.Name = "Brock";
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
				Type speciesScript = typeof(Player_Story).Assembly.GetType(c.name);
				if (speciesScript != null && typeof(MonoBehaviour).IsAssignableFrom(speciesScript) && c.GetComponent(speciesScript) == null)
					c.AddComponent(speciesScript);
				if (c.GetComponent<UglyTackle>() == null)
					c.AddComponent<UglyTackle>().HitSpot = hitSpot;
			}
			HealthBar hb = c.GetComponentInChildren<HealthBar>(true);
			if (hb != null && hb.Bar != null && hb.Bar.valueText == null)
			{
				GameObject number = new GameObject((enemy ? "Enemy " : "My ") + c.name + " HP");
				number.transform.SetParent(hb.Bar.transform, false);
				hb.Bar.valueText = number.AddComponent<Text>();
			}
		}
	}
}
