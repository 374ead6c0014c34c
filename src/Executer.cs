/*
 * Resolves each attack in a turn-based creature battle and carries its consequences through to the
 * end of the fight. ExecuteMove (player) and EnemyExecuteMove (enemy) turn a move name into a hit
 * type, a power, a sound and an animation, store the type and power in shared fields, and then
 * call one of four damage methods, chosen by whether the defender has a second type. Those methods
 * combine level, stats, a same-type bonus, a type-effectiveness tier and a random roll into whole
 * hit points and pass them to HealthDealer. Damage dealt to the enemy then runs CheckHealth, which
 * either re-enables the enemy's attacks or calls Die, leading to a party check and a loss, a wild
 * win with XP, or the trainer's next creature. Start must run before any move, because every path
 * uses the references it caches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SIS;

/// <summary>
/// Needs MoveList_Story and Manager on the same GameObject, since Start fetches them with
/// GetComponent. It also needs a Player_Story and an Audio_Story somewhere in the scene;
/// FindObjectOfType takes the first active one it finds. Most state is public, so types, flags and
/// health components can be set from outside between turns. The damage methods read the shared
/// hit-type and power fields as they stand at call time.
/// </summary>
public class Executer : MonoBehaviour {
	
	/// <summary>
	/// Unity serialises enum fields by their integer value, so the public type fields set in the
	/// Inspector store these numbers. Inserting or reordering a member would silently change which
	/// type every saved field holds. The damage methods compare members by name, so their own logic
	/// does not depend on the numbers.
	/// </summary>
	public enum PokemonType    		// DO NOT CHANGE THE ORDER
	{
		/// <summary>
		/// None is the default value of every PokemonType field and marks "no second type". MyType2
		/// or EnemyType2 equal to None sends a hit to the single-type table instead of the dual
		/// one.
		/// </summary>
		None,		//0
		Fire,		//1
		Water,		//2
		Physic,		//3
		Grass,		//4
		Ground,		//5
		Rock,		//6
		Fighting,	//7
		Flying,		//8
		Dark, 		//9
		Ghost,		//10
		Ice, 		//11
		Normal,		//12
		Dragon,		//13
		Poison,		//14
		Bug,		//15
		Metal,		//16
		Electric	//17
	}
	
	/// <summary>
	/// ExecuteMove plays species-specific states on this Animator by name, so each state name used
	/// below must exist in its controller for the clip to play.
	/// </summary>
	public Animator currentAnimation;	// For the player
	/// <summary>
	/// ChangeEnemyAnimation replaces this together with enemyCH. EnemyExecuteMove plays enemy clips
	/// on whatever Animator it holds at that moment.
	/// </summary>
	public Animator currentEnemyAnimation;
	/// <summary>
	/// Holds the clips passed to M.SFX.PlayOneShot: Hit1, Bite, Scratch, Punch, Fire and Bubble.
	/// Start finds it in the scene.
	/// </summary>
	Audio_Story aS;
	/// <summary>
	/// Manager on this same GameObject. Only its SFX source is used here, through PlayOneShot, so a
	/// new move sound does not stop one that is still playing.
	/// </summary>
	Manager M;
	
	/// <summary>
	/// Die(1) sets this when the player's creature faints. Nothing in this class clears it again.
	/// </summary>
	[HideInInspector]
	public bool died;
	/// <summary>
	/// Die(2) sets this. In a trainer battle EnemyCheck clears it about two seconds later, just
	/// before it picks the trainer's next creature; in a wild battle nothing in this class clears
	/// it.
	/// </summary>
	[HideInInspector]
	public bool enemy_died;
	
	/// <summary>
	/// Player controller. This class reads the party slot names, the current creature's name,
	/// GameObject and stats, the trainer data T and the battle-ending coroutines Ran, Lost and
	/// TrainerDefeat from it.
	/// </summary>
	Player_Story p;
	/// <summary>
	/// Supplies the enemy side: its name, GameObject, stats and level, the Stat_ values behind both
	/// health bars, and the XP sum awarded on a win.
	/// </summary>
	MoveList_Story mL;
	/// <summary>
	/// Health component on the current enemy. HealthDealer lowers its currentHealth and starts its
	/// BodyDamage coroutine, and Die sends it the W message. ChangeEnemyAnimation sets it.
	/// </summary>
	[HideInInspector]
	public CurrentHealth enemyCH;
	/// <summary>
	/// Health component of the player's creature. Nothing in this class assigns it, so it must be
	/// set before the enemy's first hit reaches HealthDealer("Me", ...) or Die(1) runs.
	/// </summary>
	[HideInInspector]
	public CurrentHealth cH;
	
	/// <summary>
	/// Player's first type. It selects the case in DealDamage and the outer switch in
	/// DealDualDamage, and gives the 1.5 same-type factor when MyHitType equals it.
	/// </summary>
	public PokemonType MyType;
	/// <summary>
	/// Player's second type. None routes enemy hits to DealDamage; any other value routes them to
	/// DealDualDamage, where it selects the inner switch.
	/// </summary>
	public PokemonType MyType2;
	/// <summary>
	/// Enemy's first type, set by ChangeEnemyType. It selects the case in EnemyDealDamage and
	/// EnemyDealDualDamage and gives EnemyHitType the same-type factor in DealDamage and
	/// DealDualDamage.
	/// </summary>
	public PokemonType EnemyType;
	/// <summary>
	/// Enemy's second type. None sends the player's hits to EnemyDealDamage; any other value sends
	/// them to EnemyDealDualDamage.
	/// </summary>
	public PokemonType EnemyType2;
	/// <summary>
	/// Type of the player's last chosen move. ExecuteMove writes it and the enemy-side damage
	/// methods read it. It keeps its value between turns, including across Teleport, which does not
	/// write it.
	/// </summary>
	public PokemonType MyHitType;
	/// <summary>
	/// Type of the enemy's last chosen move. It hands the type over the same way as MyHitType, in
	/// the other direction, to DealDamage and DealDualDamage.
	/// </summary>
	public PokemonType EnemyHitType;
	
	/// <summary>
	/// Start overwrites any Inspector value here with the BattlePanel_Story found on p.BattlePanel.
	/// CheckHealth(1) reactivates its GameObject after the player survives a hit.
	/// </summary>
	public BattlePanel_Story bp;
	
	/// <summary>
	/// Gates ExecuteMove. Die(1) clears it, and CheckHealth(1) sets it again when the player's
	/// health is still above zero.
	/// </summary>
	[HideInInspector]
	public bool canAttack = true;
	/// <summary>
	/// Gates EnemyExecuteMove. Die(2) clears it, and CheckHealth(2) sets it again when the enemy
	/// survives a hit.
	/// </summary>
	[HideInInspector]
	public bool e_canAttack = true;
	/// <summary>
	/// Saved health of party slots 1 to 6. Check fills them and Actual compares them, so they only
	/// hold current values right after Check has run.
	/// </summary>
	float one, two, three, four, five, six;
	/// <summary>
	/// Power of the player's and the enemy's current move. The move switches set them and pre_dmg
	/// uses them. Both start at 0, which gives the minimum pre_dmg of 2.
	/// </summary>
	int Base, EnemyBase;
	
	#region "Start"
	/// <summary>
	/// Caches the collaborators. The order matters, because bp is read off p and p must be found
	/// first. A move executed before Start has run would meet unset references.
	/// </summary>
	void Start()
	{
		p = FindObjectOfType<Player_Story>();
		mL = this.GetComponent<MoveList_Story>();
		bp = p.BattlePanel.GetComponent<BattlePanel_Story>();
		aS = FindObjectOfType<Audio_Story>();
		M = this.GetComponent<Manager>();
	}
	#endregion
	#region "Execution"
	/// <summary>
	/// Plays the player's chosen move. The switch maps the move name to a hit type, a power in
	/// Base, a sound and an animation, and then the damage method that fits the enemy's typing runs
	/// at once, in the same frame. Move names must match the case labels exactly, case included; an
	/// unknown name plays no sound and no animation.
	/// </summary>
	public void ExecuteMove(string move)
	{
		// There is no else branch, so a request while canAttack is false is dropped silently. This
		// method never clears the flag itself.
		if(canAttack)
		{
			switch(move){
			case "Tackle":
				MyHitType = PokemonType.Normal;
				M.SFX.PlayOneShot(aS.Hit1);
				// Base is the power term in EnemyDealDamage. For example, with the player at level
				// 5 and equal Attack and Defense, 40 gives pre_dmg = 0.08 * 1 * 40 + 2 = 5.2.
				Base = 40;
				#region "Double"
				// With layer -1 and normalized time 0, Animator.Play starts the named state from
				// its first frame on the first layer that has it, so repeating the move replays
				// the clip instead of continuing it. Species without a dedicated clip get the
				// "Tackle" message on their GameObject instead.
				if(p.currentPokemon == "Bulbasaur")		{ currentAnimation.Play("bulbasaur_tackle", -1, 0f);	}
				else if(p.currentPokemon == "Squirtle")	{ currentAnimation.Play("squirtle_tackle", -1, 0f);		}
				else if(p.currentPokemon == "Pidgey")	{ currentAnimation.Play("pidgey_tackle", -1, 0f);		}
				else if(p.currentPokemon == "Ivysaur")	{ currentAnimation.Play("ivysaur_tackle", -1, 0f);		}
				else if(p.currentPokemon == "Meowth")	{ currentAnimation.Play("meowth_tackle", -1, 0f);		}
				else 				
				{
					// Component.SendMessage delivers to every MonoBehaviour on the component's
					// GameObject. Going through the UglyTackle component therefore reaches the
					// same receivers as the GameObject.SendMessage the other moves use.
					p.currentPokemonGO.GetComponent<UglyTackle>().SendMessage("Tackle");	
				}
				#endregion
				break;
			case "Bite":
				MyHitType = PokemonType.Dark;
				M.SFX.PlayOneShot(aS.Bite);
				Base = 60;
				#region "Double"
				// Only one species has a dedicated clip for this move. Every other species falls
				// through to the Tackle message, and most moves below repeat this pattern.
				if(p.currentPokemon == "Meowth")	{ currentAnimation.Play("meowth_bite", -1, 0f); 	}
				else {	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Scratch":
				MyHitType = PokemonType.Normal;
				M.SFX.PlayOneShot(aS.Scratch);
				Base = 40;
				#region "Double"
				if(p.currentPokemon == "Charmander")		{ currentAnimation.Play("charmander_scratch", -1, 0f);	}
				else if(p.currentPokemon == "Charmeleon") 	{ currentAnimation.Play("charmeleon_scratch", -1, 0f);	}
				else if(p.currentPokemon == "Meowth") 		{ currentAnimation.Play("meowth_scratch", -1, 0f);		}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Low Kick":
				MyHitType = PokemonType.Fighting;
				M.SFX.PlayOneShot(aS.Punch);
				Base = 30;
				#region "Double"
				if(p.currentPokemon == "Mankey")	{ currentAnimation.Play("mankey_lowkick", -1, 0f); 		}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Karate Chop":
				MyHitType = PokemonType.Fighting;
				M.SFX.PlayOneShot(aS.Punch);
				Base = 50;
				#region "Double"
				if(p.currentPokemon == "Mankey")	{ currentAnimation.Play("mankey_karatechop", -1, 0f); 	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Ember":
				MyHitType = PokemonType.Fire;
				M.SFX.PlayOneShot(aS.Fire);
				Base = 40;
				#region "Double"
				if(p.currentPokemon == "Charmander") 	{ currentAnimation.Play("charmander_ember", -1, 0f);	}
				else if(p.currentPokemon == "Charmeleon"){ currentAnimation.Play("charmeleon_ember", -1, 0f);	}
				else if(p.currentPokemon == "Charizard")	{ currentAnimation.Play("charizard_ember", -1, 0f);		}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Metal Claw":
				MyHitType = PokemonType.Metal;
				M.SFX.PlayOneShot(aS.Scratch);
				Base = 50;
				#region "Double"
				// The switch on the species name acts like the if/else chains of the other moves.
				// An exact, case-sensitive string match picks a clip, and default sends Tackle.
				switch(p.currentPokemon)
				{
				case "Charmander": 		{ currentAnimation.Play("charmander_metalclaw", -1, 0f);	}
					break;
				case "Charmeleon":		{ currentAnimation.Play("charmeleon_metalclaw", -1, 0f);	}
					break;
				default: 			
				{	p.currentPokemonGO.SendMessage("Tackle"); }
					break;
				}
				#endregion
				break;
			case "Wing Attack":
				MyHitType = PokemonType.Flying;
				Base = 60;
				// Like several other moves here, Wing Attack makes no PlayOneShot call, so no clip
				// from Audio_Story plays for it. Only the Tackle message animates it.
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Slash":
				MyHitType = PokemonType.Normal;
				Base = 70;
				M.SFX.PlayOneShot(aS.Scratch);
				#region "Double"
				if(p.currentPokemon == "Charizard")		{ currentAnimation.Play("charizard_slash", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Attack":
				MyHitType = PokemonType.Normal;
				Base = 20;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Flamethrower":
				MyHitType = PokemonType.Fire;
				Base = 90;
				M.SFX.PlayOneShot(aS.Fire);
				#region "Double"
				if(p.currentPokemon == "Charizard") 	{ currentAnimation.Play("charizard_flamethrower", -1, 0f);	}
				else if(p.currentPokemon == "Charmeleon"){ currentAnimation.Play("charmeleon_flamethrower", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Vine Whip":
				MyHitType = PokemonType.Grass;
				Base = 45;
				#region "Double"
				if(p.currentPokemon == "Bulbasaur") 		{ currentAnimation.Play("bulbasaur_vinewhip", -1, 0f);	}
				else if(p.currentPokemon == "Ivysaur") 		{ currentAnimation.Play("ivysaur_vinewhip", -1, 0f);	}
				else if(p.currentPokemon == "Venusaur") 	{ currentAnimation.Play("venusaur_vinewhip", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Razor Leaf":
				MyHitType = PokemonType.Grass;
				Base = 55;
				#region "Double"
				if(p.currentPokemon == "Ivysaur") 			{ currentAnimation.Play("ivysaur_razorleaf", -1, 0f);	}
				else if(p.currentPokemon == "Venusaur") 	{ currentAnimation.Play("venusaur_razorleaf", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Bubble":
				MyHitType = PokemonType.Water;
				Base = 40;
				M.SFX.PlayOneShot(aS.Bubble);
				#region "Double"
				if(p.currentPokemon == "Squirtle") 		{ currentAnimation.Play("squirtle_bubble", -1, 0f);		}
				else if(p.currentPokemon == "Wartortle") 	{ currentAnimation.Play("wartortle_bubble", -1, 0f);	}
				else if(p.currentPokemon == "Blastoise") 	{ currentAnimation.Play("blastoise_bubble", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Water Gun":
				MyHitType = PokemonType.Water;
				Base = 40;
				M.SFX.PlayOneShot(aS.Bubble);
				#region "Double"
				if(p.currentPokemon == "Squirtle") 		{ currentAnimation.Play("squirtle_watergun", -1, 0f);	}
				else if(p.currentPokemon == "Wartortle") 	{ currentAnimation.Play("wartortle_watergun", -1, 0f);	}
				else if(p.currentPokemon == "Blastoise") 	{ currentAnimation.Play("blastoise_watergun", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Rapid Spin":
				MyHitType = PokemonType.Normal;
				Base = 20;
				M.SFX.PlayOneShot(aS.Hit1);
				#region "Double"
				if(p.currentPokemon == "Wartortle") 	{ currentAnimation.Play("wartortle_rapidspin", -1, 0f);	}
				else if(p.currentPokemon == "Blastoise") 	{ currentAnimation.Play("blastoise_rapidspin", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Skull Bash":
				MyHitType = PokemonType.Normal;
				Base = 130;
				M.SFX.PlayOneShot(aS.Punch);
				#region "Double"
				if(p.currentPokemon == "Blastoise") 	{ currentAnimation.Play("blastoise_skullbash", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Hydro Pump":
				MyHitType = PokemonType.Water;
				Base = 110;
				#region "Double"
				if(p.currentPokemon == "Blastoise") 	{ currentAnimation.Play("blastoise_hydropump", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Poison Sting":
				MyHitType = PokemonType.Poison;
				Base = 15;
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			// Teleport sets neither MyHitType nor Base and leaves before the damage step. Any
			// move string not listed here still reaches it with the previous move's values.
			case "Teleport":
				// Ran runs as a coroutine owned by the Player_Story, so its lifetime follows that
				// component's GameObject rather than this one's.
				p.StartCoroutine(p.Ran());
				return;
			case "Solar Beam":
				MyHitType = PokemonType.Grass;
				Base = 120;
				#region "Double"
				if(p.currentPokemon == "Venusaur") 	{ currentAnimation.Play("venusaur_solarbeam", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Rock Throw":
				MyHitType = PokemonType.Rock;
				Base = 50;
				#region "Double"
				if(p.currentPokemon == "Geodude")			{ currentAnimation.Play("geodude_rockthrow", -1, 0f);	}
				else if(p.currentPokemon == "Onix") 		{ currentAnimation.Play("onix_rockthrow", -1, 0f);		}
				#endregion
				// Rock Throw sends Tackle after the optional clip for every species. A species
				// with its own clip therefore gets both the clip and the Tackle message.
				// Thunderbolt and Rollout below follow the same pattern.
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Gust":
				MyHitType = PokemonType.Flying;
				Base = 40;
				#region "Double"
				if(p.currentPokemon == "Pidgey") 			{ currentAnimation.Play("pidgey_gust", -1, 0f);			}
				else if(p.currentPokemon == "Pidgeotto") 	{ currentAnimation.Play("pidgeotto_gust", -1, 0f);		}
				else if(p.currentPokemon == "Pidgeot") 		{ currentAnimation.Play("pidgeot_gust", -1, 0f);		}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Slam":
				MyHitType = PokemonType.Normal;
				Base = 80;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Thunderbolt":
				MyHitType = PokemonType.Electric;
				Base = 90;
				#region "Double"
				if(p.currentPokemon == "Pikachu")			{ currentAnimation.Play("pikachu_thunderbolt", -1, 0f);		}
				#endregion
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
				#region "Double"
				if(p.currentPokemon == "Spearow") 			{ currentAnimation.Play("spearow_aerialace", -1, 0f);	}
				else if(p.currentPokemon == "Fearow") 		{ currentAnimation.Play("fearow_aerialace", -1, 0f);	}
				else	{	p.currentPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Rollout":
				MyHitType = PokemonType.Rock;
				Base = 30;
				#region "Double"
				// Play looks states up by name, so each string here must match the state name in
				// the player's Animator exactly as spelled.
				if(p.currentPokemon == "Jigglypuff") 			{ currentAnimation.Play("jigglypuff_rollout", -1, 0f); }
				else if(p.currentPokemon == "Geodude") 			{ currentAnimation.Play("geoudude_rollout", -1, 0f);	}
				else if(p.currentPokemon == "Graveler") 		{ currentAnimation.Play("graveler_rollout", -1, 0f);	}
				#endregion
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
			case "Confusion":
				MyHitType = PokemonType.Physic;
				Base = 50;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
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
			case "Sludge":
				MyHitType = PokemonType.Poison;
				Base = 65;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			case "Absorb":
				MyHitType = PokemonType.Grass;
				Base = 20;
				M.SFX.PlayOneShot(aS.Hit1);
				p.currentPokemonGO.SendMessage("Tackle");
				break;
			}
			
			// EnemyType2 decides which table applies. None means a single-typed enemy and
			// multipliers from 0.5x to 2x; any other value means the dual table, with 0.25x to 4x
			// and explicit zero entries.
			if(EnemyType2 == PokemonType.None)
			{
				EnemyDealDamage(MyHitType);
			}
			else
				EnemyDealDualDamage(MyHitType);
		}
	}

	/// <summary>
	/// Chooses the enemy's move effects the way ExecuteMove does for the player. It reads the
	/// species from mL.CurrentEnemyPokemon, animates through currentEnemyAnimation and fills
	/// EnemyHitType and EnemyBase, which DealDamage and DealDualDamage use against the player. Its
	/// move list holds every player move plus Water Pulse, Swift and Shock Charge.
	/// </summary>
	public void EnemyExecuteMove(string move)
	{
		// As with canAttack, a request while e_canAttack is false is dropped without any effect.
		if(e_canAttack)
		{
			switch(move){
			case "Tackle":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Bulbasaur")		{ currentEnemyAnimation.Play("bulbasaur_tackle", -1, 0f);	}
				else if(mL.CurrentEnemyPokemon == "Squirtle")	{ currentEnemyAnimation.Play("squirtle_tackle", -1, 0f);		}
				else if(mL.CurrentEnemyPokemon == "Pidgey")	{ currentEnemyAnimation.Play("pidgey_tackle", -1, 0f);		}
				else if(mL.CurrentEnemyPokemon == "Ivysaur")	{ currentEnemyAnimation.Play("ivysaur_tackle", -1, 0f);		}
				else if(mL.CurrentEnemyPokemon == "Meowth")	{ currentEnemyAnimation.Play("meowth_tackle", -1, 0f);		}
				else 
				{
					// Enemy species without a dedicated clip get the Tackle message on
					// mL.CurrentEnemyPokemonGO, the enemy's GameObject, not the player's.
					mL.CurrentEnemyPokemonGO.SendMessage("Tackle");	
				}
				#endregion
				break;
			case "Bite":
				EnemyHitType = PokemonType.Dark;
				EnemyBase = 60;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Meowth")	{ currentEnemyAnimation.Play("meowth_bite", -1, 0f); 	}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Scratch":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 40;	
				M.SFX.PlayOneShot(aS.Scratch);
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Charmander") 	{ currentEnemyAnimation.Play("charmander_scratch", -1, 0f);			}
				if(mL.CurrentEnemyPokemon == "Meowth") 		{ currentEnemyAnimation.Play("meowth_scratch", -1, 0f);				}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Low Kick":
				EnemyHitType = PokemonType.Fighting;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Punch);
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Mankey")		{ currentEnemyAnimation.Play("mankey_lowkick", -1, 0f);				}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Karate Chop":
				EnemyHitType = PokemonType.Fighting;
				EnemyBase = 50;
				M.SFX.PlayOneShot(aS.Punch);
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Mankey")		{ currentEnemyAnimation.Play("mankey_karatechop", -1, 0f);				}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Ember":
				EnemyHitType = PokemonType.Fire;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Fire);
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Charmander") 	{ currentEnemyAnimation.Play("charmander_ember", -1, 0f);			}
				if(mL.CurrentEnemyPokemon == "Charmeleon")	{ currentEnemyAnimation.Play("charmeleon_ember", -1, 0f);			}
				if(mL.CurrentEnemyPokemon == "Charizard")	{ currentEnemyAnimation.Play("charizard_ember", -1, 0f);			}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Metal Claw":
				EnemyHitType = PokemonType.Metal;
				M.SFX.PlayOneShot(aS.Scratch);
				EnemyBase = 50;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Charmander") 	{ currentEnemyAnimation.Play("charmander_metalclaw", -1, 0f);		}
				if(mL.CurrentEnemyPokemon == "Charmeleon")	{ currentEnemyAnimation.Play("charmeleon_metalclaw", -1, 0f);		}
				if(mL.CurrentEnemyPokemon == "Charizard")	{ currentEnemyAnimation.Play("charizard_metalclaw", -1, 0f);		}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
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
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Charizard")	{ currentEnemyAnimation.Play("charizard_slash", -1, 0f);				}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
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
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Charizard")	{ currentEnemyAnimation.Play("charizard_flamethrower", -1, 0f);		}
				else if(mL.CurrentEnemyPokemon == "Charmeleon")	{ currentEnemyAnimation.Play("charmeleon_flamethrower", -1, 0f);	}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Vine Whip":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 45;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Bulbasaur") 	{ currentEnemyAnimation.Play("bulbasaur_vinewhip", -1, 0f);			}
				else if(mL.CurrentEnemyPokemon == "Ivysaur")	{ currentEnemyAnimation.Play("ivysaur_vinewhip", -1, 0f);		}
				else if(mL.CurrentEnemyPokemon == "Venusaur")	{ currentEnemyAnimation.Play("venusaur_vinewhip", -1, 0f);		}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Razor Leaf":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 55;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Ivysaur")		{ currentEnemyAnimation.Play("ivysaur_razorleaf", -1, 0f);		}
				else if(mL.CurrentEnemyPokemon == "Venusaur")	{ currentEnemyAnimation.Play("venusaur_razorleaf", -1, 0f);		}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Bubble":
				EnemyHitType = PokemonType.Water;
				M.SFX.PlayOneShot(aS.Bubble);
				EnemyBase = 40;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Squirtle") 	{ currentEnemyAnimation.Play("squirtle_bubble", -1, 0f);			}
				else if(mL.CurrentEnemyPokemon == "Wartortle")	{ currentEnemyAnimation.Play("wartortle_bubble", -1, 0f);		}
				else if(mL.CurrentEnemyPokemon == "Blastoise")	{ currentEnemyAnimation.Play("blastoise_bubble", -1, 0f);		}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Water Gun":
				EnemyHitType = PokemonType.Water;
				M.SFX.PlayOneShot(aS.Bubble);
				EnemyBase = 40;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Squirtle") 	{ currentEnemyAnimation.Play("squirtle_watergun", -1, 0f);			}
				else if(mL.CurrentEnemyPokemon == "Wartortle")	{ currentEnemyAnimation.Play("wartortle_watergun", -1, 0f);		}
				else if(mL.CurrentEnemyPokemon == "Blastoise")	{ currentEnemyAnimation.Play("blastoise_watergun", -1, 0f);		}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Water Pulse":
				EnemyHitType = PokemonType.Water;
				EnemyBase = 20;
				M.SFX.PlayOneShot(aS.Bubble);
				// The fog coroutine runs on this component alongside the clip. It switches the
				// global RenderSettings.fog on for 1.5 seconds, which affects the whole scene, not
				// only the enemy.
				StartCoroutine(WPuls());
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Starmie") 	{ currentEnemyAnimation.Play("starmie_waterpulse", -1, 0f);			}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Rapid Spin":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Hit1);
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Wartortle") 	{ currentEnemyAnimation.Play("wartortle_rapidspin", -1, 0f);			}
				else if(mL.CurrentEnemyPokemon == "Blastoise")	{ currentEnemyAnimation.Play("blastoise_rapidspin", -1, 0f);		}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Skull Bash":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 130;
				M.SFX.PlayOneShot(aS.Punch);
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Blastoise") 	{ currentEnemyAnimation.Play("blastoise_skullbash", -1, 0f);			}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Hydro Pump":
				EnemyHitType = PokemonType.Water;
				EnemyBase = 110;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Blastoise")	{ currentEnemyAnimation.Play("blastoise_hydropump", -1, 0f);		}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Poison Sting":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 15;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;	
			case "Teleport":
				// The enemy's Teleport ends the battle through the player's Ran coroutine, the
				// same call the player's Teleport makes, and returns before DealDamage.
				p.StartCoroutine(p.Ran());	
				return;
			case "Solar Beam":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 120;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Venusaur")	{ currentEnemyAnimation.Play("venusaur_solarbeam", -1, 0f);		}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
				break;
			case "Rock Throw":
				EnemyHitType = PokemonType.Rock;
				EnemyBase = 50;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Geodude")		{ currentEnemyAnimation.Play("geodude_rockthrow", -1, 0f);			}
				else if(mL.CurrentEnemyPokemon == "Onix")	{ currentEnemyAnimation.Play("onix_rockthrow", -1, 0f);			}
				#endregion
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Gust":
				EnemyHitType = PokemonType.Flying;
				EnemyBase = 40;
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Pidgey") 	{ currentEnemyAnimation.Play("pidgey_gust", -1, 0f);					}
				else if(mL.CurrentEnemyPokemon == "Pidgeotto")	{ currentEnemyAnimation.Play("pidgeotto_gust", -1, 0f);			}
				else if(mL.CurrentEnemyPokemon == "Pidgeot")	{ currentEnemyAnimation.Play("pidgeot_gust", -1, 0f);			}
				else	{	mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				#endregion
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
				#region "Double"
				if(mL.CurrentEnemyPokemon == "Pikachu")		{ currentEnemyAnimation.Play("pikachu_thunderbolt", -1, 0f);		}
				#endregion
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
			case "Aerial Ace":
				EnemyHitType = PokemonType.Flying;
				EnemyBase = 60;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			case "Rollout":
				EnemyHitType = PokemonType.Rock;
				EnemyBase = 30;
				#region "Double"
				// The enemy Rollout states carry an e_ prefix, unlike the other enemy clips, which
				// use the player's state names. Each string must match a state in the enemy's
				// Animator.
				if(mL.CurrentEnemyPokemon == "Jigglypuff") 		{ currentEnemyAnimation.Play("e_jigglypuff_rollout", -1, 0f); 	}
				else if(mL.CurrentEnemyPokemon == "Geodude") 	{ currentEnemyAnimation.Play("e_geoudude_rollout", -1, 0f);		}
				else if(mL.CurrentEnemyPokemon == "Graveler") 	{ currentEnemyAnimation.Play("e_graveler_rollout", -1, 0f);		}
				#endregion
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
			case "Confusion":
				EnemyHitType = PokemonType.Physic;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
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
			// Swift and Shock Charge exist only on the enemy side. A player move with either name
			// matches no case in ExecuteMove.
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
			case "Absorb":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 20;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			}
			
			// MyType2 picks the table for the enemy's hit, the same way EnemyType2 does for the
			// player's hit in ExecuteMove.
			if(MyType2 == PokemonType.None)
			{
				DealDamage(EnemyHitType);
			}
			else
				DealDualDamage(EnemyHitType);
		}
	}
	#endregion
	#region "Detail"
	/// <summary>
	/// Applies the enemy's current move to a single-typed player. It builds a base figure from
	/// level, stats and power, scales it by a same-type bonus and one of three randomised tiers
	/// picked by MyType against T, and subtracts the rounded result through HealthDealer("Me",
	/// ...). On the call from EnemyExecuteMove, T and EnemyHitType hold the same value.
	/// </summary>
	void DealDamage(PokemonType T)
	{			
		#region "Variables"
		// For example, EnemyLevel 10 gives level 20, level2 30 and level3 0.12. Because level2 is
		// a float, the division by 250 keeps the fraction instead of truncating to 0.
		float level 	= mL.EnemyLevel * 2;
		float level2 	= level + 10;
		float level3 	= level2 / 250;
		// The enemy's Attack over the player's Defense scales the hit. With Attack 50 and Defense
		// 50 the ratio is 1.
		float attack 	= mL.CurrentEnemyPokemonClass.Attack / p.currentPokemonClass.Defense;
		// pre_dmg is the power before type and randomness: 0.12 * 1 * 40 + 2 = 6.8 for a level-10
		// enemy using a 40-power move. The +2 keeps it at 2 or more whenever the product is not
		// negative, so an EnemyBase of 0 still gives 2.
		float pre_dmg 	= level3 * attack * EnemyBase + 2;
		float dmg 		= 1;
		// The same-type check compares the hit type only with EnemyType. A move that matches
		// EnemyType2 gets no 1.5 factor.
		if(EnemyHitType == EnemyType)
		{
			// It is a same type move
			dmg = 1.5f;
		}
		// Each tier draws its own random factor from 0.85 to 1.0, both ends included for float
		// Random.Range, so the tiers do not share one roll. With dmg 1.5 the 2x tier spans 2.55 to
		// 3.0, which gives 6.8 * 2.55 = 17.34 -> 17 up to 6.8 * 3.0 = 20.4 -> 20.
		float dmg2 		= dmg * 2 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg3 		= dmg * 1 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg4 		= dmg * .5f * UnityEngine.Random.Range(0.85f, 1.0f);
		#endregion
		
		// Only the player's first type is read on this path, because ExecuteMove routes here only
		// when MyType2 is None. A hit type that none of the if/else lists in a case name does no
		// damage.
		switch(MyType)
		{
		#region "Fire"
		// A Water hit on a Fire player uses dmg2, the 2x tier. Mathf.RoundToInt turns the float
		// into whole hit points and sends exact halves to the even neighbour, so 20.5 becomes 20
		// and 21.5 becomes 22.
		case PokemonType.Fire:
			if(T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)																		// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Fighting ||	T == PokemonType.Flying || T == PokemonType.Poison || 	// 100%
				T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Electric)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)	// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Water"
		case PokemonType.Water:
			if(T == PokemonType.Grass || T == PokemonType.Electric)	// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Fighting ||	T == PokemonType.Flying || T == PokemonType.Poison || 	// 100%
				T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)	// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Grass"
		case PokemonType.Grass:
			if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison ||  T == PokemonType.Bug)			// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Fighting ||	T == PokemonType.Ghost || T == PokemonType.Dragon || 					// 100%
				T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Water)						// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Normal"
		// In each chain the first matching test wins, so a type already matched in an earlier list
		// is never checked by a later one. For a Normal player, a Dark hit reaches the empty 0%
		// branch, so HealthDealer is not called and no BodyDamage coroutine starts.
		case PokemonType.Normal:
			if(T == PokemonType.Fighting)																											// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Fighting ||	T == PokemonType.Ghost || T == PokemonType.Dragon || 					// 100%
				T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water
				|| T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison 
				|| T == PokemonType.Rock)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Dark)										// 0%
			{ }
		break;
		#endregion
		#region "Flying"
		case PokemonType.Flying:
			if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)												// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || 			// 100%
				T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water ||  T == PokemonType.Bug
				|| T == PokemonType.Fire || T == PokemonType.Flying)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)										// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Bug"
		case PokemonType.Bug:
			if(T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)												// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || 			// 100%
				T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Electric)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)										// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Rock"
		case PokemonType.Rock:
			if(T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal 
				|| T == PokemonType.Grass)																											// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || 		// 100%
				T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice || T == PokemonType.Electric)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || 
				T == PokemonType.Fire || T == PokemonType.Rock)																							// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Poison"
		case PokemonType.Poison:
			if(T == PokemonType.Ground || T == PokemonType.Physic)																						// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dragon ||T == PokemonType.Dark || T == PokemonType.Normal || 		// 100%
				T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric|| 
				T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)								// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Fighting"
		case PokemonType.Fighting:
			if(T == PokemonType.Flying || T == PokemonType.Physic)																						// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dragon ||T == PokemonType.Dark || T == PokemonType.Normal || 		// 100%
				T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric ||
				T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal || T == PokemonType.Ground)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)																// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Metal"
		case PokemonType.Metal:
			if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground)															// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Electric || 			// 100%
				T == PokemonType.Poison)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic ||  T == PokemonType.Flying || // 50%
				T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion 
		#region "Electric"
		case PokemonType.Electric:
			if(T == PokemonType.Ground)																													// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Fighting || 			// 100%
				T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal ||
				T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Flying || T == PokemonType.Electric)																				// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Ghost"
		case PokemonType.Ghost:
			if(T == PokemonType.Ghost || T == PokemonType.Dark)																							// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock || T == PokemonType.Ground || 			// 100%
				T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass || T == PokemonType.Ice || 
				T == PokemonType.Physic || T == PokemonType.Fire)
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Bug || T == PokemonType.Poison)																					// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Ground"
		// This case tests the 200% and 50% lists first and then treats every other type except
		// Electric as 100%. Electric alone deals nothing to a Ground player, and None falls into
		// the 100% branch.
		case PokemonType.Ground:
			if(T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ice)						// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Poison || T == PokemonType.Rock)											// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else if(T != PokemonType.Electric)																	// 100%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		#region "Physic"
		// The final else has no condition, so any hit type not named above, None included, takes
		// the 1x tier. The Ice and Dragon cases below end the same way.
		case PokemonType.Physic:
			if(T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)						// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Fighting || T == PokemonType.Physic)										// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else																								// 100%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		#region "Dark"
		// Physic is excluded from the last branch, so a Physic hit does nothing to a Dark player,
		// while None still counts as 100%.
		case PokemonType.Dark:
			if(T == PokemonType.Fighting || T == PokemonType.Bug)												// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dark)											// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else if(T != PokemonType.Physic)																	// 100%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		#region "Ice"
		case PokemonType.Ice:
			if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Rock || T == PokemonType.Metal)	// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ice)																		// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else																								// 100%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		#region "Dragon"
		case PokemonType.Dragon:
			if(T == PokemonType.Ice || T == PokemonType.Dragon)												// 200%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Electric)	// 50%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else																								// 100%
			{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		}
	}
	
	/// <summary>
	/// Handles the enemy hitting a player with two types. The outer switch picks MyType and the
	/// inner switch MyType2, and each pair carries its own lists over five tiers (4x, 2x, 1x, 0.5x,
	/// 0.25x), some with explicit 0% branches. Only the pairs written out here have any effect; any
	/// other MyType/MyType2 pair matches no inner case and the player takes no damage.
	/// </summary>
	void DealDualDamage(PokemonType T)
	{			
		#region "Variables"
		// The base figure is computed as in DealDamage. A level-10 enemy with a 40-power move and
		// equal Attack and Defense again gives pre_dmg 6.8.
		float level 	= mL.EnemyLevel * 2;
		float level2 	= level + 10;
		float level3 	= level2 / 250;
		float attack 	= mL.CurrentEnemyPokemonClass.Attack / p.currentPokemonClass.Defense;
		float pre_dmg 	= level3 * attack * EnemyBase + 2;
		float dmg 		= 1;
		// As in DealDamage, the bonus depends only on EnemyType, never on EnemyType2.
		if(EnemyHitType == EnemyType)
		{
			// It is a same type move
			dmg = 1.5f;
		}
		// dmg2 to dmg6 hold the 4x, 2x, 1x, 0.5x and 0.25x tiers, so dmg3 here means 2x while in
		// DealDamage it means 1x. Without the bonus, a 4x hit on 6.8 lands between 6.8 * 3.4 =
		// 23.12 -> 23 and 6.8 * 4 = 27.2 -> 27. A 0.25x hit lands between 1.445 -> 1 and 1.7 -> 2.
		float dmg2 		= dmg * 4 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg3 		= dmg * 2 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg4 		= dmg * 1 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg5 		= dmg * .5f * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg6 		= dmg * .25f * UnityEngine.Random.Range(0.85f, 1.0f);
		#endregion
		
		// Type order matters to these switches: a Water/Rock player is matched under Water, and a
		// Rock/Water player needs its own entry under Rock. For that reason several pairs appear
		// twice with the same lists, such as Water/Rock and Rock/Water, and a change to one needs
		// the same change in its twin to keep them equal.
		switch(MyType)
		{
		#region "Fire/x"
		case PokemonType.Fire:
			switch(MyType2)
			{
			// Ghost is the explicit 0% entry. Anything not named in the three lists, Normal and
			// Electric for example, falls to the last else at 1x.
			case PokemonType.Normal:
				if(T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting)						// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || 											// 50%
					T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ghost)			// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			// Rock alone is 4x here, and Grass and Bug drop to 0.25x. There is no 0% branch, so
			// Ground takes the plain 1x tier.
			case PokemonType.Flying:	
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric)						// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Metal)								// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Bug)								// 25% 
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			// Physic is the 0% entry, so a Physic hit does nothing. The final else gives 1x to
			// every unlisted type, None included.
			case PokemonType.Dark:
				if(T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock)						// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || 										// 50%
					T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Physic)			// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Water/x"
		// Water has the most partner types of any first type: Rock, Flying, Poison, Ice, Physic,
		// Fighting and Dragon. A Water player whose MyType2 is any other type takes no damage,
		// because the inner switch has no default.
		case PokemonType.Water:
			switch(MyType2)
			{
			// Grass reaches 4x and Fire drops to 0.25x. The Rock/Water entry further down repeats
			// these same lists.
			case PokemonType.Rock:
				if(T == PokemonType.Grass)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)		// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Fire)					// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			// Electric alone reaches 4x, and Ground is the 0% entry, so a Ground move leaves a
			// Water/Flying player untouched.
			case PokemonType.Flying:
				if(T == PokemonType.Electric)					// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Rock)					// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting)		// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			// This pair has no 4x, 0.25x or 0% entries, so unlisted types default to 1x.
			// Poison/Water further down repeats it.
			case PokemonType.Poison:
				if(T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 50%
					T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			// Ice is the 0.25x entry and Water 0.5x. Ice/Water further down carries the same
			// lists.
			case PokemonType.Ice:
				if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water)					// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ice)					// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Physic:
				if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 50%
					T == PokemonType.Physic || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Fighting:
				if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || 		// 50%
					T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			// Fire and Water both land in the 0.25x tier, and Dragon is the only 2x entry.
			// Dragon/Water has no entry, so that order deals nothing.
			case PokemonType.Dragon:
				if(T == PokemonType.Dragon)						// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Metal)					// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water)		// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Grass/x"
		// Grass pairs only with Poison and Physic. Poison/Grass and Physic/Grass further down
		// repeat these lists under the other order.
		case PokemonType.Grass:
			switch(MyType2)
			{
			case PokemonType.Poison:
				if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)				// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)			// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass)							// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			// Bug alone reaches 4x, while six types fall to 0.5x. The Physic/Grass entry near the
			// end repeats these lists.
			case PokemonType.Physic:
				if(T == PokemonType.Bug)									// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }			
				else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison ||
					T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || 
					T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic) 		// 50%				
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Normal/x"
		// Normal has a dual entry only with Flying, and Flying/Normal further down repeats it.
		// Ground is 0% here, while Dark, the 0% entry for single-typed Normal, takes 1x.
		case PokemonType.Normal:
			switch(MyType2)
			{
			case PokemonType.Flying:
				if(T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Flying/x"
		// Flying pairs with six types, and every one of these six entries makes Ground its 0%
		// branch.
		case PokemonType.Flying:
			switch(MyType2)
			{
			case PokemonType.Bug:
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Bug)					// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting)	// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Poison:
				if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Poison)				// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)	// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Electric:
				if(T == PokemonType.Ice || T == PokemonType.Rock)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || 	// 50%
					T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Dragon:
				if(T == PokemonType.Ice)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Rock || T == PokemonType.Dragon)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass)					// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Ice:
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Bug)		// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Normal:
				if(T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Bug/x"
		// Bug/Flying repeats Flying/Bug and Bug/Poison repeats Poison/Bug. Bug/Grass has two 4x
		// types, Fire and Flying, and puts Ground and Grass at 0.25x.
		case PokemonType.Bug:
			switch(MyType2)
			{
			case PokemonType.Flying:
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Bug)					// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting)	// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Grass:
				if(T == PokemonType.Fire || T == PokemonType.Flying)		// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground || T == PokemonType.Grass)		// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Poison:
				if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Poison || T == PokemonType.Bug)		// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting)	// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Rock/x"
		// Rock/Water and Rock/Ground repeat Water/Rock and Ground/Rock. Rock/Flying has no twin
		// under Flying, so a Flying/Rock player takes no damage.
		case PokemonType.Rock:
			switch(MyType2)
			{
			case PokemonType.Water:
				if(T == PokemonType.Grass)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)		// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Fire)					// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			// Grass and Water are 4x, Poison is 0.25x and Electric is 0%. Ground/Rock further down
			// repeats these lists.
			case PokemonType.Ground:
				if(T == PokemonType.Grass || T == PokemonType.Water)		// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison)				// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Electric)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Flying:
				if(T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal || 	// 200%
					T == PokemonType.Rock)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Poison || 	// 50%
					T == PokemonType.Bug)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Poison/x"
		// Every Poison pair here has a twin under the partner's type with the same lists: Grass,
		// Bug, Water, Flying, Ghost and Ground.
		case PokemonType.Poison:
			switch(MyType2)
			{
			case PokemonType.Grass:
				if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)				// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)			// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass)							// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Bug:
				if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Poison || T == PokemonType.Bug)		// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting)	// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Water:
				if(T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 50%
					T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Flying:
				if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Poison)				// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)	// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			// Normal and Fighting are both 0% here. Apart from its twin Ghost/Poison, this is the
			// only pair with two zero entries.
			case PokemonType.Ghost:
				if(T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass)					// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison || T == PokemonType.Bug)		// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fighting)	// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Ground:
				if(T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison)				// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Electric)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Fighting/x"
		// Fighting's only partner is Water, and it repeats the Water/Fighting lists.
		case PokemonType.Fighting:
			switch(MyType2)
			{
			case PokemonType.Water:
				if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || 		// 50%
					T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Metal/x"
		// Ground reaches 4x, Flying and Metal drop to 0.25x, and Poison is the 0% entry.
		// Electric/Metal further down repeats this.
		case PokemonType.Metal:
			switch(MyType2)
			{
			case PokemonType.Electric:
				if(T == PokemonType.Ground)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Fighting)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || 	// 50%
					T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Flying || T == PokemonType.Metal)		// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Poison)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Electric/x"
		// Electric/Flying repeats Flying/Electric, and Electric/Metal repeats Metal/Electric.
		case PokemonType.Electric:
			switch(MyType2)
			{
			case PokemonType.Flying:
				if(T == PokemonType.Ice || T == PokemonType.Rock)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || 	// 50%
					T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Metal:
				if(T == PokemonType.Ground)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Fighting)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || 	// 50%
					T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Flying || T == PokemonType.Metal)		// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Poison)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Ghost/x"
		// Ghost pairs only with Poison, repeating Poison/Ghost with its two 0% types.
		case PokemonType.Ghost:
			switch(MyType2)
			{
			case PokemonType.Poison:
				if(T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass)					// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison || T == PokemonType.Bug)		// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fighting)	// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Dragon/x"
		// Dragon pairs only with Flying, repeating Flying/Dragon: Ice is 4x, Grass 0.25x, Ground
		// 0%.
		case PokemonType.Dragon:
			switch(MyType2)
			{
			case PokemonType.Flying:
				if(T == PokemonType.Ice)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Rock || T == PokemonType.Dragon)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass)					// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Ice/x"
		// Ice/Water and Ice/Flying repeat Water/Ice and Flying/Ice. Ice/Physic uses its own lists,
		// different from Physic/Ice.
		case PokemonType.Ice:
			switch(MyType2)
			{
			case PokemonType.Water:
				if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water)					// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ice)					// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Flying:
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Bug)		// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Physic:
				if(T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || 	// 200%
					T == PokemonType.Dark || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Ice || T == PokemonType.Physic)		// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Ground/x"
		// Ground/Rock repeats Rock/Ground, and Ground/Poison repeats Poison/Ground. Both make
		// Electric the 0% entry.
		case PokemonType.Ground:
			switch(MyType2)
			{
			case PokemonType.Rock:
				if(T == PokemonType.Grass || T == PokemonType.Water)		// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison)				// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Electric)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Poison:
				if(T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison)				// 25%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Electric)				// 0%
				{ }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Physic/x"
		// Physic/Water and Physic/Grass repeat Water/Physic and Grass/Physic. Physic/Ice has its
		// own lists.
		case PokemonType.Physic:
			switch(MyType2)
			{
			case PokemonType.Water:
				if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)	// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 50%
					T == PokemonType.Physic || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Grass:
				if(T == PokemonType.Bug)									// 400%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }			
				else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison ||
					T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)		// 200%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || 
					T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic) 		// 50%				
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Ice:
				if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 200%
					T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)	// 50%
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Me", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		}
	}
	
	/// <summary>
	/// Mirror of DealDamage for the player hitting the enemy. The player's level and Attack are
	/// used against the enemy's Defense, with Base from ExecuteMove. The switch reads EnemyType,
	/// which ChangeEnemyType sets.
	/// </summary>
	void EnemyDealDamage(PokemonType T)
	{			
		#region "Variables"
		// For example, a level-5 player gives level 10, level2 20 and level3 0.08. With a 40-power
		// move and equal Attack and Defense, pre_dmg is 0.08 * 1 * 40 + 2 = 5.2.
		float level 	= p.currentPokemonClass.Level * 2;
		float level2 	= level + 10;
		float level3 	= level2 / 250;
		float attack 	= p.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
		float pre_dmg 	= level3 * attack * Base + 2;
		float dmg 		= 1;
		// The bonus compares the player's hit type only with MyType. With it, the 1x tier spans
		// 5.2 * 1.275 = 6.63 -> 7 up to 5.2 * 1.5 = 7.8 -> 8.
		if(MyHitType == MyType)
		{
			// It is a same type move
			dmg = 1.5f;
		}
		float dmg2 		= dmg * 2 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg3 		= dmg * 1 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg4 		= dmg * .5f * UnityEngine.Random.Range(0.85f, 1.0f);
		#endregion
		
		// The per-type lists match DealDamage's, with "Enemy" as the target. When no branch calls
		// HealthDealer, whether a 0% entry or an unlisted type, CheckHealth(2) does not run for
		// that hit, so e_canAttack is not set again by it.
		switch(EnemyType)
		{
		#region "Fire"
		case PokemonType.Fire:
			// A Water move on a Fire enemy hits at 2x. With pre_dmg 5.2 and no bonus that is 5.2 *
			// 1.7 = 8.84 -> 9 up to 5.2 * 2 = 10.4 -> 10.
			if(T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)																		// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Fighting ||	T == PokemonType.Flying || T == PokemonType.Poison || 	// 100%
				T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Electric)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)	// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Water"
		case PokemonType.Water:
			if(T == PokemonType.Grass || T == PokemonType.Electric)	// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Fighting ||	T == PokemonType.Flying || T == PokemonType.Poison || 	// 100%
				T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)	// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Grass"
		case PokemonType.Grass:
			if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison ||  T == PokemonType.Bug)			// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Fighting ||	T == PokemonType.Ghost || T == PokemonType.Dragon || 					// 100%
				T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Water)						// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Normal"
		// A Dark move against a Normal enemy reaches the empty 0% branch and leaves its health and
		// CheckHealth untouched.
		case PokemonType.Normal:
			if(T == PokemonType.Fighting)																											// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Fighting ||	T == PokemonType.Ghost || T == PokemonType.Dragon || 					// 100%
				T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water
				|| T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison 
				|| T == PokemonType.Rock)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Dark)										// 0%
			{ }
		break;
		#endregion
		#region "Flying"
		case PokemonType.Flying:
			if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)												// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || 			// 100%
				T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water ||  T == PokemonType.Bug
				|| T == PokemonType.Fire || T == PokemonType.Flying)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)										// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Bug"
		case PokemonType.Bug:
			if(T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)												// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || 			// 100%
				T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Electric)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)										// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Rock"
		case PokemonType.Rock:
			if(T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal 
				|| T == PokemonType.Grass)																											// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || 		// 100%
				T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice || T == PokemonType.Electric)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || 
				T == PokemonType.Fire || T == PokemonType.Rock)																							// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Poison"
		case PokemonType.Poison:
			if(T == PokemonType.Ground || T == PokemonType.Physic)																						// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dragon ||T == PokemonType.Dark || T == PokemonType.Normal || 		// 100%
				T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric|| 
				T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)								// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Fighting"
		case PokemonType.Fighting:
			if(T == PokemonType.Flying || T == PokemonType.Physic)																						// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dragon ||T == PokemonType.Dark || T == PokemonType.Normal || 		// 100%
				T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric ||
				T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal || T == PokemonType.Ground)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)																// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Metal"
		case PokemonType.Metal:
			if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground)															// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Electric || 			// 100%
				T == PokemonType.Poison)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic ||  T == PokemonType.Flying || // 50%
				T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion 
		#region "Electric"
		case PokemonType.Electric:
			if(T == PokemonType.Ground)																													// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Fighting || 			// 100%
				T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal ||
				T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Flying || T == PokemonType.Electric)																				// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Ghost"
		case PokemonType.Ghost:
			if(T == PokemonType.Ghost || T == PokemonType.Dark)																							// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock || T == PokemonType.Ground || 			// 100%
				T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass || T == PokemonType.Ice || 
				T == PokemonType.Physic || T == PokemonType.Fire)
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
			else if(T == PokemonType.Bug || T == PokemonType.Poison)																					// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
		break;
		#endregion
		#region "Ground"
		// Electric is excluded from the last branch, so an Electric move does nothing to a Ground
		// enemy, while None counts as 100%.
		case PokemonType.Ground:
			if(T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ice)						// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Poison || T == PokemonType.Rock)											// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else if(T != PokemonType.Electric)																	// 100%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		#region "Physic"
		case PokemonType.Physic:
			if(T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)						// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Fighting || T == PokemonType.Physic)										// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else																								// 100%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		#region "Dark"
		case PokemonType.Dark:
			if(T == PokemonType.Fighting || T == PokemonType.Bug)												// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ghost || T == PokemonType.Dark)											// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else if(T != PokemonType.Physic)																	// 100%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		#region "Ice"
		case PokemonType.Ice:
			if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Rock || T == PokemonType.Metal)	// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Ice)																		// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else																								// 100%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		#region "Dragon"
		case PokemonType.Dragon:
			if(T == PokemonType.Ice || T == PokemonType.Dragon)												// 200%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
			else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Electric)	// 50%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			else																								// 100%
			{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
		break;
		#endregion
		}
	}
	
	/// <summary>
	/// The player hitting a dual-typed enemy. EnemyType selects the outer switch and EnemyType2 the
	/// inner one, and the pair lists are written out again with the same entries as DealDualDamage.
	/// An EnemyType/EnemyType2 pair not listed leaves the enemy untouched, and CheckHealth(2) does
	/// not run for that hit.
	/// </summary>
	void EnemyDealDualDamage(PokemonType T)
	{			
		#region "Variables"
		float level 	= p.currentPokemonClass.Level * 2;
		float level2 	= level + 10;
		float level3 	= level2 / 250;
		float attack 	= p.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
		float pre_dmg 	= level3 * attack * Base + 2;
		float dmg 		= 1;
		// Same-type bonus from MyType only; a match with MyType2 gives nothing extra.
		if(MyHitType == MyType)
		{
			// It is a same type move
			dmg = 1.5f;
		}
		// Same tier layout as DealDualDamage. Here dmg2 is 4x and dmg6 is 0.25x, and each takes
		// its own 0.85 to 1.0 roll.
		float dmg2 		= dmg * 4 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg3 		= dmg * 2 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg4 		= dmg * 1 * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg5 		= dmg * .5f * UnityEngine.Random.Range(0.85f, 1.0f);
		float dmg6 		= dmg * .25f * UnityEngine.Random.Range(0.85f, 1.0f);
		#endregion
		
		// As on the player side, type order matters. A Water/Rock enemy and a Rock/Water enemy
		// reach different cases that hold the same lists.
		switch(EnemyType)
		{
		#region "Fire/x"
		case PokemonType.Fire:
			switch(EnemyType2)
			{
			// Ghost moves do nothing to a Fire/Normal enemy. Fighting reaches 2x, and unlisted
			// types such as Electric fall to 1x.
			case PokemonType.Normal:
				if(T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting)						// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || 											// 50%
					T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ghost)			// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Flying:	
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric)						// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Metal)								// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Bug)								// 25% 
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Dark:
				if(T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock)						// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || 										// 50%
					T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Physic)			// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Water/x"
		case PokemonType.Water:
			switch(EnemyType2)
			{
			case PokemonType.Rock:
				if(T == PokemonType.Grass)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)		// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Fire)					// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Flying:
				if(T == PokemonType.Electric)					// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Rock)					// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting)		// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Poison:
				if(T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 50%
					T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Ice:
				if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water)					// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ice)					// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Physic:
				if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 50%
					T == PokemonType.Physic || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Fighting:
				if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || 		// 50%
					T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Dragon:
				if(T == PokemonType.Dragon)						// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Metal)					// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water)		// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Grass/x"
		case PokemonType.Grass:
			switch(EnemyType2)
			{
			case PokemonType.Poison:
				if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)				// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)			// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass)							// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Physic:
				if(T == PokemonType.Bug)									// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }			
				else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison ||
					T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || 
					T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic) 		// 50%				
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Normal/x"
		case PokemonType.Normal:
			switch(EnemyType2)
			{
			case PokemonType.Flying:
				if(T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Flying/x"
		case PokemonType.Flying:
			switch(EnemyType2)
			{
			case PokemonType.Bug:
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Bug)					// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting)	// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Poison:
				if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Poison)				// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)	// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Electric:
				if(T == PokemonType.Ice || T == PokemonType.Rock)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || 	// 50%
					T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Dragon:
				if(T == PokemonType.Ice)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Rock || T == PokemonType.Dragon)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass)					// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Ice:
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Bug)		// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Normal:
				if(T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Bug/x"
		case PokemonType.Bug:
			switch(EnemyType2)
			{
			case PokemonType.Flying:
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Bug)					// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting)	// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Grass:
				if(T == PokemonType.Fire || T == PokemonType.Flying)		// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground || T == PokemonType.Grass)		// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Poison:
				if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Poison || T == PokemonType.Bug)		// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting)	// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Rock/x"
		case PokemonType.Rock:
			switch(EnemyType2)
			{
			case PokemonType.Water:
				if(T == PokemonType.Grass)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)		// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Fire)					// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Ground:
				if(T == PokemonType.Grass || T == PokemonType.Water)		// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison)				// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Electric)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Flying:
				if(T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal || 	// 200%
					T == PokemonType.Rock)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Poison || 	// 50%
					T == PokemonType.Bug)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Poison/x"
		case PokemonType.Poison:
			switch(EnemyType2)
			{
			case PokemonType.Grass:
				if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)				// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)			// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass)							// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Bug:
				if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Poison || T == PokemonType.Bug)		// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting)	// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Water:
				if(T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 50%
					T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Flying:
				if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Poison)				// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)	// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Ghost:
				if(T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass)					// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison || T == PokemonType.Bug)		// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fighting)	// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Ground:
				if(T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison)				// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Electric)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Fighting/x"
		case PokemonType.Fighting:
			switch(EnemyType2)
			{
			case PokemonType.Water:
				if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || 		// 50%
					T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Metal/x"
		case PokemonType.Metal:
			switch(EnemyType2)
			{
			case PokemonType.Electric:
				if(T == PokemonType.Ground)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Fighting)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || 	// 50%
					T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Flying || T == PokemonType.Metal)		// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Poison)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Electric/x"
		case PokemonType.Electric:
			switch(EnemyType2)
			{
			case PokemonType.Flying:
				if(T == PokemonType.Ice || T == PokemonType.Rock)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || 	// 50%
					T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Metal:
				if(T == PokemonType.Ground)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Fighting)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || 	// 50%
					T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Flying || T == PokemonType.Metal)		// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Poison)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Ghost/x"
		case PokemonType.Ghost:
			switch(EnemyType2)
			{
			case PokemonType.Poison:
				if(T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass)					// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison || T == PokemonType.Bug)		// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fighting)	// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Dragon/x"
		case PokemonType.Dragon:
			switch(EnemyType2)
			{
			case PokemonType.Flying:
				if(T == PokemonType.Ice)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Rock || T == PokemonType.Dragon)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Grass)					// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Ice/x"
		case PokemonType.Ice:
			switch(EnemyType2)
			{
			case PokemonType.Water:
				if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water)					// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ice)					// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Flying:
				if(T == PokemonType.Rock)						// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Grass || T == PokemonType.Bug)		// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Ground)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Physic:
				if(T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || 	// 200%
					T == PokemonType.Dark || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Ice || T == PokemonType.Physic)		// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Ground/x"
		case PokemonType.Ground:
			switch(EnemyType2)
			{
			case PokemonType.Rock:
				if(T == PokemonType.Grass || T == PokemonType.Water)		// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }
				else if(T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison)				// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Electric)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Poison:
				if(T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else if(T == PokemonType.Poison)				// 25%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg6)); }
				else if(T == PokemonType.Electric)				// 0%
				{ }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		#region "Physic/x"
		case PokemonType.Physic:
			switch(EnemyType2)
			{
			case PokemonType.Water:
				if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)	// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 50%
					T == PokemonType.Physic || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Grass:
				if(T == PokemonType.Bug)									// 400%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg2)); }			
				else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison ||
					T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)		// 200%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || 
					T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic) 		// 50%				
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			case PokemonType.Ice:
				if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || 	// 200%
					T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg3)); }
				else if(T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)	// 50%
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg5)); }
				else
				{ HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(pre_dmg * dmg4)); }
			break;
			}
		break;
		#endregion
		}
	}
	
	/// <summary>
	/// Applies an amount to one side's health. n picks the side ("Me" or "Enemy") and i the
	/// operation ("Subtract", or "Add" for the enemy); any other n does nothing. At every call site
	/// in this class the amount is Mathf.RoundToInt's int, widened to float, so it is a whole
	/// number and can be 0 for tiny 0.25x hits.
	/// </summary>
	void HealthDealer(string n, string i, float dmg)
	{
		if(n == "Me")
		{
			// The player path keeps two values in step: the stat on mL.Stat_ that CheckHealth(1)
			// reads, and the CurrentHealth component cH. It does not call CheckHealth itself.
			if(i == "Subtract")
			{
				mL.Stat_.CurrentVal -= dmg;
				cH.Subtract(dmg);
			}
			// BodyDamage starts whatever i is, including a hit that rounded to 0, because it sits
			// outside the Subtract test.
			cH.StartCoroutine(cH.BodyDamage());
		}
		if(n == "Enemy")
		{	
			// Add raises only the stat value, not enemyCH.currentHealth, so after an Add the two
			// enemy health values no longer match.
			if(i == "Add")
			{
				mL.Stat_.CurrentVal_E += dmg;
			}
			if(i == "Subtract")
			{
				// Both enemy values drop together, and CheckHealth(2) runs at once, so a faint is
				// decided, and Die(2) may already have run, before BodyDamage starts on the enemy.
				mL.Stat_.CurrentVal_E -= dmg;
				enemyCH.currentHealth -= dmg;
				CheckHealth(2);
			}
			enemyCH.StartCoroutine(enemyCH.BodyDamage());
		}
	}
	#endregion
	#region "Dead"
	/// <summary>
	/// Decides what follows a hit. Side 1 is the player and side 2 the enemy; any other value does
	/// nothing. At or below zero the side dies; otherwise its attack flag is set back to true, and
	/// for the player the battle panel is shown again.
	/// </summary>
	public void CheckHealth(int i)
	{
		if(i == 1)
		{
			// The <= test catches overshoot: a 20-point hit on 12 remaining leaves -8, which still
			// counts as fainted.
			if(mL.Stat_.CurrentVal <= 0)
			{
				Die(1);
			}
			else
			{
				// In this class canAttack is set back to true only here, so the player's next move
				// depends on this branch running.
				canAttack = true;
				bp.gameObject.SetActive(true);
			}
		}
		if(i == 2)
		{
			if(mL.Stat_.CurrentVal_E <= 0)
			{
				Die(2);
			}
			else
			{
				// e_canAttack is set back to true only here; the enemy side has no panel to show.
				e_canAttack = true;
			}
		}
	}
	
	/// <summary>
	/// Marks one side as fainted. For the player it stops attacks, sets died, sends W with 1f to
	/// cH's GameObject and runs Check to choose between a loss and a party panel. For the enemy it
	/// does the same through enemyCH, clears EnemyMove1 and starts either the trainer follow-up or
	/// the wild-battle win.
	/// </summary>
	public void Die(int num)
	{
		if(num == 1)
		{
			// canAttack is cleared before Check, so any move request that arrives while the loss
			// or the party panel is being set up is ignored.
			canAttack = false;
			died = true;
			mL.MyBar.Static = false;
			cH.SendMessage("W", 1f);
			Check();
		}
		if(num == 2)
		{
			e_canAttack = false;
			enemy_died = true;
			mL.EnemyBar.Static = false;
			enemyCH.SendMessage("W", 1f);
			mL.EnemyMove1 = string.Empty;
			// Trainer battles go through EnemyCheck, which may send out another creature. Wild
			// battles wait 2 seconds and then take WaitPanel's "Won" branch.
			if(p.trainerBattle)
			{
				StartCoroutine(EnemyCheck());
			}
			else{
				StartCoroutine(WaitPanel(2f, "Won"));
			}
		}
	}
	#endregion
	#region "Check"
	/// <summary>
	/// Reads the six saved slot healths first, each under the slot's name followed by "Health", and
	/// caches them in one to six for Actual. It then counts the party from Slot2 upward and stops
	/// at the first empty name, so filled slots after a gap are not counted: with Slot3 empty and
	/// Slot4 set, the count is Two.
	/// </summary>
	public void Check()
	{
		one = ZPlayerPrefs.GetFloat(p.Slot1+"Health");
		two = ZPlayerPrefs.GetFloat(p.Slot2+"Health");
		three = ZPlayerPrefs.GetFloat(p.Slot3+"Health");
		four = ZPlayerPrefs.GetFloat(p.Slot4+"Health");
		five = ZPlayerPrefs.GetFloat(p.Slot5+"Health");
		six = ZPlayerPrefs.GetFloat(p.Slot6+"Health");
		if(!string.IsNullOrEmpty(p.Slot2))
		{
			if(!string.IsNullOrEmpty(p.Slot3))
			{
				if(!string.IsNullOrEmpty(p.Slot4))
				{
					if(!string.IsNullOrEmpty(p.Slot5))
					{
						if(!string.IsNullOrEmpty(p.Slot6))
						{
							Actual("Six");
						}
						else
						{
							Actual("Five");
						}
					}
					else
					{
						Actual("Four");
					}
				}
				else
				{
					Actual("Three");
				}
			}
			else
			{
				Actual("Two");
			}
		}
		else
		{
			// An empty Slot2 means a party of one, which Actual treats as an immediate loss.
			Actual("One");
		}
	}
	
	/// <summary>
	/// Trainer-battle follow-up after an enemy faints. After one second it shows the faint text,
	/// awards XP and clears a level-up flag. After another second it resets enemy_died and either
	/// sends out the trainer's next creature or, when the next slot is empty or the sixth slot was
	/// the one beaten, starts the "TWon" ending.
	/// </summary>
	IEnumerator EnemyCheck()
	{
		yield return new WaitForSeconds(1f);
		mL.bttleTxt.gameObject.SetActive(true);
		mL.bttleTxt.text = "Enemy Fainted";
		// XP is summed by mL for the current battle kind, added to the creature's stats and to the
		// XP bar value, and shown as "+" followed by the amount.
		float sXP = mL.SummedExperience(p.wildPokemonBattle);
		p.currentPokemonClass.AddXP(sXP);
		mL.Stat_.CurrentValXP += sXP;
		mL.MyBar.XPText.gameObject.SetActive(true);
		mL.MyBar.XPText.text = "+"+sXP.ToString();
		// On this path a level-up only has its flag cleared; no extra wait follows, unlike
		// WaitPanel's wild-battle "Won" branch.
		if(p.currentPokemonClass.LeveledUp())
		{
			p.currentPokemonClass.leveledUp = false;
		}
		// The second pause keeps "Enemy Fainted" and the +XP text on screen before the next
		// creature or the win.
		yield return new WaitForSeconds(1f);
		enemy_died = false;
		// The current enemy is matched to a trainer slot by name, starting at EnemySlot1, so if
		// two slots hold the same name, the earlier slot is treated as the one that fainted. If no
		// slot matches, nothing more happens.
		if(mL.CurrentEnemyPokemon == p.T.EnemySlot1)
		{
			if(string.IsNullOrEmpty(p.T.EnemySlot2))
			{
				StartCoroutine(WaitPanel(1f, "TWon"));
			}
			else
			{
				// CurrentEnemyPokemon is updated before p.CheckEnemyPokemon runs, and the beaten
				// slot's Dead flag is set only after that call.
				mL.CurrentEnemyPokemon = p.T.EnemySlot2;
				p.CheckEnemyPokemon(p.PH, p.T);
				p.T.Slot1Dead = true;
			}
		}
		else if(mL.CurrentEnemyPokemon == p.T.EnemySlot2)
		{	
			if(string.IsNullOrEmpty(p.T.EnemySlot3))
			{
				StartCoroutine(WaitPanel(1f, "TWon"));
			}
			else
			{
				mL.CurrentEnemyPokemon = p.T.EnemySlot3;
				p.CheckEnemyPokemon(p.PH, p.T);
				p.T.Slot2Dead = true;
			}
		}	
		else if(mL.CurrentEnemyPokemon == p.T.EnemySlot3)
		{	
			if(string.IsNullOrEmpty(p.T.EnemySlot4))
			{
				StartCoroutine(WaitPanel(1f, "TWon"));
			}
			else
			{
				mL.CurrentEnemyPokemon = p.T.EnemySlot4;
				p.CheckEnemyPokemon(p.PH, p.T);
				p.T.Slot3Dead = true;
			}
		}	
		else if(mL.CurrentEnemyPokemon == p.T.EnemySlot4)
		{	
			if(string.IsNullOrEmpty(p.T.EnemySlot5))
			{
				StartCoroutine(WaitPanel(1f, "TWon"));
			}
			else
			{
				mL.CurrentEnemyPokemon = p.T.EnemySlot5;
				p.CheckEnemyPokemon(p.PH, p.T);
				p.T.Slot4Dead = true;
			}
		}
		else if(mL.CurrentEnemyPokemon == p.T.EnemySlot5)
		{	
			if(string.IsNullOrEmpty(p.T.EnemySlot6))
			{
				StartCoroutine(WaitPanel(1f, "TWon"));
			}
			else
			{
				mL.CurrentEnemyPokemon = p.T.EnemySlot6;
				p.CheckEnemyPokemon(p.PH, p.T);
				p.T.Slot5Dead = true;
			}
		}
		else if(mL.CurrentEnemyPokemon == p.T.EnemySlot6)
		{	
			// The sixth slot has no successor, so beating it always starts the trainer win.
			StartCoroutine(WaitPanel(1f, "TWon"));
			p.T.Slot6Dead = true;
		}
	}
	
	/// <summary>
	/// Turns the party count from Check into an outcome. With one member the loss starts at once.
	/// With more, the loss starts only if every counted slot's cached health equals -100 exactly;
	/// otherwise the battle panel is activated with its pokemonPanel shown and that panel's Button
	/// made non-interactable.
	/// </summary>
	void Actual(string i)
	{
		switch(i){
		case "One":
			StartCoroutine(WaitPanel(0f, "Lost"));
			break;
		case "Two":
			// The comparison is exact float equality, so a cached -99.9 does not count, and slots
			// beyond the counted ones are never looked at.
			if(one == -100f && two == -100f)
			{
				StartCoroutine(WaitPanel(0f, "Lost"));
			}
			else
			{
				// activeInHierarchy is false when the panel or any parent is inactive. An already
				// visible panel is left exactly as it is, including its Button's interactable
				// state.
				if(!p.bp.gameObject.activeInHierarchy)
				{
					p.bp.gameObject.SetActive(true);
					p.bp.pokemonPanel.SetActive(true);
					p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
				}
			}
			break;
		case "Three":
			if(one == -100f && two == -100f && three == -100f)
			{
				StartCoroutine(WaitPanel(0f, "Lost"));
			}
			else
			{
				if(!p.bp.gameObject.activeInHierarchy)
				{
					p.bp.gameObject.SetActive(true);
					p.bp.pokemonPanel.SetActive(true);
					p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
				}
			}
			break;
		case "Four":
			if(one == -100f && two == -100f && three == -100f && four == -100f)
			{
				StartCoroutine(WaitPanel(0f, "Lost"));
			}
			else
			{
				if(!p.bp.gameObject.activeInHierarchy)
				{
					p.bp.gameObject.SetActive(true);
					p.bp.pokemonPanel.SetActive(true);
					p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
				}
			}
			break;
		case "Five":
			if(one == -100f && two == -100f && three == -100f && four == -100f && five == -100f)
			{
				StartCoroutine(WaitPanel(0f, "Lost"));
			}
			else
			{
				if(!p.bp.gameObject.activeInHierarchy)
				{
					p.bp.gameObject.SetActive(true);
					p.bp.pokemonPanel.SetActive(true);
					p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
				}
			}
			break;
		case "Six":
			if(one == -100f && two == -100f && three == -100f && four == -100f && five == -100f && six == -100f)
			{
				StartCoroutine(WaitPanel(0f, "Lost"));
			}
			else
			{
				if(!p.bp.gameObject.activeInHierarchy)
				{
					p.bp.gameObject.SetActive(true);
					p.bp.pokemonPanel.SetActive(true);
					p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
				}
			}
			break;
		}
	}
	#endregion
	#region "Waits"
	/// <summary>
	/// Delayed battle ending selected by d. "Lost" starts p.Lost, "Won" awards XP and leaves
	/// through p.Ran, and "TWon" pays the trainer's gold and starts p.TrainerDefeat; any other d
	/// only waits. Callers in this class pass 0 seconds for a loss, 1 after a trainer's last
	/// creature and 2 after a wild enemy faints.
	/// </summary>
	IEnumerator WaitPanel(float seconds, string d)
	{
		yield return new WaitForSeconds(seconds);
		// The branches are separate ifs, but d holds one value, so at most one of them runs.
		if(d == "Lost")
		{
			p.StartCoroutine(p.Lost());
		}
		if(d == "Won")
		{
			// XP is awarded the same way as in EnemyCheck, from mL's sum for the current battle
			// kind.
			float sXP = mL.SummedExperience(p.wildPokemonBattle);
			p.currentPokemonClass.AddXP(sXP);
			mL.Stat_.CurrentValXP += sXP;
			mL.MyBar.XPText.gameObject.SetActive(true);
			mL.MyBar.XPText.text = "+"+sXP.ToString();
			// On a level-up the exit waits 1.5 seconds with the +XP text visible, then starts Ran,
			// clears the flag and hides the text. Without a level-up, Ran starts at once and the
			// XP text stays as it is.
			if(p.currentPokemonClass.LeveledUp())
			{
				yield return new WaitForSeconds(1.5f);
				p.StartCoroutine(p.Ran());
				p.currentPokemonClass.leveledUp = false;
				mL.MyBar.XPText.gameObject.SetActive(false);
			}
			else
			{
				p.StartCoroutine(p.Ran());
			}
		}
		if(d == "TWon")
		{
			// Gold is credited through DBManager under the "Gold" currency name before the message
			// shows the same amount.
			DBManager.IncreaseFunds("Gold", p.T.GoldAmount);
			mL.bttleTxt.gameObject.SetActive(true);
			mL.bttleTxt.text = "Gained "+p.T.GoldAmount+" Gold!";
			mL.MyBar.XPText.gameObject.SetActive(false);
			// Both branches start TrainerDefeat; the level-up branch only adds clearing leveledUp.
			if(p.currentPokemonClass.LeveledUp())
			{
				p.StartCoroutine(p.TrainerDefeat());
				p.currentPokemonClass.leveledUp = false;
			}
			else
			{
				p.StartCoroutine(p.TrainerDefeat());
			}
		}
	}
	#endregion
	#region "Misc"
	/// <summary>
	/// Maps a type name to EnemyType by exact, case-sensitive comparison. A name matching none of
	/// the 17 tests, "None" included, leaves EnemyType unchanged. EnemyType2 is not touched, so a
	/// dual-typed enemy needs it set separately before the player's next move picks a damage table.
	/// </summary>
	public void ChangeEnemyType(string type)
	{
		if(type == "Fire"){ EnemyType = PokemonType.Fire; }
		if(type == "Water"){ EnemyType = PokemonType.Water; }
		if(type == "Grass"){ EnemyType = PokemonType.Grass; }
		if(type == "Flying"){ EnemyType = PokemonType.Flying; }
		if(type == "Fighting"){ EnemyType = PokemonType.Fighting; }
		if(type == "Ghost"){ EnemyType = PokemonType.Ghost; }
		if(type == "Electric"){ EnemyType = PokemonType.Electric; }
		if(type == "Ground"){ EnemyType = PokemonType.Ground; }
		if(type == "Rock"){ EnemyType = PokemonType.Rock; }
		if(type == "Metal"){ EnemyType = PokemonType.Metal; }
		if(type == "Physic"){ EnemyType = PokemonType.Physic; }
		if(type == "Dark"){ EnemyType = PokemonType.Dark; }
		if(type == "Poison"){ EnemyType = PokemonType.Poison; }
		if(type == "Bug"){ EnemyType = PokemonType.Bug; }
		if(type == "Ice"){ EnemyType = PokemonType.Ice; }
		if(type == "Normal"){ EnemyType = PokemonType.Normal; }
		if(type == "Dragon"){ EnemyType = PokemonType.Dragon; }
	}
	
	/// <summary>
	/// Points the enemy side at a new creature: the Animator for enemy clips and the CurrentHealth
	/// on g that HealthDealer and Die use. Both are swapped together, so clips and damage always
	/// target the same object.
	/// </summary>
	public void ChangeEnemyAnimation(Animator a, GameObject g)
	{
		currentEnemyAnimation = a;
		enemyCH = g.GetComponent<CurrentHealth>();
	}
	
	/// <summary>
	/// Switches scene-wide fog on for 1.5 seconds. Overlapping runs are not counted, so if a second
	/// run starts within 1.5 seconds, the first one's end turns fog off while the second is still
	/// waiting.
	/// </summary>
	IEnumerator WPuls()
	{
		RenderSettings.fog = true;
		yield return new WaitForSeconds(1.5f);
		RenderSettings.fog = false;
	}
	#endregion
}
