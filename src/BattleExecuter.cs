/*
 * Carries out one turn of a networked creature battle for both sides. ExecuteMove and
 * EnemyExecuteMove turn a move name into a hit type and a base power, start a sound and an
 * animation, and then call EnemyDealDamage or DealDamage. Those two combine level, the
 * attack-to-defense ratio, base power and a type chart into a rounded amount for HealthDealer.
 * HealthDealer lowers the stored and on-screen health, and a result at or below zero starts Die,
 * which leads through Check and Actual (local side) or EnemyCheck (opponent) to a switch, a loss
 * or a win. Photon custom player properties ("Lost", "Changing", "Ready") carry those outcomes
 * between players, and WaitPanel records the result and leaves the battle; Base, EnemyBase and the
 * type fields are shared state that each move sets before its damage is worked out.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Awake gets BattleMoveList, AudioBattle and BattleManager with GetComponent, so all three are
/// expected on this same GameObject. GetComponent yields null for a missing component, and the
/// first move would then fail on mL, aS or M.
/// </summary>
public class BattleExecuter : MonoBehaviour {

	/// <summary>
	/// Animator for the local creature. ExecuteMove calls Play on it with layer -1 and normalized
	/// time 0, so the named state restarts from its first frame even if it is already playing. The
	/// state names are plain strings and must match states in this Animator's controller exactly.
	/// </summary>
	public Animator currentAnimation;
	/// <summary>
	/// Animator for the opposing creature, used the same way by EnemyExecuteMove.
	/// ChangeEnemyAnimation replaces it together with enemyCH, so both follow the opposing creature
	/// that was swapped in last.
	/// </summary>
	public Animator currentEnemyAnimation;
	/// <summary>
	/// Type set shared by moves and creatures; every chart in the damage methods compares against
	/// these values. A defending type of None matches no case, so it takes nothing. A hit type of
	/// None gets through only where a row ends in a plain else or a '!=' test.
	/// </summary>
	public enum PokemonType { Fire, Water, Physic, Grass, Ground, Rock, Fighting, Flying, Dark, Ghost, Ice, Normal, Dragon, Poison, Bug, Metal, Electric, None };
	/// <summary>
	/// AudioBattle on this GameObject. Its clips (Hit1, Bite, Scratch, Punch, Fire, Bubble, Win)
	/// are handed to M.SFX.PlayOneShot, which lets several sounds overlap instead of cutting one
	/// another off.
	/// </summary>
	AudioBattle aS;
	/// <summary>
	/// BattleManager on this GameObject; this class uses only its SFX source. Inside the four
	/// damage methods a local float also named M hides this field.
	/// </summary>
	BattleManager M;
	BattleUI ui;
	/// <summary>
	/// Hidden from the Inspector. EnemyCheck reads the opponent's custom properties through
	/// p.EnemyPV rather than through this field.
	/// </summary>
	[HideInInspector]
	public PhotonView EnemyPV;
	/// <summary>
	/// BattlePlayer for the local side. Its currentPokemon string selects animation states,
	/// currentPokemonGO receives the fallback Tackle message, currentPokemonClass supplies Level,
	/// Attack and Defense, and Slot1 to Slot6 name the team entries that Check reads.
	/// </summary>
	public BattlePlayer p;
	/// <summary>
	/// BattleMoveList on the same GameObject. It supplies the opposing creature's name, GameObject,
	/// level and stats. It also holds the Stat_ values HealthDealer lowers and the battle text and
	/// XP bar updated after a faint.
	/// </summary>
	BattleMoveList mL;
	/// <summary>
	/// Health of the opposing creature. ChangeEnemyAnimation resets it from the swapped-in
	/// GameObject. HealthDealer lowers currentHealth directly, and CheckHealth(2) compares it with
	/// zero.
	/// </summary>
	[HideInInspector]
	public CurrentHealth enemyCH;
	/// <summary>
	/// Health of the local creature. Unlike enemyCH, it is lowered through its Subtract method.
	/// HealthDealer and CheckHealth(1) both test currentHealth &lt;= 0 on it.
	/// </summary>
	[HideInInspector]
	public CurrentHealth cH;
	/// <summary>
	/// Local primary type. It is the defending row in DealDamage and the STAB test in
	/// EnemyDealDamage, and ChangeType sets it.
	/// </summary>
	public PokemonType MyType;
	/// <summary>
	/// Second local type, read only by DealDualDamage to pick the nested case for the
	/// MyType/MyType2 pair.
	/// </summary>
	public PokemonType MyType2;
	/// <summary>
	/// Opponent's primary type. It is the defending row in EnemyDealDamage and the STAB test in
	/// DealDamage, and ChangeEnemyType sets it from a string.
	/// </summary>
	public PokemonType EnemyType;
	/// <summary>
	/// Second opponent type, read only by EnemyDealDualDamage; ChangeEnemyType leaves it as it is.
	/// </summary>
	public PokemonType EnemyType2;
	/// <summary>
	/// Hit type of the local side's last move. ExecuteMove writes it and passes it as T, and
	/// EnemyDealDamage also compares this field with MyType for STAB. On that path the field and
	/// the parameter hold the same value.
	/// </summary>
	public PokemonType MyHitType;
	/// <summary>
	/// Hit type of the opponent's last move, written by EnemyExecuteMove and read by DealDamage
	/// both as T and for its STAB test.
	/// </summary>
	public PokemonType EnemyHitType;
	/// <summary>
	/// Panel switched back on when a hit leaves a creature standing (CheckHealth) or after the
	/// opponent's replacement is in (EnemyCheck). Actual opens p.bp instead of this field.
	/// </summary>
	public BattlePanel_ bp;

	/// <summary>
	/// Resolves the sibling components and the language once. FindObjectOfType returns the first
	/// active BattleUI in the scene, or null if there is none. p, bp, cH and the animators are
	/// public fields that must already hold values when the first move runs.
	/// </summary>
	void Awake()
	{
		mL = GetComponent<BattleMoveList>();
		ui = FindObjectOfType<BattleUI>();
		aS = GetComponent<AudioBattle>();
		M = GetComponent<BattleManager>();
		// PlayerPrefs.GetInt returns 0 when Language was never saved. With 0, neither of
		// WaitPanel's language branches runs and no gold message appears.
		l = PlayerPrefs.GetInt("Language");
	}

	/// <summary>
	/// Saved health of team slots 1 to 6. Check fills all six just before it calls Actual, which
	/// compares them with -100, so the values are only current during that call.
	/// </summary>
	float one;
	float two;
	float three;
	float four;
	float five;
	float six;

	/// <summary>
	/// Language index read in Awake; the values 1 and 2 choose between the two gold messages in
	/// WaitPanel.
	/// </summary>
	int l;
	/// <summary>
	/// Base power of the local side's current move, set by ExecuteMove and read by EnemyDealDamage
	/// and EnemyDealDualDamage. Until a move has matched it is 0, which makes OP exactly 2.
	/// </summary>
	int Base;
	/// <summary>
	/// EnemyBase is the opponent's counterpart: EnemyExecuteMove sets it, DealDamage and
	/// DealDualDamage read it. ExecuteMove runs the local move in steps: its case sets MyHitType
	/// and Base, may start a sound, and then plays a creature-specific state or sends Tackle to
	/// p.currentPokemonGO. The shared tail then applies damage to the opponent. Names match only
	/// exactly, including case and spaces, as in "Low Kick".
	/// </summary>
	int EnemyBase;	public void ExecuteMove(string move)
	{
		// No default case. An unlisted name leaves MyHitType and Base as the previous move set
		// them, and EnemyDealDamage below still runs with those values.
		switch (move)
		{
			// Tackle: Normal, power 40. Four creatures have their own tackle state, and every
			// other creature gets the Tackle message.
			case "Tackle":
				MyHitType = PokemonType.Normal;
				M.SFX.PlayOneShot(aS.Hit1);
				Base = 40;
				switch (p.currentPokemon)
				{
					case "Bulbasaur":
						// Layer -1 lets the Animator look for the state on any layer, and 0f
						// starts it at the beginning. A name missing from the controller plays
						// nothing.
						currentAnimation.Play("bulbasaur_tackle", -1, 0f);
						break;
					case "Squirtle":
						currentAnimation.Play("squirtle_tackle", -1, 0f);
						break;
					case "Pidgey":
						currentAnimation.Play("pidgey_tackle", -1, 0f);
						break;
					case "Ivysaur":
						currentAnimation.Play("ivysaur_tackle", -1, 0f);
						break;
					default:
						// SendMessage calls every method named Tackle on the creature's
						// components, and Unity logs an error when no component has one. This is
						// the fallback visual for every creature without its own state.
						p.currentPokemonGO.SendMessage("Tackle");
						break;
				}
				break;
			// Bite: Dark, power 60. No creature has its own state, so every user sends Tackle.
			case "Bite":
				MyHitType = PokemonType.Dark;
				M.SFX.PlayOneShot(aS.Bite);
				Base = 60;
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			// On this side Scratch has Charmander and Charmeleon states. EnemyExecuteMove has only
			// Charmander's, so an opposing Charmeleon sends Tackle instead.
			case "Scratch":
				MyHitType = PokemonType.Normal;
				M.SFX.PlayOneShot(aS.Scratch);
				Base = 40;
				switch (p.currentPokemon)
				{
					case "Charmander":
						currentAnimation.Play("charmander_scratch", -1, 0f);
						break;
					case "Charmeleon":
						currentAnimation.Play("charmeleon_scratch", -1, 0f);
						break;
					default:
						p.currentPokemonGO.SendMessage("Tackle");
						break;
				}
				break;
			// Low Kick and Karate Chop share the Punch clip and the Fighting type. They differ
			// only in power (30 and 50) and in the Mankey state each plays.
			case "Low Kick":
				MyHitType = PokemonType.Fighting;
				M.SFX.PlayOneShot(aS.Punch);
				Base = 30;
				if (p.currentPokemon == "Mankey")
				{
					currentAnimation.Play("mankey_lowkick", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Karate Chop":
				MyHitType = PokemonType.Fighting;
				M.SFX.PlayOneShot(aS.Punch);
				Base = 50;
				if (p.currentPokemon == "Mankey")
				{
					currentAnimation.Play("mankey_karatechop", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			// Ember: Fire, power 40, with three creature states. An if/else chain does the same
			// job as the switch used for Tackle, and unlisted creatures fall back to Tackle.
			case "Ember":
				MyHitType = PokemonType.Fire;
				M.SFX.PlayOneShot(aS.Fire);
				Base = 40;
				if (p.currentPokemon == "Charmander")
				{
					currentAnimation.Play("charmander_ember", -1, 0f);
				}
				else if (p.currentPokemon == "Charmeleon")
				{
					currentAnimation.Play("charmeleon_ember", -1, 0f);
				}
				else if (p.currentPokemon == "Charizard")
				{
					currentAnimation.Play("charizard_ember", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			// Metal Claw: Metal type, power 50. On this side Charizard has no state and sends
			// Tackle, while EnemyExecuteMove plays charizard_metalclaw for an opposing Charizard.
			case "Metal Claw":
				MyHitType = PokemonType.Metal;
				M.SFX.PlayOneShot(aS.Scratch);
				Base = 50;
				switch (p.currentPokemon)
				{
					case "Charmander":
						currentAnimation.Play("charmander_metalclaw", -1, 0f);
						break;
					case "Charmeleon":
						currentAnimation.Play("charmeleon_metalclaw", -1, 0f);
						break;
					default:
						p.currentPokemonGO.SendMessage("Tackle");
						break;
				}
				break;
			// Wing Attack starts no sound. Neither do Vine Whip, Razor Leaf, Hydro Pump, Poison
			// Sting, Solar Beam, Rock Throw, Gust, Thunderbolt, Aerial Ace or Rollout on this
			// side.
			case "Wing Attack":
				MyHitType = PokemonType.Flying;
				Base = 60;
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Slash":
				MyHitType = PokemonType.Normal;
				Base = 70;
				M.SFX.PlayOneShot(aS.Scratch);
				if (p.currentPokemon == "Charizard")
				{
					currentAnimation.Play("charizard_slash", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			// Attack is one of the two weakest Normal entries here, at power 20 like Rapid Spin,
			// and every creature gets the Tackle visual.
			case "Attack":
				MyHitType = PokemonType.Normal;
				Base = 20;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			// Flamethrower: Fire, power 90. Each creature name can match only one branch, so
			// testing Charizard before Charmeleon does not change the result.
			case "Flamethrower":
				MyHitType = PokemonType.Fire;
				Base = 90;
				M.SFX.PlayOneShot(aS.Fire);
				if (p.currentPokemon == "Charizard")
				{
					currentAnimation.Play("charizard_flamethrower", -1, 0f);
				}
				else if (p.currentPokemon == "Charmeleon")
				{
					currentAnimation.Play("charmeleon_flamethrower", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			// Vine Whip: Grass, power 45, with states for Bulbasaur, Ivysaur and Venusaur.
			case "Vine Whip":
				MyHitType = PokemonType.Grass;
				Base = 45;
				if (p.currentPokemon == "Bulbasaur")
				{
					currentAnimation.Play("bulbasaur_vinewhip", -1, 0f);
				}
				else if (p.currentPokemon == "Ivysaur")
				{
					currentAnimation.Play("ivysaur_vinewhip", -1, 0f);
				}
				else if (p.currentPokemon == "Venusaur")
				{
					currentAnimation.Play("venusaur_vinewhip", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Razor Leaf":
				MyHitType = PokemonType.Grass;
				Base = 55;
				if (p.currentPokemon == "Ivysaur")
				{
					currentAnimation.Play("ivysaur_razorleaf", -1, 0f);
				}
				else if (p.currentPokemon == "Venusaur")
				{
					currentAnimation.Play("venusaur_razorleaf", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			// Bubble and Water Gun share the Bubble clip, power 40 and the same three creatures;
			// only their state names differ.
			case "Bubble":
				MyHitType = PokemonType.Water;
				Base = 40;
				M.SFX.PlayOneShot(aS.Bubble);
				if (p.currentPokemon == "Squirtle")
				{
					currentAnimation.Play("squirtle_bubble", -1, 0f);
				}
				else if (p.currentPokemon == "Wartortle")
				{
					currentAnimation.Play("wartortle_bubble", -1, 0f);
				}
				else if (p.currentPokemon == "Blastoise")
				{
					currentAnimation.Play("blastoise_bubble", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Water Gun":
				MyHitType = PokemonType.Water;
				Base = 40;
				M.SFX.PlayOneShot(aS.Bubble);
				if (p.currentPokemon == "Squirtle")
				{
					currentAnimation.Play("squirtle_watergun", -1, 0f);
				}
				else if (p.currentPokemon == "Wartortle")
				{
					currentAnimation.Play("wartortle_watergun", -1, 0f);
				}
				else if (p.currentPokemon == "Blastoise")
				{
					currentAnimation.Play("blastoise_watergun", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			// Rapid Spin has power 20 here and 30 in EnemyExecuteMove. Each switch keeps its own
			// power values, so changing a move's power means editing both.
			case "Rapid Spin":
				MyHitType = PokemonType.Normal;
				Base = 20;
				M.SFX.PlayOneShot(aS.Hit1);
				if (p.currentPokemon == "Wartortle")
				{
					currentAnimation.Play("wartortle_rapidspin", -1, 0f);
				}
				else if (p.currentPokemon == "Blastoise")
				{
					currentAnimation.Play("blastoise_rapidspin", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			// Skull Bash has the highest power on this side, 130. With EnemyDealDamage's formula,
			// a level 10 user whose attack equals the target's defense gets OP = 0.12 × 130 + 2 =
			// 17.6 before multipliers.
			case "Skull Bash":
				MyHitType = PokemonType.Normal;
				Base = 130;
				M.SFX.PlayOneShot(aS.Punch);
				if (p.currentPokemon == "Blastoise")
				{
					currentAnimation.Play("blastoise_skullbash", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Hydro Pump":
				MyHitType = PokemonType.Water;
				Base = 110;
				if (p.currentPokemon == "Blastoise")
				{
					currentAnimation.Play("blastoise_hydropump", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Poison Sting":
				MyHitType = PokemonType.Poison;
				Base = 15;
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Solar Beam":
				MyHitType = PokemonType.Grass;
				Base = 120;
				if (p.currentPokemon == "Venusaur")
				{
					currentAnimation.Play("venusaur_solarbeam", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			// Here Tackle is sent after the if/else instead of inside an else. Geodude and Onix
			// therefore get both their own state and the Tackle message, and every other creature
			// gets Tackle alone.
			case "Rock Throw":
				MyHitType = PokemonType.Rock;
				Base = 50;
				if (p.currentPokemon == "Geodude")
				{
					currentAnimation.Play("geodude_rockthrow", -1, 0f);
				}
				else if (p.currentPokemon == "Onix")
				{
					currentAnimation.Play("onix_rockthrow", -1, 0f);
				}
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Gust":
				MyHitType = PokemonType.Flying;
				Base = 40;
				if (p.currentPokemon == "Pidgey")
				{
					currentAnimation.Play("pidgey_gust", -1, 0f);
				}
				else if (p.currentPokemon == "Pidgeotto")
				{
					currentAnimation.Play("pidgeotto_gust", -1, 0f);
				}
				else if (p.currentPokemon == "Pidgeot")
				{
					currentAnimation.Play("pidgeot_gust", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Slam":
				MyHitType = PokemonType.Normal;
				Base = 80;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			// Same pattern as Rock Throw: Pikachu plays pikachu_thunderbolt and still receives
			// Tackle, like every other creature.
			case "Thunderbolt":
				MyHitType = PokemonType.Electric;
				Base = 90;
				if (p.currentPokemon == "Pikachu")
				{
					currentAnimation.Play("pikachu_thunderbolt", -1, 0f);
				}
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Pound":
				MyHitType = PokemonType.Normal;
				Base = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Super Fang":
				MyHitType = PokemonType.Normal;
				Base = 80;
				M.SFX.PlayOneShot(aS.Bite);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Aerial Ace":
				MyHitType = PokemonType.Flying;
				Base = 60;
				if (p.currentPokemon == "Spearow")
				{
					currentAnimation.Play("spearow_aerialace", -1, 0f);
				}
				else if (p.currentPokemon == "Fearow")
				{
					currentAnimation.Play("fearow_aerialace", -1, 0f);
				}
				else
				{
					p.currentPokemonGO.SendMessage("Tackle");
				}
				break;
			// Rollout: Rock, power 30, and Tackle is again sent to every user. The Geodude branch
			// plays the state geoudude_rollout, which must exist under that exact name in the
			// controller.
			case "Rollout":
				MyHitType = PokemonType.Rock;
				Base = 30;
				if (p.currentPokemon == "Jigglypuff")
				{
					currentAnimation.Play("jigglypuff_rollout", -1, 0f);
				}
				else if (p.currentPokemon == "Geodude")
				{
					currentAnimation.Play("geoudude_rollout", -1, 0f);
				}
				else if (p.currentPokemon == "Graveler")
				{
					currentAnimation.Play("graveler_rollout", -1, 0f);
				}
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Body Slam":
				MyHitType = PokemonType.Normal;
				Base = 85;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Poison Fang":
				MyHitType = PokemonType.Poison;
				Base = 50;
				M.SFX.PlayOneShot(aS.Bite);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Lick":
				MyHitType = PokemonType.Ghost;
				Base = 30;
				M.SFX.PlayOneShot(aS.Bite);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Night Shade":
				MyHitType = PokemonType.Ghost;
				Base = 30;
				M.SFX.PlayOneShot(aS.Bite);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Headbutt":
				MyHitType = PokemonType.Normal;
				Base = 70;
				M.SFX.PlayOneShot(aS.Punch);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Bone Club":
				MyHitType = PokemonType.Ground;
				Base = 65;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Take Down":
				MyHitType = PokemonType.Normal;
				Base = 90;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			// Confusion uses the enum value Physic. Its power is 50 here and 40 in
			// EnemyExecuteMove.
			case "Confusion":
				MyHitType = PokemonType.Physic;
				Base = 50;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			// Acid is entered as Normal here, not Poison. It gets STAB only for a Normal MyType
			// and is looked up as a Normal hit in the chart.
			case "Acid":
				MyHitType = PokemonType.Normal;
				Base = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Poison Gas":
				MyHitType = PokemonType.Poison;
				Base = 30;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			// Sludge: Poison, power 65 here and 50 on the opponent's side.
			case "Sludge":
				MyHitType = PokemonType.Poison;
				Base = 65;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
		}
		// Runs after every case, using the values the switch just set. The opponent's health and
		// the faint test are settled inside this call; the timed steps of a faint continue
		// afterwards as coroutines.
		EnemyDealDamage(MyHitType);
	}

	/// <summary>
	/// Mirror of ExecuteMove for the opponent's move. It keys states on mL.CurrentEnemyPokemon,
	/// plays them on currentEnemyAnimation, falls back to sending Tackle to
	/// mL.CurrentEnemyPokemonGO, and damages the local creature through DealDamage. The move list
	/// differs: Water Pulse, Swift and Shock Charge exist only here.
	/// </summary>
	public void EnemyExecuteMove(string move)
	{
		// As in ExecuteMove, an unlisted name keeps EnemyHitType and EnemyBase from the previous
		// call, and DealDamage still runs with them.
		switch (move)
		{
			case "Tackle":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				// Same four tackle state names as on the local side, played on the opponent's
				// Animator.
				switch (mL.CurrentEnemyPokemon)
				{
					case "Bulbasaur":
						currentEnemyAnimation.Play("bulbasaur_tackle", -1, 0f);
						break;
					case "Squirtle":
						currentEnemyAnimation.Play("squirtle_tackle", -1, 0f);
						break;
					case "Pidgey":
						currentEnemyAnimation.Play("pidgey_tackle", -1, 0f);
						break;
					case "Ivysaur":
						currentEnemyAnimation.Play("ivysaur_tackle", -1, 0f);
						break;
					default:
						mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
						break;
				}
				break;
			case "Bite":
				EnemyHitType = PokemonType.Dark;
				EnemyBase = 60;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			// Only Charmander has a scratch state on this side; all other opposing creatures send
			// Tackle.
			case "Scratch":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Scratch);
				if (mL.CurrentEnemyPokemon == "Charmander")
				{
					currentEnemyAnimation.Play("charmander_scratch", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Low Kick":
				EnemyHitType = PokemonType.Fighting;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Punch);
				if (mL.CurrentEnemyPokemon == "Mankey")
				{
					currentEnemyAnimation.Play("mankey_lowkick", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Karate Chop":
				EnemyHitType = PokemonType.Fighting;
				EnemyBase = 50;
				M.SFX.PlayOneShot(aS.Punch);
				if (mL.CurrentEnemyPokemon == "Mankey")
				{
					currentEnemyAnimation.Play("mankey_karatechop", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Ember":
				EnemyHitType = PokemonType.Fire;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Fire);
				if (mL.CurrentEnemyPokemon == "Charmander")
				{
					currentEnemyAnimation.Play("charmander_ember", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Charmeleon")
				{
					currentEnemyAnimation.Play("charmeleon_ember", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Charizard")
				{
					currentEnemyAnimation.Play("charizard_ember", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			// Metal Claw starts the sound before it sets EnemyBase. The order of these two steps
			// does not change the result.
			case "Metal Claw":
				EnemyHitType = PokemonType.Metal;
				M.SFX.PlayOneShot(aS.Scratch);
				EnemyBase = 50;
				if (mL.CurrentEnemyPokemon == "Charmander")
				{
					currentEnemyAnimation.Play("charmander_metalclaw", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Charmeleon")
				{
					currentEnemyAnimation.Play("charmeleon_metalclaw", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Charizard")
				{
					currentEnemyAnimation.Play("charizard_metalclaw", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Wing Attack":
				EnemyHitType = PokemonType.Flying;
				EnemyBase = 60;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Slash":
				EnemyHitType = PokemonType.Normal;
				M.SFX.PlayOneShot(aS.Scratch);
				EnemyBase = 70;
				if (mL.CurrentEnemyPokemon == "Charizard")
				{
					currentEnemyAnimation.Play("charizard_slash", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Attack":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 20;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Flamethrower":
				EnemyHitType = PokemonType.Fire;
				EnemyBase = 90;
				M.SFX.PlayOneShot(aS.Fire);
				if (mL.CurrentEnemyPokemon == "Charizard")
				{
					currentEnemyAnimation.Play("charizard_flamethrower", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Charmeleon")
				{
					currentEnemyAnimation.Play("charmeleon_flamethrower", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Vine Whip":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 45;
				if (mL.CurrentEnemyPokemon == "Bulbasaur")
				{
					currentEnemyAnimation.Play("bulbasaur_vinewhip", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Ivysaur")
				{
					currentEnemyAnimation.Play("ivysaur_vinewhip", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Venusaur")
				{
					currentEnemyAnimation.Play("venusaur_vinewhip", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Razor Leaf":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 55;
				if (mL.CurrentEnemyPokemon == "Ivysaur")
				{
					currentEnemyAnimation.Play("ivysaur_razorleaf", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Venusaur")
				{
					currentEnemyAnimation.Play("venusaur_razorleaf", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Bubble":
				EnemyHitType = PokemonType.Water;
				M.SFX.PlayOneShot(aS.Bubble);
				EnemyBase = 40;
				if (mL.CurrentEnemyPokemon == "Squirtle")
				{
					currentEnemyAnimation.Play("squirtle_bubble", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Wartortle")
				{
					currentEnemyAnimation.Play("wartortle_bubble", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Blastoise")
				{
					currentEnemyAnimation.Play("blastoise_bubble", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Water Gun":
				EnemyHitType = PokemonType.Water;
				M.SFX.PlayOneShot(aS.Bubble);
				EnemyBase = 40;
				if (mL.CurrentEnemyPokemon == "Squirtle")
				{
					currentEnemyAnimation.Play("squirtle_watergun", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Wartortle")
				{
					currentEnemyAnimation.Play("wartortle_watergun", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Blastoise")
				{
					currentEnemyAnimation.Play("blastoise_watergun", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			// Water Pulse exists only on this side: Water, power 20, with a Starmie state.
			case "Water Pulse":
				EnemyHitType = PokemonType.Water;
				EnemyBase = 20;
				M.SFX.PlayOneShot(aS.Bubble);
				if (mL.CurrentEnemyPokemon == "Starmie")
				{
					currentEnemyAnimation.Play("starmie_waterpulse", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			// Rapid Spin is 30 here against 20 in ExecuteMove, so the same move hits harder when
			// the opponent uses it.
			case "Rapid Spin":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Hit1);
				if (mL.CurrentEnemyPokemon == "Wartortle")
				{
					currentEnemyAnimation.Play("wartortle_rapidspin", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Blastoise")
				{
					currentEnemyAnimation.Play("blastoise_rapidspin", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Skull Bash":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 130;
				M.SFX.PlayOneShot(aS.Punch);
				if (mL.CurrentEnemyPokemon == "Blastoise")
				{
					currentEnemyAnimation.Play("blastoise_skullbash", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Hydro Pump":
				EnemyHitType = PokemonType.Water;
				EnemyBase = 110;
				if (mL.CurrentEnemyPokemon == "Blastoise")
				{
					currentEnemyAnimation.Play("blastoise_hydropump", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Poison Sting":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 15;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Solar Beam":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 120;
				if (mL.CurrentEnemyPokemon == "Venusaur")
				{
					currentEnemyAnimation.Play("venusaur_solarbeam", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Rock Throw":
				EnemyHitType = PokemonType.Rock;
				EnemyBase = 50;
				if (mL.CurrentEnemyPokemon == "Geodude")
				{
					currentEnemyAnimation.Play("geodude_rockthrow", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Onix")
				{
					currentEnemyAnimation.Play("onix_rockthrow", -1, 0f);
				}
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Gust":
				EnemyHitType = PokemonType.Flying;
				EnemyBase = 40;
				if (mL.CurrentEnemyPokemon == "Pidgey")
				{
					currentEnemyAnimation.Play("pidgey_gust", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Pidgeotto")
				{
					currentEnemyAnimation.Play("pidgeotto_gust", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Pidgeot")
				{
					currentEnemyAnimation.Play("pidgeot_gust", -1, 0f);
				}
				else
				{
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				}
				break;
			case "Slam":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 80;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Thunderbolt":
				EnemyHitType = PokemonType.Electric;
				EnemyBase = 90;
				if (mL.CurrentEnemyPokemon == "Pikachu")
				{
					currentEnemyAnimation.Play("pikachu_thunderbolt", -1, 0f);
				}
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Pound":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Super Fang":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 80;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			// This side has no Aerial Ace states, so an opposing Spearow or Fearow sends Tackle
			// like every other creature.
			case "Aerial Ace":
				EnemyHitType = PokemonType.Flying;
				EnemyBase = 60;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			// Opposing Rollout states carry an e_ prefix, unlike the other states played on
			// currentEnemyAnimation. Tackle is still sent after the chain.
			case "Rollout":
				EnemyHitType = PokemonType.Rock;
				EnemyBase = 30;
				if (mL.CurrentEnemyPokemon == "Jigglypuff")
				{
					currentEnemyAnimation.Play("e_jigglypuff_rollout", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Geodude")
				{
					currentEnemyAnimation.Play("e_geoudude_rollout", -1, 0f);
				}
				else if (mL.CurrentEnemyPokemon == "Graveler")
				{
					currentEnemyAnimation.Play("e_graveler_rollout", -1, 0f);
				}
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Body Slam":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 85;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Poison Fang":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 50;
				M.SFX.PlayOneShot(aS.Bite);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Lick":
				EnemyHitType = PokemonType.Ghost;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Bite);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Night Shade":
				EnemyHitType = PokemonType.Ghost;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Bite);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Headbutt":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 70;
				M.SFX.PlayOneShot(aS.Punch);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Bone Club":
				EnemyHitType = PokemonType.Ground;
				EnemyBase = 65;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Take Down":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 90;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			// Confusion: Physic, power 40 on this side against 50 in ExecuteMove.
			case "Confusion":
				EnemyHitType = PokemonType.Physic;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			// Sludge: Poison, power 50 here against 65 on the local side.
			case "Sludge":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 50;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Acid":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Poison Gas":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			// Swift (Normal 65) and Shock Charge (Electric 60) are names only the opponent's side
			// accepts. Both use Hit1 and the Tackle message for every creature.
			case "Swift":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 65;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Shock Charge":
				EnemyHitType = PokemonType.Electric;
				EnemyBase = 60;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
		}
		// The opponent's move is resolved by the single-type chart against MyType; MyType2 plays
		// no part on this path.
		DealDamage(EnemyHitType);
	}

	/// <summary>
	/// Turns the opponent's last move into damage on the local creature. OP is (2 × level + 10) /
	/// 250 × attack ratio × base + 2; STAB multiplies by 1.5, and a chart row picks ×2, ×1 or ×0.5,
	/// each with a flat 0.85. Example: enemy level 5, attack equal to defense, Flamethrower (90)
	/// gives 20 / 250 = 0.08 and OP = 0.08 × 90 + 2 = 9.2. With a Fire EnemyType, stab is 1.5; a
	/// Grass MyType picks V = 2.55, and 9.2 × 2.55 = 23.46 rounds to 23.
	/// </summary>
	public void DealDamage(PokemonType T)
	{
		
		// The level is read from mL.EnemyLevel, not from the opponent's stats class that supplies
		// Attack two lines below.
		float level = ((2 * mL.EnemyLevel));
		float Level = level + 10;
		float LEVEL = Level / 250f;
		// Ratio of the opponent's Attack to the local Defense. A higher Defense scales the product
		// down before the +2 is added.
		float ATTACK = mL.CurrentEnemyPokemonClass.Attack / p.currentPokemonClass.Defense;
		// The +2 comes after the product, so even a base of 0 gives OP = 2. Any hit that reaches
		// HealthDealer at ×0.5 or more is then at least RoundToInt(2 × 0.425) = 1.
		float OP = (LEVEL * ATTACK * EnemyBase) + 2;

		float stab = 1f;

		// STAB looks only at the opponent's first type; a match with EnemyType2 gives no bonus.
		// This test reads the field EnemyHitType while the chart reads the parameter T, and
		// EnemyExecuteMove passes the same value to both.
		if (EnemyHitType == EnemyType)
		{
			stab = 1.5f;
		}

		// All three factors include 0.85. With stab 1 they are 1.7, 0.85 and 0.425; with stab 1.5
		// they are 2.55, 1.275 and 0.6375.
		float V = stab * 2 * 0.85f;
		float O = stab * 1 * 0.85f;
		// From here to the end of the method, M is this local float and hides the BattleManager
		// field; use this.M to reach the field.
		float M = stab * 0.5f * 0.85f;

		// A hit type that appears in none of the defending type's lists (Normal against Ghost, for
		// example) never reaches HealthDealer, so the attack does nothing.
		switch (MyType)
		{
			// Each case is one defending row. Its first test lists hit types that use V, the
			// second O and the third M. Tests run top to bottom, so a type named in two lists
			// takes the earlier one.
			case PokemonType.Fire:
				if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// A Water defender takes double from Grass and Electric and half from Fire, Metal,
			// Water and Rock. Bug and Ice are in no list.
			case PokemonType.Water:
				if (T == PokemonType.Grass || T == PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// Grass halves Grass, Ground, Electric and Water, and doubles five types including
			// Fire and Bug. Flying is also listed for V, so it is doubled as well.
			case PokemonType.Grass:
				if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Bug)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Water)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// Fighting matches the first test, so its second mention among the neutral types never
			// decides anything. Dark and Ice are in no list and deal nothing to a Normal defender.
			case PokemonType.Normal:
				if (T == PokemonType.Fighting)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			// A Flying defender takes double from Electric, Ice and Rock and half from Grass,
			// Ground and Fighting. Electric is matched before the neutral list is reached.
			case PokemonType.Flying:
				if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// A Bug defender takes double from Flying, Rock and Fire. Ice is in no list.
			case PokemonType.Bug:
				if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// Poison is in both the neutral and the halved lists. The neutral test comes first, so
			// Poison hits a Rock defender at O.
			case PokemonType.Rock:
				if (T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Grass)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice || T == PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// A Poison defender is doubled by Ground and Physic. The halved list holds Grass, Bug,
			// Poison and Fighting, and Bug is missing from the neutral list, so nothing earlier
			// catches it.
			case PokemonType.Poison:
				if (T == PokemonType.Ground || T == PokemonType.Physic)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// Dark is named both among the neutral and among the halved types; the neutral test
			// wins. Flying and Physic double, and Rock and Bug halve. Bug and Flying are absent
			// from the neutral list.
			case PokemonType.Fighting:
				if (T == PokemonType.Flying || T == PokemonType.Physic)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal || T == PokemonType.Ground)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// A Metal defender halves nine types, including Metal itself. Fire, Fighting and
			// Ground double, and five types are neutral.
			case PokemonType.Metal:
				if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Poison)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// Ground doubles against an Electric defender, and Flying and Electric halve. Every
			// other enum value except None is in the neutral list.
			case PokemonType.Electric:
				if (T == PokemonType.Ground)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Fire || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fighting)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Flying || T == PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// Ghost and Dark double and Bug and Poison halve. Fighting and Flying are absent from
			// every list, like the Normal case the earlier comment names.
			case PokemonType.Ghost:
				if (T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock || T == PokemonType.Fire || T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Bug || T == PokemonType.Poison)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// The neutral row is a negative test: every hit type not matched above, None included,
			// is neutral except Electric, which deals nothing.
			case PokemonType.Ground:
				if (T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ice)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Poison || T == PokemonType.Rock)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else if (T != PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			// The final else takes every remaining type, None included, as neutral, so every hit
			// against a Physic defender lands.
			case PokemonType.Physic:
				if (T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Fighting || T == PokemonType.Physic)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			// Physic is the only hit type that deals nothing to a Dark defender. The closing !=
			// test lets every other type through as neutral.
			case PokemonType.Dark:
				if (T == PokemonType.Fighting || T == PokemonType.Bug)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else if (T != PokemonType.Physic)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			// Ice ends in a plain else, like Physic and Dragon, so every hit type lands. Only Ice
			// itself is halved.
			case PokemonType.Ice:
				if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Rock || T == PokemonType.Metal)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ice)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			// Dragon takes double from Ice and Dragon and half from Fire, Water, Grass and
			// Electric; everything else is neutral.
			case PokemonType.Dragon:
				if (T == PokemonType.Ice || T == PokemonType.Dragon)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Electric)
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else
				{
					HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
		}
	}

	/// <summary>
	/// Two-type variant of DealDamage for the local creature. OP and STAB are worked out the same
	/// way, but the factors are one step higher (×4, ×2, ×1, ×0.5, ×0.25), and the row is chosen by
	/// the MyType/MyType2 pair. A pair with no nested case, such as a second type of None, deals
	/// nothing. Example: OP 10, no STAB, defender Water/Rock — Grass uses V = 3.4 for 34, and Fire
	/// uses ULTI = 0.2125 for 2.125, which rounds to 2.
	/// </summary>
	void DealDualDamage(PokemonType T)
	{

		float level = ((2 * mL.EnemyLevel));
		float Level = level + 10;
		float LEVEL = Level / 250f;
		float ATTACK = mL.CurrentEnemyPokemonClass.Attack / p.currentPokemonClass.Defense;
		float OP = (LEVEL * ATTACK * EnemyBase) + 2;

		float stab = 1f;

		if (EnemyHitType == EnemyType)
		{
			stab = 1.5f;
		}

		// With stab 1 these are 3.4, 1.7, 0.85, 0.425 and 0.2125; with stab 1.5 they are 5.1,
		// 2.55, 1.275, 0.6375 and 0.31875. Here M is the neutral ×1 step, not the ×0.5 step it is
		// in DealDamage.
		float V = stab * 4 * 0.85f;
		float O = stab * 2 * 0.85f;
		float M = stab * 1 * 0.85f;
		float ULT = stab * 0.5f * 0.85f;
		float ULTI = stab * 0.25f * 0.85f;

		// The outer switch picks MyType and the inner one MyType2, so the order of the pair
		// matters. Fire/Flying has a case but Flying/Fire does not, and some pairs, such as
		// Water/Rock and Rock/Water, are written out twice.
		switch (MyType)
		{
			case PokemonType.Fire:
				switch (MyType2)
				{
					// Fire/Normal: Ghost deals nothing. Everything not named in the first two
					// tests counts as neutral (M).
					case PokemonType.Normal:
						if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ghost)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Fire/Flying: Rock is the only ×4 entry and Grass and Bug the ×0.25 entries.
					// The final else makes every other type neutral, so no hit type is dropped for
					// this pair.
					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Fire/Dark: Physic deals nothing. Ghost and Dark are in the ×0.5 list
					// together with Fire, Grass, Ice and Metal.
					case PokemonType.Dark:
						if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Water:
				switch (MyType2)
				{
					// Water/Rock: Grass is ×4 and Fire ×0.25. The final else takes every unlisted
					// type, None included, as neutral. The Rock/Water case below holds the same
					// lists.
					case PokemonType.Rock:
						if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Fire)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Water/Flying: Ground deals nothing. The ×0.5 test names Water and Fighting
					// twice, which does not change which types match.
					case PokemonType.Flying:
						if (T == PokemonType.Electric)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Water/Poison has no ×4 or ×0.25 entries, and the plain else makes every
					// other type neutral. Poison/Water below holds the same lists.
					case PokemonType.Poison:
						if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Water/Ice: Water is the ×0.5 entry and Ice the only ×0.25 entry.
					case PokemonType.Ice:
						if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Ice)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Water/Physic: five types double and six halve, and the rest are neutral.
					// Physic/Water further down uses the same lists.
					case PokemonType.Physic:
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Water/Fighting matches the Fighting/Water case below entry for entry.
					case PokemonType.Fighting:
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Water/Dragon: only Dragon deals ×2; Metal is ×0.5, and Fire and Water ×0.25.
					case PokemonType.Dragon:
						if (T == PokemonType.Dragon)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Grass:
				switch (MyType2)
				{
					// Grass/Poison holds the same lists as the Poison/Grass case further down, so
					// both orders of the pair give equal damage.
					case PokemonType.Poison:
						if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Grass/Physic: Bug is ×4. The else covers Normal, Rock, Metal, Dragon and
					// None as neutral.
					case PokemonType.Physic:
						if (T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison|| T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Normal:
				switch (MyType2)
				{
					// Normal/Flying: Ground deals nothing. Ghost, which has no list here, falls
					// into the neutral != branch.
					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Flying:
				switch (MyType2)
				{
					// Flying/Bug is identical to Bug/Flying below, so either order gives the same
					// damage.
					case PokemonType.Bug:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Flying/Poison: Poison is ×0.5, Grass, Fighting and Bug are ×0.25, and Ground
					// deals nothing. Poison/Flying uses the same lists.
					case PokemonType.Poison:
						if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Flying/Electric matches Electric/Flying; Ground deals nothing in both.
					case PokemonType.Electric:
						if (T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Flying/Dragon matches Dragon/Flying: Ice is ×4, Grass ×0.25, and Ground
					// deals nothing.
					case PokemonType.Dragon:
						if (T == PokemonType.Ice)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Flying/Ice matches Ice/Flying; Rock is the only ×4 entry.
					case PokemonType.Ice:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Flying/Normal holds the same lists as Normal/Flying.
					case PokemonType.Normal:
						if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Bug:
				switch (MyType2)
				{
					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Bug/Grass: Ground and Grass are both ×0.25, and Fire and Flying ×4. The
					// plain else catches the rest.
					case PokemonType.Grass:
						if (T == PokemonType.Fire || T == PokemonType.Flying)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Ground || T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Bug/Poison matches Poison/Bug: Grass and Fighting are ×0.25, and the else
					// catches the rest.
					case PokemonType.Poison:
						if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Rock:
				switch (MyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Fire)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Rock/Ground matches Ground/Rock. Grass and Water are ×4, Poison ×0.25, and
					// Electric deals nothing.
					case PokemonType.Ground:
						if (T == PokemonType.Grass || T == PokemonType.Water)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Electric)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Rock/Flying appears in this order only. Ground deals nothing, and five types
					// each fall into the ×2 and ×0.5 lists.
					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Poison:
				switch (MyType2)
				{
					case PokemonType.Grass:
						if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Bug:
						if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Flying:
						if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Poison/Ghost matches Ghost/Poison. Normal and Fighting both deal nothing,
					// through the closing && test.
					case PokemonType.Ghost:
						if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Normal && T != PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Poison/Ground matches Ground/Poison; Electric deals nothing and Poison is
					// ×0.25.
					case PokemonType.Ground:
						if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Electric)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Fighting:
				switch (MyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Metal:
				switch (MyType2)
				{
					// Metal/Electric matches Electric/Metal. Ground is ×4, Flying and Metal ×0.25,
					// and Poison deals nothing.
					case PokemonType.Electric:
						if (T == PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Electric:
				switch (MyType2)
				{
					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Metal:
						if (T == PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Ghost:
				switch (MyType2)
				{
					case PokemonType.Poison:
						if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Normal && T != PokemonType.Fighting)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Dragon:
				switch (MyType2)
				{
					case PokemonType.Flying:
						if (T == PokemonType.Ice)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Ice:
				switch (MyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Ice)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Ice/Physic and Physic/Ice use different lists. Water, for example, is
					// neutral here but ×2 in the Physic/Ice case, so editing one order leaves the
					// other unchanged.
					case PokemonType.Physic:
						if (T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Ground:
				switch (MyType2)
				{
					case PokemonType.Rock:
						if (T == PokemonType.Grass || T == PokemonType.Water)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Electric)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Poison:
						if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Electric)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Physic:
				switch (MyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Grass:
						if (T == PokemonType.Bug)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Ice:
						if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Me", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
		}
	}

	/// <summary>
	/// Counterpart of DealDamage for the local move against the opponent. Level and Attack come
	/// from the local creature and Defense from mL.CurrentEnemyPokemonClass; STAB compares
	/// MyHitType with MyType, and the row is EnemyType's. Example: level 10, equal attack and
	/// defense, Tackle (40) gives (20 + 10) / 250 = 0.12 and OP = 0.12 × 40 + 2 = 6.8. A Normal
	/// MyType gives stab 1.5, and a Rock EnemyType halves Normal, so 6.8 × 0.6375 = 4.335 rounds to
	/// 4.
	/// </summary>
	public void EnemyDealDamage(PokemonType T)
	{
		
		// The level comes from the local creature's stats class, while DealDamage takes the
		// opponent's level from mL.EnemyLevel.
		float level = 2 * p.currentPokemonClass.Level;
		float Level = level + 10;
		float LEVEL = Level / 250f;
		float ATTACK = p.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
		float OP = (LEVEL * ATTACK * Base) + 2;

		float stab = 1f;

		// STAB for the local side compares only with MyType; MyType2 never adds the bonus.
		if (MyHitType == MyType)
		{
			stab = 1.5f;
		}

		// Same three factors as DealDamage. The rows below copy its chart with "Enemy" as the
		// target, so a chart change has to be made in both methods to keep the two sides equal.
		float V = stab * 2 * 0.85f;
		float O = stab * 1 * 0.85f;
		float M = stab * 0.5f * 0.85f;

		// As in DealDamage, a hit type absent from the enemy type's lists leaves the enemy's
		// health untouched. The enemy bar then is not updated either,
		// because CheckHealth(2) is only reached through HealthDealer.
		switch (EnemyType)
		{
			case PokemonType.Fire:
				if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			case PokemonType.Water:
				if (T == PokemonType.Grass || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			case PokemonType.Grass:
				if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Bug)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Water)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// As in DealDamage, Fighting matches the first test for a Normal defender, and Dark
			// and Ice deal nothing.
			case PokemonType.Normal:
				if (T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			case PokemonType.Flying:
				if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			case PokemonType.Bug:
				if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// Poison is neutral against a Rock opponent, because the neutral list is tested before
			// the halved one.
			case PokemonType.Rock:
				if (T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Grass)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			case PokemonType.Poison:
				if (T == PokemonType.Ground || T == PokemonType.Physic)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// Dark again lands in the neutral list before the halved one for a Fighting opponent.
			case PokemonType.Fighting:
				if (T == PokemonType.Flying || T == PokemonType.Physic)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal || T == PokemonType.Ground)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			case PokemonType.Metal:
				if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Poison)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// The neutral list for an Electric opponent names the same types as in DealDamage, in
			// a different order; order within one list does not matter.
			case PokemonType.Electric:
				if (T == PokemonType.Ground)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Flying || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// A Ghost opponent takes nothing from Normal, Fighting or Flying, which appear in no
			// list.
			case PokemonType.Ghost:
				if (T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock || T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				else if (T == PokemonType.Bug || T == PokemonType.Poison)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				break;
			// Electric is the only hit type that leaves a Ground opponent untouched; even None is
			// neutral here.
			case PokemonType.Ground:
				if (T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ice)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Poison || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else if (T != PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			// Every hit lands on a Physic opponent; the else takes whatever is not doubled or
			// halved.
			case PokemonType.Physic:
				if (T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Fighting || T == PokemonType.Physic)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			// Physic deals nothing to a Dark opponent, and everything else not listed is neutral.
			case PokemonType.Dark:
				if (T == PokemonType.Fighting || T == PokemonType.Bug)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else if (T != PokemonType.Physic)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			case PokemonType.Ice:
				if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Rock || T == PokemonType.Metal)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Ice)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
			// Dragon, like Physic and Ice, ends in a plain else, so no hit type is dropped.
			case PokemonType.Dragon:
				if (T == PokemonType.Ice || T == PokemonType.Dragon)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
				}
				else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
				}
				else
				{
					HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
				}
				break;
		}
	}

	/// <summary>
	/// Two-type counterpart of EnemyDealDamage, keyed on the EnemyType/EnemyType2 pair, with the
	/// same ×4 to ×0.25 steps as DealDualDamage. Its rows copy DealDualDamage's with "Enemy" as the
	/// target, and only the listed pairs are handled. ChangeEnemyType leaves EnemyType2 as it was.
	/// </summary>
	void EnemyDealDualDamage(PokemonType T)
	{
		
		float level = 2 * p.currentPokemonClass.Level;
		float Level = level + 10;
		float LEVEL = Level / 250f;
		float ATTACK = p.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
		float OP = (LEVEL * ATTACK * Base) + 2;

		float stab = 1f;

		if (MyHitType == MyType)
		{
			stab = 1.5f;
		}

		// Example with stab 1.5 and OP 8: a ×4 hit gives 8 × 5.1 = 40.8, which rounds to 41; a
		// ×0.25 hit gives 8 × 0.31875 = 2.55, which rounds to 3.
		float V = stab * 4 * 0.85f;
		float O = stab * 2 * 0.85f;
		float M = stab * 1 * 0.85f;
		float ULT = stab * 0.5f * 0.85f;
		float ULTI = stab * 0.25f * 0.85f;

		switch (EnemyType)
		{
			case PokemonType.Fire:
				switch (EnemyType2)
				{
					case PokemonType.Normal:
						if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ghost)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Fire/Flying opponent: the final else makes even Ground and None neutral, so
					// no hit type is dropped.
					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Dark:
						if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Water:
				switch (EnemyType2)
				{
					case PokemonType.Rock:
						if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Fire)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Water/Flying opponent: Ground is the only hit type that deals nothing, and
					// Electric is ×4.
					case PokemonType.Flying:
						if (T == PokemonType.Electric)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Poison:
						if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Ice:
						if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Ice)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Physic:
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Fighting:
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Water/Dragon opponent: Dragon alone is ×2, and Fire and Water are ×0.25.
					case PokemonType.Dragon:
						if (T == PokemonType.Dragon)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Grass:
				switch (EnemyType2)
				{
					case PokemonType.Poison:
						if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Grass/Physic opponent: Bug is ×4, and six types including Physic itself are
					// ×0.5.
					case PokemonType.Physic:
						if (T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Normal:
				switch (EnemyType2)
				{
					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Flying:
				switch (EnemyType2)
				{
					// Flying/Bug opponent: Rock is ×4, Grass and Fighting ×0.25, and Ground deals
					// nothing.
					case PokemonType.Bug:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Poison:
						if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Electric:
						if (T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Dragon:
						if (T == PokemonType.Ice)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Ice:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Normal:
						if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Bug:
				switch (EnemyType2)
				{
					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Bug/Grass opponent: Fire and Flying are ×4, and Ground and Grass ×0.25.
					case PokemonType.Grass:
						if (T == PokemonType.Fire || T == PokemonType.Flying)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Ground || T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Poison:
						if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Rock:
				switch (EnemyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Fire)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Rock/Ground opponent: Grass and Water are ×4, Poison ×0.25, and Electric
					// deals nothing.
					case PokemonType.Ground:
						if (T == PokemonType.Grass || T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Electric)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Poison:
				switch (EnemyType2)
				{
					case PokemonType.Grass:
						if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Bug:
						if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Flying:
						if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Poison/Ghost opponent: Normal and Fighting both deal nothing; Poison and Bug
					// are ×0.25.
					case PokemonType.Ghost:
						if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Normal && T != PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Ground:
						if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Electric)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Fighting:
				switch (EnemyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Metal:
				switch (EnemyType2)
				{
					// Metal/Electric opponent: Ground is ×4, and Poison deals nothing through the
					// closing != test.
					case PokemonType.Electric:
						if (T == PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Electric:
				switch (EnemyType2)
				{
					case PokemonType.Flying:
						if (T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Metal:
						if (T == PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Flying || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Ghost:
				switch (EnemyType2)
				{
					case PokemonType.Poison:
						if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Normal && T != PokemonType.Fighting)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Dragon:
				switch (EnemyType2)
				{
					case PokemonType.Flying:
						if (T == PokemonType.Ice)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Grass)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Ice:
				switch (EnemyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Ice)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Flying:
						if (T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T != PokemonType.Ground)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Ice/Physic opponent: these lists differ from the Physic/Ice case below, so
					// the order in which the two types are given changes the damage.
					case PokemonType.Physic:
						if (T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Ground:
				switch (EnemyType2)
				{
					case PokemonType.Rock:
						if (T == PokemonType.Grass || T == PokemonType.Water)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Electric)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Poison:
						if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else if (T == PokemonType.Poison)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULTI));
						}
						else if (T != PokemonType.Electric)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
			case PokemonType.Physic:
				switch (EnemyType2)
				{
					case PokemonType.Water:
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					case PokemonType.Grass:
						if (T == PokemonType.Bug)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * V));
						}
						else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
					// Physic/Ice opponent: seven types double, including Water and Ice. Electric,
					// Ground and Physic halve, and the else takes the rest as neutral.
					case PokemonType.Ice:
						if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * O));
						}
						else if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * ULT));
						}
						else
						{
							HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(OP * M));
						}
						break;
				}
				break;
		}
	}

	/// <summary>
	/// Applies an amount to one side: n picks "Me" or "Enemy", and i must be "Subtract" for any
	/// health to change. Any other n does nothing at all. dmg arrives as the int from
	/// Mathf.RoundToInt, widened to float. Nothing clamps the result, so health and the Stat_
	/// values can go below zero.
	/// </summary>
	public void HealthDealer(string n, string i, float dmg)
	{
		if (n == "Me")
		{
			if (i == "Subtract")
			{
				// Stat_.CurrentVal and cH are lowered by the same amount, so the stored stat and
				// the health component stay in step.
				mL.Stat_.CurrentVal -= dmg;
				cH.Subtract(dmg);
				// BodyDamage runs as a coroutine owned by cH, not by this component, so it stops
				// if cH's GameObject is deactivated.
				cH.StartCoroutine(cH.BodyDamage());
				// The test comes after the subtraction, so a hit that lands exactly on 0 also
				// counts as a faint.
				if (cH.currentHealth <= 0f)
				{
					// On the local side the faint check happens here directly, and only here. The
					// battle panel is not re-enabled on this path.
					StartCoroutine(Die(1));
				}
			}
		}
		// A separate if rather than an else; n cannot equal both strings, so at most one block
		// runs.
		if (n == "Enemy")
		{
			if (i == "Subtract")
			{
				mL.Stat_.CurrentVal_E -= dmg;
				// Here the field is lowered directly, not through a Subtract method as on the Me
				// side, and the faint test is left to CheckHealth(2).
				enemyCH.currentHealth -= dmg;
				// CheckHealth(2) either starts Die(2) or reopens the panel. Either way this
				// happens before BodyDamage below is started.
				CheckHealth(2);
			}
			// Outside the Subtract test, so BodyDamage starts for any value of i once n is
			// "Enemy".
			enemyCH.StartCoroutine(enemyCH.BodyDamage());
		}
	}

	/// <summary>
	/// Sets only MyType; MyType2 stays as it was.
	/// </summary>
	public void ChangeType(PokemonType t)
	{
		MyType = t;
	}

	/// <summary>
	/// Settles the end of a hit for one side: 1 is the local creature and 2 the opponent. Any other
	/// value does nothing.
	/// </summary>
	public void CheckHealth(int i)
	{
		if (i == 1)
		{
			// A fainted creature's Die(1) was already started by HealthDealer when the damage landed.
			if (cH.currentHealth <= 0f)
			{
			}
			else
			{
				// The panel is switched back on only when the local creature survived.
				bp.gameObject.SetActive(true);
				// Ready and Potion are reset on the local player's Photon properties; Photon
				// passes property changes to the other players in the room.
				PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
				{
					{"Ready", false},
					{"Potion", false} //for use with resetting potion's effect.
				});
			}
		}
		if (i == 2)
		{
			// Die(2) runs as a coroutine on this component rather than on enemyCH.
			if (enemyCH.currentHealth <= 0f)
			{
				StartCoroutine(Die(2));
			}
			else
			{
				// A surviving opponent reopens the same panel but, unlike case 1, leaves the
				// Photon properties unchanged.
				bp.gameObject.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Coroutine for a faint. For 1 it sends W to the local health object and runs Check with no
	/// yield before it, so Check and Actual finish inside the StartCoroutine call. For 2 it sends W
	/// to the opponent's health object, waits 1 s, then starts EnemyCheck, which waits 1 s more.
	/// About 2 s pass before the opponent's properties are read.
	/// </summary>
	public IEnumerator Die(int num)
	{
		if (num == 1)
		{
			// SendMessage with the argument 1f, handled by whatever component on cH's GameObject
			// has a method named W.
			cH.SendMessage("W", 1f);
			Check();
		}
		if (num == 2)
		{
			// Same message to the opposing creature's health object, followed by the wait that
			// spaces out EnemyCheck.
			enemyCH.SendMessage("W", 1f);
			yield return new WaitForSeconds(1f);
			StartCoroutine(EnemyCheck());
		}
	}

	/// <summary>
	/// Reads the saved health of all six slots, then counts filled slots from Slot2 upward and
	/// passes the count to Actual as a word. The count stops at the first empty slot. With Slot1,
	/// Slot2 and Slot4 set but Slot3 empty the result is Two, and Slot4's health is read but never
	/// compared.
	/// </summary>
	public void Check()
	{
		// All six reads happen before the count, so the fields hold fresh values for whichever
		// case Actual takes.
		one = ZPlayerPrefs.GetFloat(p.Slot1 + "Health");
		two = ZPlayerPrefs.GetFloat(p.Slot2 + "Health");
		three = ZPlayerPrefs.GetFloat(p.Slot3 + "Health");
		four = ZPlayerPrefs.GetFloat(p.Slot4 + "Health");
		five = ZPlayerPrefs.GetFloat(p.Slot5 + "Health");
		six = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");

		// Slot1 is never tested: when Slot2 is empty the side counts as having a single creature.
		if (!string.IsNullOrEmpty(p.Slot2))
		{
			if (!string.IsNullOrEmpty(p.Slot3))
			{
				if (!string.IsNullOrEmpty(p.Slot4))
				{
					if (!string.IsNullOrEmpty(p.Slot5))
					{
						if (!string.IsNullOrEmpty(p.Slot6))
							Actual("Six");
						else
							Actual("Five");
					}
					else
						Actual("Four");
				}
				else
					Actual("Three");
			}
			else
				Actual("Two");
		}
		else
			Actual("One");
	}

	/// <summary>
	/// Waits 1 s, then reads the Lost and Changing properties of the opponent's owner, the same
	/// keys Actual writes on the local player. Lost ends the battle as a win through WaitPanel.
	/// Otherwise it polls Changing once per frame and, once it is false, awards XP and reopens the
	/// panel.
	/// </summary>
	IEnumerator EnemyCheck()
	{
		yield return new WaitForSeconds(1f);
		// The cast to bool expects the property to be present and to hold a bool.
		if ((bool)p.EnemyPV.owner.customProperties["Lost"])
		{
			ui.EnemyStatusText.text = "You won";
			ui.EnemyStatusText.color = Color.green;
			ui.EnemyStatusText.GetComponent<Animator>().Play("StatusText");
			StartCoroutine(WaitPanel(1f, "Won"));
		}
		else
		{
			// yield return null re-tests Changing every frame. Each pass builds a new Hashtable
			// and sends Ready = false again for as long as Changing stays true.
			while ((bool)p.EnemyPV.owner.customProperties["Changing"])
			{
				mL.bttleTxt.text = "Enemy Fainted, Hold On";
				ui.EnemyStatusText.text = "Choosing Pixelmon";
				ui.EnemyStatusText.color = Color.yellow;
				ExitGames.Client.Photon.Hashtable h = new ExitGames.Client.Photon.Hashtable();
				h.Add("Ready", false);
				PhotonNetwork.player.SetCustomProperties(h);
				yield return null;
			}
			// XP for a faint that is not the opponent's last is given here; the last faint gives
			// XP in WaitPanel instead, because the two Lost branches exclude each other.
			float sXP = mL.SummedExperience();
			p.currentPokemonClass.AddXP(sXP);
			mL.Stat_.CurrentValXP += sXP;
			mL.MyBar.XPText.gameObject.SetActive(true);
			mL.MyBar.XPText.text = "+" + sXP.ToString();
			// When LeveledUp() reports true, the leveledUp flag is cleared right away, so the
			// level-up state does not carry into the next faint.
			if (p.currentPokemonClass.LeveledUp()) { p.currentPokemonClass.leveledUp = false; }
			ui.EnemyStatusText.text = "Ready";
			ui.EnemyStatusText.color = Color.green;
			ui.EnemyStatusText.GetComponent<Animator>().Play("StatusText");
			mL.bttleTxt.text = "Gained " + sXP + " XP!";
			// CheckEnemyPokemon gets p.PH before the 1 s wait and before the panel is reopened
			// below.
			p.CheckEnemyPokemon(p.PH);
			yield return new WaitForSeconds(1f);
			bp.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Takes the team-size word from Check. For One, the only creature fainting ends the battle at
	/// once. For Two to Six, the side has lost only if every counted slot's saved health is exactly
	/// -100; otherwise it sets Changing and TempWait and opens the creature panel. An unmatched
	/// word does nothing.
	/// </summary>
	private void Actual(string i)
	{
		switch (i)
		{
			// Lost is set before WaitPanel starts; EnemyCheck reads the same key from the
			// opponent's owner.
			case "One":
				PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
				{
					{"Lost", true}
				});
				// A zero delay, so the loss is counted and the battle is left without the pauses a
				// win gets.
				StartCoroutine(WaitPanel(0f, "Lost"));
				break;
			case "Two":
				// Example: saved health -100 and -100 means a loss; -100 and 35 sets Changing
				// instead. The test is exact float equality with -100.
				if ((one == -100) && (two == -100))
				{
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					{
						{"Lost", true}
					});
					StartCoroutine(WaitPanel(0f, "Lost"));
				}
				else
				{
					// Both keys go in one SetCustomProperties call, so they are sent together.
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					{
					{"Changing", true},
					{"TempWait", true}
					});
					// The panel and its creature panel are opened only if p.bp is inactive. If
					// p.bp is already active, neither the creature panel nor its Button is
					// touched.
					if (!p.bp.gameObject.activeInHierarchy)
					{
						p.bp.gameObject.SetActive(true);
						p.bp.pokemonPanel.SetActive(true);
						// Turns off interactable on the Button that sits on the creature panel's
						// own GameObject.
						p.bp.pokemonPanel.GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
				}

				break;
			// Three repeats Two's steps over slots one to three; Four and Five each add one more
			// slot to the -100 test.
			case "Three":
				if ((one == -100) && (two == -100) && (three == -100))
				{
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					{
						{"Lost", true}
					});
					StartCoroutine(WaitPanel(0f, "Lost"));
				}
				else
				{
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					  {
						  {"Changing", true},
						  {"TempWait", true}
					  });
					if (!p.bp.gameObject.activeInHierarchy)
					{
						p.bp.gameObject.SetActive(true);
						p.bp.pokemonPanel.SetActive(true);
						p.bp.pokemonPanel.GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
				}
				break;
			case "Four":
				if ((one == -100) && (two == -100) && (three == -100) && (four == -100))
				{
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					{
						{"Lost", true}
					});
					StartCoroutine(WaitPanel(0f, "Lost"));
				}
				else
				{
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					  {
						  {"Changing", true},
						  {"TempWait", true}
					  }); 
					if (!p.bp.gameObject.activeInHierarchy)
					{
						p.bp.gameObject.SetActive(true);
						p.bp.pokemonPanel.SetActive(true);
						p.bp.pokemonPanel.GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
				}
				break;
			case "Five":
				if ((one == -100) && (two == -100) && (three == -100) && (four == -100) && (five == -100))
				{
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					{
						{"Lost", true}
					});
					StartCoroutine(WaitPanel(0f, "Lost"));
				}
				else
				{
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					  {
						  {"Changing", true},
						  {"TempWait", true}
					  });
					if (!p.bp.gameObject.activeInHierarchy)
					{
						p.bp.gameObject.SetActive(true);
						p.bp.pokemonPanel.SetActive(true);
						p.bp.pokemonPanel.GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
				}
				break;
			// Six ends the battle only when all six fields equal -100.
			case "Six":
				if ((one == -100) && (two == -100) && (three == -100) && (four == -100) && (five == -100) && (six == -100))
				{
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					{
						{"Lost", true}
					});
					StartCoroutine(WaitPanel(0f, "Lost"));
				}
				else
				{
					PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable
					  {
						  {"Changing", true},
						  {"TempWait", true}
					  });
					if (!p.bp.gameObject.activeInHierarchy)
					{
						p.bp.gameObject.SetActive(true);
						p.bp.pokemonPanel.SetActive(true);
						p.bp.pokemonPanel.GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
				}
				break;
		}
	}

	/// <summary>
	/// Finishes the battle after a delay. Lost adds one to the stored Loss count and starts
	/// p.ReturnFromBattle(2). Won adds one to Wins, grants 15 Gold through SIS.DBManager, gives XP,
	/// shows the XP and gold lines, starts p.ReturnFromBattle(1), and plays the win sound 1 s
	/// later. Any other d only waits.
	/// </summary>
	IEnumerator WaitPanel(float seconds, string d)
	{
		yield return new WaitForSeconds(seconds);
		if (d == "Lost")
		{
			// Read, add one, write back. Wins below follows the same pattern.
			int loss = ZPlayerPrefs.GetInt("Loss") + 1;
			ZPlayerPrefs.SetInt("Loss", loss);
			StartCoroutine(p.ReturnFromBattle(2));
		}
		if (d == "Won")
		{
			int win = ZPlayerPrefs.GetInt("Wins") + 1;
			ZPlayerPrefs.SetInt("Wins", win);
			// The 15 here and in the two gold messages below are written separately; changing the
			// reward means editing all three.
			SIS.DBManager.IncreaseFunds("Gold", 15);
			float sXP = mL.SummedExperience();
			p.currentPokemonClass.AddXP(sXP);
			mL.Stat_.CurrentValXP += sXP;
			mL.MyBar.XPText.gameObject.SetActive(true);
			mL.MyBar.XPText.text = "+" + sXP.ToString();
			// The flag is cleared right after this check, and LeveledUp() is asked again below;
			// what it returns then decides which branch runs.
			if (p.currentPokemonClass.LeveledUp()) { p.currentPokemonClass.leveledUp = false; }
			mL.bttleTxt.gameObject.SetActive(true);
			mL.bttleTxt.text = "Gained " + sXP + " XP!";
			// The true branch waits 1.5 s, shows gold, waits another 1.5 s and then leaves. The
			// else branch shows gold after 1.5 s and leaves at once.
			if (p.currentPokemonClass.LeveledUp())
			{
				yield return new WaitForSeconds(1.5f);
				// With l at 0 or any value other than 1 or 2, the battle text keeps showing the XP
				// line.
				if (l == 1)
				{
					mL.bttleTxt.text = "Gained 15 Gold!";
				}
				if (l == 2)
				{
					mL.bttleTxt.text = "Ganado 15 oro!";
				}
				yield return new WaitForSeconds(1.5f);
				// ReturnFromBattle runs as a coroutine on p, and leveledUp is cleared just after
				// it starts.
				StartCoroutine(p.ReturnFromBattle(1));
				p.currentPokemonClass.leveledUp = false;
			}
			else
			{
				yield return new WaitForSeconds(1.5f);
				if (l == 1)
				{
					mL.bttleTxt.text = "Gained 15 Gold!";
				}
				if (l == 2)
				{
					mL.bttleTxt.text = "Ganado 15 oro!";
				}
				StartCoroutine(p.ReturnFromBattle(1));
			}
			// This last wait and sound run on this component after ReturnFromBattle has started,
			// and the sound plays only if this object is still active 1 s later.
			yield return new WaitForSeconds(1f);
			M.SFX.PlayOneShot(aS.Win);
		}
	}

	/// <summary>
	/// Maps a type name to EnemyType using exact, case-sensitive comparisons. The tests are
	/// separate ifs, but every name is distinct, so at most one matches. A name with no branch,
	/// such as "None" or "fire", leaves EnemyType unchanged, and EnemyType2 is never set here.
	/// </summary>
	public void ChangeEnemyType(string type)
	{
		if (type == "Fire")
		{
			EnemyType = PokemonType.Fire;
		}
		
		if (type == "Water")
		{
			EnemyType = PokemonType.Water;
		}
		
		if (type == "Grass")
		{
			EnemyType = PokemonType.Grass;
		}
		
		if (type == "Flying")
		{
			EnemyType = PokemonType.Flying;
		}
		
		if (type == "Fighting")
		{
			EnemyType = PokemonType.Fighting;
		}
		
		if (type == "Ghost")
		{
			EnemyType = PokemonType.Ghost;
		}
		
		if (type == "Electric")
		{
			EnemyType = PokemonType.Electric;
		}
		
		if (type == "Ground")
		{
			EnemyType = PokemonType.Ground;
		}
		
		if (type == "Rock")
		{
			EnemyType = PokemonType.Rock;
		}
		
		if (type == "Metal")
		{
			EnemyType = PokemonType.Metal;
		}
		
		// The string and the enum value are both spelled Physic, so callers must pass that exact
		// spelling.
		if (type == "Physic")
		{
			EnemyType = PokemonType.Physic;
		}
		
		if (type == "Dark")
		{
			EnemyType = PokemonType.Dark;
		}
		
		if (type == "Poison")
		{
			EnemyType = PokemonType.Poison;
		}
		
		if (type == "Bug")
		{
			EnemyType = PokemonType.Bug;
		}
		
		if (type == "Ice")
		{
			EnemyType = PokemonType.Ice;
		}
		
		if (type == "Normal")
		{
			EnemyType = PokemonType.Normal;
		}
		
		if (type == "Dragon")
		{
			EnemyType = PokemonType.Dragon;
		}
	}

	/// <summary>
	/// Swaps in a new opposing creature's Animator and health component together, so later moves
	/// and damage both act on that creature.
	/// </summary>
	public void ChangeEnemyAnimation(Animator a, GameObject g)
	{
		currentEnemyAnimation = a;
		// GetComponent returns null when g has no CurrentHealth, and the next "Enemy" HealthDealer
		// call would then fail on enemyCH.
		enemyCH = g.GetComponent<CurrentHealth>();
	}
}
