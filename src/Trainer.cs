/*
 * Runs an NPC trainer encounter. Awake reads whether this trainer was beaten from the PlayerPrefs
 * key made of its object name plus "Beat". On a Player entry, the Caught coroutine freezes the
 * player, shows the catch phrase and plays battle music. It then sets the player's biome and
 * opening enemy, optionally shows a gym-leader banner, and hands control to
 * Player_Story.TrainerBattle. Update reads the look and move flags that Caught raises and lowers:
 * it turns the camera toward the trainer's head and pulls the trainer toward the player during the
 * approach.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Trainer : MonoBehaviour 
{
	Player_Story p;UIHolder ui;Look l; Animator anim;MoveList_Story ml;Manager M;Audio_Story aS;

	/// <summary>
	/// Area is mapped onto Player_Story.BiomeType in Caught; Water has no case there, so it leaves
	/// the player's biome unchanged.
	/// </summary>
	public enum Area {Grass, Water, Cave, RockGym, WaterGym, Mountain};public enum Leader{None,Brock,Misty,Surge,Erika};
	public Transform head;public GameObject LoseTrigger;
	public int GoldAmount;
	public string CatchPhrase, SaltyPhrase, Name;
	/// <summary>
	/// Only EnemySlot1 is read here, to choose the opening enemy; CheckGary may overwrite it for
	/// rivals.
	/// </summary>
	public string EnemySlot1, EnemySlot2, EnemySlot3,EnemySlot4,EnemySlot5,EnemySlot6;
	public int Slot1Level, Slot2Level, Slot3Level, Slot4Level, Slot5Level, Slot6Level;
	[HideInInspector]public bool Slot1Dead,Slot2Dead,Slot3Dead,Slot4Dead,Slot5Dead,Slot6Dead;
	[HideInInspector]public bool Defeated;
	public bool GymLeader;
	public bool Static;//meaning wont follow you
	bool look, move;//move is for the guy to walk towards you
	
	public Area A;public Leader LeaderName;
	
	void Awake()
	{
		p = FindObjectOfType<Player_Story>();l = GetComponent<Look>();anim = GetComponent<Animator>();ui = FindObjectOfType<UIHolder>();ml = FindObjectOfType<MoveList_Story>();M = FindObjectOfType<Manager>();aS = FindObjectOfType<Audio_Story>();
		
		// A missing key reads as 0, so a trainer with no saved result starts undefeated, with Look
		// and LoseTrigger off.
		int x = PlayerPrefs.GetInt(name + "Beat");
		if(x == 0)
		{	
			l.enabled = false;
			Defeated = false;
			LoseTrigger.SetActive(false);					
		}
		else 
		{	
			Defeated = true;
			LoseTrigger.SetActive(true);	l.enabled = true;
			// The outer branch already means the object name plus "Beat" is nonzero. For objects
			// named Gary1 to Gary3 the inner check reads that same key, so a beaten rival is
			// destroyed on load.
			if(Name == "Rival")
			{
				switch (transform.name) {
					case "Gary1":
						if(PlayerPrefs.GetInt("Gary1Beat") > 0)
							Destroy(gameObject);
						break;
					case "Gary2":
						if(PlayerPrefs.GetInt("Gary2Beat") > 0)
							Destroy(gameObject);
						break;
					case "Gary3":
						if(PlayerPrefs.GetInt("Gary3Beat") > 0)
							Destroy(gameObject);
						break;
				}
			}
		}
		// A GoldAmount left at 0 in the inspector becomes 5.
		if(GoldAmount == 0)
			GoldAmount = 5;
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.tag =="Player" && !Defeated)
		{
			StartCoroutine(Caught());
		}
	}

	/// <summary>
	/// Set on the first run so Caught acts once per component lifetime, even if the trigger fires
	/// again before the collider is disabled.
	/// </summary>
	bool called;
	IEnumerator Caught()
	{
		if(!called)
		{	called = true;
			// Stops player control and wild encounters; Caught itself never turns them back on.
			p.FP.enabled = false;
			p.canEncounter = false;
			look = true;move = true;
			
			ui.GuiderText.gameObject.SetActive(true);
			ui.GuiderText.text = Name + " : " + CatchPhrase;

			anim.SetBool("Walk", true);
			anim.SetBool("Idle", false);

			M.BackGroundAudio.clip = aS.TrainerBattle;
			M.BackGroundAudio.Play();
			// The integer Random.Range excludes its upper bound, so any voice index can be picked;
			// voices must not be empty.
			M.SFX.PlayOneShot(aS.voices[Random.Range(0, aS.voices.Length )]);
			// The trainer walks toward the player for 2 s while move is true, then idles for 1 s
			// before the battle is set up.
			yield return new WaitForSeconds(2);
			move = false;
			anim.SetBool("Walk", false);
			anim.SetBool("Idle", true);
			yield return new WaitForSeconds(1);
			switch (A) {
				case Area.Grass:
					p.currentBiome = Player_Story.BiomeType.Grass;
					break;
				case Area.Cave:
					p.currentBiome = Player_Story.BiomeType.Cave;
					break;
				case Area.Mountain:
					p.currentBiome = Player_Story.BiomeType.Mountain;
					break;
				case Area.RockGym:
					p.currentBiome = Player_Story.BiomeType.BrockGym;
					break;
				case Area.WaterGym:
					p.currentBiome = Player_Story.BiomeType.MistyGym;
					break;
			}
			//fix gary's enemy then slot his pokemon
			if(Name == "Rival")
				CheckGary();
			else
				ml.CurrentEnemyPokemon = EnemySlot1;

			// Only Brock and Misty set banner text, image and music; other leaders hide the slides at once.
			if(GymLeader)
			{
				// Leaders wait another second with the catch phrase visible. Brock and Misty both
				// play the BrockBattle clip and hold the banner for 3.8 s.
				yield return new WaitForSeconds(1);
				ui.GuiderText.gameObject.SetActive(false);
				ui.TopSlide.SetActive(true);ui.BottomSlide.SetActive(true);				
				switch(LeaderName){
				
					case Leader.Brock:
						ui.TopSlide.GetComponentInChildren<Text>().text = "Rock Gym Leader";
						ui.TopSlide.transform.Find("PersonIMG").GetComponent<Image>().sprite = ui.Brock;

						M.BackGroundAudio.clip = aS.BrockBattle;
						M.BackGroundAudio.Play();
						yield return new WaitForSeconds(3.8f);

						ui.TopSlide.SetActive(false);ui.BottomSlide.SetActive(false);
					break;
					
					case Leader.Misty:
						ui.TopSlide.GetComponentInChildren<Text>().text = "Water Gym Leader";
						ui.TopSlide.transform.Find("PersonIMG").GetComponent<Image>().sprite = ui.Misty;

						M.BackGroundAudio.clip = aS.BrockBattle;
						M.BackGroundAudio.Play();
						yield return new WaitForSeconds(3.8f);

						ui.TopSlide.SetActive(false);ui.BottomSlide.SetActive(false);
					break;

					default:
						ui.TopSlide.SetActive(false);ui.BottomSlide.SetActive(false);
					break;
				}
			}
			
			// Runs on the player's component, so the battle coroutine does not depend on this
			// trainer's lifetime.
			p.StartCoroutine(p.TrainerBattle(this));
			look = false;
			// Disabling the trigger collider stops further entries from reaching OnTriggerEnter.
			GetComponent<BoxCollider>().enabled = false;
		}
	}
	/// <summary>
	/// Each frame while move is set, the trainer covers 2·deltaTime of the remaining distance. At
	/// 60 fps that is about 3.3 % per frame, so it eases in without arriving exactly. Static
	/// trainers stay in place, but the camera still turns toward them.
	/// </summary>
	void Update()
	{
		if(look)
		{
			p.cam.transform.LookAt(head.position);
		}
		if(move && !Static)
			transform.position = Vector3.Lerp(transform.position,  p.transform.position, 2 *Time.deltaTime);
	}
	
	/// <summary>
	/// Gary1 and Gary2 pick the starter that counters the player's first slot: the grass line gets
	/// Charmander, the fire line Squirtle, the water line Bulbasaur. Gary3 does the same with
	/// middle evolutions. Rival objects with any other name leave CurrentEnemyPokemon unchanged.
	/// </summary>
	void CheckGary()
	{
		if(transform.name == "Gary1" || transform.name == "Gary2")
		{
			switch (p.Slot1) {
				case "Bulbasaur":
					EnemySlot1 = "Charmander";
					ml.CurrentEnemyPokemon = "Charmander";
					break;
				case "Ivysaur":
					EnemySlot1 = "Charmander";
					ml.CurrentEnemyPokemon = "Charmander";
					break;
				case "Venusaur":
					EnemySlot1 = "Charmander";
					ml.CurrentEnemyPokemon = "Charmander";
					break;

				case "Charmander":
					EnemySlot1 = "Squirtle";
					ml.CurrentEnemyPokemon = "Squirtle";
					break;
				case "Charmeleon":
					EnemySlot1 = "Squirtle";
					ml.CurrentEnemyPokemon = "Squirtle";
					break;
				case "Charizard":
					EnemySlot1 = "Squirtle";
					ml.CurrentEnemyPokemon = "Squirtle";
					break;

				case "Squirtle":
					EnemySlot1 = "Bulbasaur";
					ml.CurrentEnemyPokemon = "Bulbasaur";
					break;
				case "Wartortle":
					EnemySlot1 = "Bulbasaur";
					ml.CurrentEnemyPokemon = "Bulbasaur";
					break;
				case "Blastoise":
					EnemySlot1 = "Bulbasaur";
					ml.CurrentEnemyPokemon = "Bulbasaur";
					break;
				// Any other first-slot species keeps the inspector's EnemySlot1.
				default:
					ml.CurrentEnemyPokemon = EnemySlot1;
					break;
			}
		}
		else if( transform.name == "Gary3")
		{
			switch (p.Slot1) {
				case "Squirtle":
					EnemySlot1 = "Ivysaur";
					break;
				case "Wartortle":
					EnemySlot1 = "Ivysaur";
					break;
				case "Blastoise":
					EnemySlot1 = "Ivysaur";
					break;
				case "Bulbasaur":
					EnemySlot1 = "Charmeleon";
					break;
				case "Ivysaur":
					EnemySlot1 = "Charmeleon";
					break;
				case "Venusaur":
					EnemySlot1 = "Charmeleon";
					break;
				case "Charmander":
					EnemySlot1 = "Wartortle";
					break;
				case "Charmeleon":
					EnemySlot1 = "Wartortle";
					break;
				case "Charizard":
					EnemySlot1 = "Wartortle";
					break;
			}
			// Gary3 has no default case, so species outside the three starter lines keep
			// EnemySlot1.
			ml.CurrentEnemyPokemon = EnemySlot1;
		}
	}
}
