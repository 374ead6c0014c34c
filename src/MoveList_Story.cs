/*
 * Runs one turn-based battle exchange and the data around it. Move names are kept as strings,
 * filled from lookup tables keyed by a species name, with string.Empty marking an unused slot.
 * UseMove passes the chosen slot's name to E.ExecuteMove, hides the panel and starts the
 * EnemyAttack coroutine; after a delay that coroutine calls EnemyUseMove to play a random filled
 * enemy slot, then calls E.CheckHealth(1). The two ChangeCurrent methods swap in a new opponent
 * GameObject, set its level, send its stats request by SendMessage and point Stat_ at its health
 * bar. SummedExperience combines EnemyLevel with the PokemonBaseExperience table; the move, turn
 * and swap methods need Start to have run first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;


/// <summary>
/// Holds all move and opponent state as public fields that other components can read or set. The
/// string fields link the lookup tables at the bottom of the class to the move calls at the top.
/// </summary>
public class MoveList_Story : MonoBehaviour
{

	/// <summary>
	/// The player's four move names, written by MoveChecker from p.currentPokemon and passed by
	/// name to E.ExecuteMove in UseMove. An empty string marks a slot the species lacks, and a name
	/// with no case in MoveChecker leaves whatever was written last.
	/// </summary>
	public string Move1;
	public string Move2;
	public string Move3;
	public string Move4;

	/// <summary>
	/// The opponent's move names, written by EnemyMoveChecker. EnemyUseMove checks which of slots 2
	/// to 4 are empty to narrow its random pick, so slots are expected to fill from 1 upward with
	/// empties only at the end.
	/// </summary>
	public string EnemyMove1;
	public string EnemyMove2;
	public string EnemyMove3;
	public string EnemyMove4;

	//trainer Slots
	public string TrainerSlot1;
	public string TrainerSlot2;
	public string TrainerSlot3;
	public string TrainerSlot4;
	public string TrainerSlot5;
	public string TrainerSlot6;

	//Enemy data
	public string CurrentEnemyPokemon;
	/// <summary>
	/// The opponent's GameObject and its EnemyPokemon component, always replaced together by either
	/// ChangeCurrent method. The HealthBar child and CurrentHealth component found on that object
	/// feed EnemyBar, Stat_ and E.enemyCH.
	/// </summary>
	public GameObject CurrentEnemyPokemonGO;
	public EnemyPokemon CurrentEnemyPokemonClass;
	/// <summary>
	/// Each opponent swap gives Stat_ the new opponent's bar and max health.
	/// </summary>
	public Stat Stat_;
	/// <summary>
	/// Level of the current opponent. The wild path reads it and copies it onto the EnemyPokemon
	/// component, so it must be set before ChangeCurrentE_Pokemon runs. The trainer path writes it
	/// from the matching trainer slot. SummedExperience multiplies by it.
	/// </summary>
	public int EnemyLevel;

	/// <summary>
	/// These three are private and set only in Start, so any call that reaches them earlier throws
	/// NullReferenceException.
	/// </summary>
	Executer E;
	BattlePanel_Story bp;
	Player_Story p;
	/// <summary>
	/// Shared message line. Both move methods activate it and write to it, and EnemyAttack blanks
	/// it after its second wait.
	/// </summary>
	public Text bttleTxt;
	public HealthBar MyBar;
	/// <summary>
	/// Reassigned on every swap to the HealthBar found under the new opponent.
	/// </summary>
	public HealthBar EnemyBar;
	/// <summary>
	/// True from just before EnemyAttack's first wait until after E.CheckHealth(1) returns. If the
	/// coroutine starts with the enemy already down, the flag is not touched. Only code sets it, so
	/// it is hidden from the Inspector.
	/// </summary>
	[HideInInspector]
	public bool enemyAttack;


	/// <summary>
	/// Resolves references once. bp is the BattlePanel_Story on p.BattlePanel, so bp.gameObject and
	/// p.BattlePanel are the same object; that is why UseMove and EnemyAttack can each hide it by a
	/// different route. FindObjectOfType returns the first active Player_Story it finds. If
	/// p.BattlePanel has no BattlePanel_Story, bp ends up null.
	/// </summary>
	void Start ()
	{
		E = GetComponent<Executer>();
		p = FindObjectOfType<Player_Story>();
		bp = p.BattlePanel.GetComponent<BattlePanel_Story>();
	}//END OF START

	/// <summary>
	/// Plays one player action for slot 1 to 4. The ifs are independent but the slot values exclude
	/// each other, so at most one move runs. For any other slot no move runs and the text keeps its
	/// old contents, yet the panel is still hidden and the enemy reply still starts. The 2 passed
	/// to EnemyAttack is the pause in seconds both before and after the enemy move, about 4 seconds
	/// in all.
	/// </summary>
	public void UseMove(int slot)
	{
		bttleTxt.gameObject.SetActive(true);
		if(slot == 1)
		{
			E.ExecuteMove(Move1);
			bttleTxt.text = "You used " + Move1;
		}
		if(slot == 2)
		{
			E.ExecuteMove(Move2);
			bttleTxt.text = "You used " + Move2;
		}
		if(slot == 3)
		{
			E.ExecuteMove(Move3);
			bttleTxt.text = "You used " + Move3;
		}
		if(slot == 4)
		{
			E.ExecuteMove(Move4);
			bttleTxt.text = "You used " + Move4;
		}

		// The panel is hidden here, before EnemyAttack's first wait. EnemyAttack hides the same
		// GameObject again through bp, which also covers callers that start the coroutine
		// directly.
		p.BattlePanel.SetActive(false);
		// StartCoroutine runs EnemyAttack synchronously up to its first yield. When this line
		// returns, enemy_died has already been checked and enemyAttack is already true, unless the
		// enemy was down.
		StartCoroutine(EnemyAttack(2));

		// Guide text on the panel goes away once the player acts. EnemyUseMove does the same on
		// the enemy's move branch.
		if(bp.guiderText.gameObject.activeInHierarchy)
		{
			bp.guiderText.gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Picks and plays one enemy move. Unity's integer Random.Range excludes its upper bound, so
	/// Range(1, 5) yields 1 to 4. The narrower ranges below yield only 1, then 1 to 2, then 1 to 3.
	/// </summary>
	public void EnemyUseMove()
	{
		int n = Random.Range(1, 5);

		// Only trailing empties are tested. Example: with moves 1 and 2 set and 3 and 4 empty, the
		// first test fails on EnemyMove2 and the second passes, so n is 1 or 2. If EnemyMove4 is
		// filled, n stays in 1 to 4 whatever slots 2 and 3 hold.
		if(string.IsNullOrEmpty(EnemyMove2) && string.IsNullOrEmpty(EnemyMove3) && string.IsNullOrEmpty(EnemyMove4))
		{
			n = Random.Range(1, 2);
		}
		else if(string.IsNullOrEmpty(EnemyMove3) && string.IsNullOrEmpty(EnemyMove4))
		{
			n = Random.Range(1, 3);
		}
		else if(string.IsNullOrEmpty(EnemyMove4))
		{
			n = Random.Range(1, 4);
		}
        
		// When E.enemy_died is set, no move runs and only the faint message shows. The number
		// drawn above is then ignored, and the guide text is left as it is.
		bttleTxt.gameObject.SetActive(true);
		if(E.enemy_died)
		{
			bttleTxt.text = "Enemy fainted";
		}
		else
		{
			// n selects exactly one of the four blocks, and the name shown is the same string
			// passed to E.EnemyExecuteMove.
			if(n == 1)
			{
				E.EnemyExecuteMove(EnemyMove1);

				bttleTxt.text = "Enemy used " + EnemyMove1;
			}
			if(n == 2)
			{
				E.EnemyExecuteMove(EnemyMove2);

				bttleTxt.text = "Enemy used " + EnemyMove2;
			}
			if(n == 3)
			{
				E.EnemyExecuteMove(EnemyMove3);

				bttleTxt.text = "Enemy used " + EnemyMove3;
			}
			if(n == 4)
			{
				E.EnemyExecuteMove(EnemyMove4);

				bttleTxt.text = "Enemy used " + EnemyMove4;
			}

			// Guide text is cleared only on the branch where a move actually runs.
			if(bp.guiderText.gameObject.activeInHierarchy)
			{
				bp.guiderText.gameObject.SetActive(false);
			}
		}
	}//End of EnemyUseMove

	/// <summary>
	/// Coroutine for the enemy's reply. E.enemy_died is read once on entry, and if it is set the
	/// coroutine ends at once without touching anything. Otherwise the order is fixed: flag up,
	/// panel hidden, wait, enemy move, wait, text blanked, E.CheckHealth(1), flag down. With
	/// seconds = 2 the enemy's move text stays on screen for the full second 2-second wait.
	/// </summary>
	public IEnumerator EnemyAttack(int seconds)
	{
		if(!E.enemy_died)
		{
			enemyAttack = true;
			bp.gameObject.SetActive(false);


			// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the reply stalls at
			// this point.
			yield return new WaitForSeconds(seconds);

			// EnemyUseMove reads E.enemy_died again, so if the flag changes during the first wait,
			// the faint text shows instead of a move.
			EnemyUseMove();

			yield return new WaitForSeconds(seconds);

			// Blanking here, after the second wait, means each message stays up for roughly the
			// given number of seconds.
			bttleTxt.text = string.Empty;

			E.CheckHealth(1);

			// The flag drops only after CheckHealth returns, so code that polls enemyAttack sees
			// the turn as running through that call.
			enemyAttack = false;
		}
	}//End of EnemyAttack

	/// <summary>
	/// Swaps in an opponent whose level comes from EnemyLevel, which must already be set. n becomes
	/// CurrentEnemyPokemon and selects the stats method name. i must carry EnemyPokemon and
	/// CurrentHealth components and a HealthBar child; otherwise the later lines throw
	/// NullReferenceException.
	/// </summary>
	public void ChangeCurrentE_Pokemon(string n, GameObject i)
	{
		CurrentEnemyPokemon = n;
		CurrentEnemyPokemonGO = i;
		CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();
		// The level is written before the stats message is sent, so the receiving method sees the
		// new level on the same object it is handed.
		CurrentEnemyPokemonClass.Level = EnemyLevel;
		E.enemyCH = i.GetComponent<CurrentHealth>();
		// A new opponent can act from its first turn, even after Die(2) cleared the flag.
		E.e_canAttack = true;
		// SendMessage calls a method by name on the GameObject of PokemonStats.instance, and the
		// name is built from the opponent's name: for "Abc" it calls XAbcStats with the
		// EnemyPokemon as argument. With the default options, Unity logs an error when no
		// component there has that method, so each opponent name needs a matching method.
		PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
		// GetComponentInChildren searches the object itself and then its children, returning the
		// first active HealthBar it finds. If there are several bars, the first one found is used.
		EnemyBar = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>();
		Stat_.bar_enemy = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>().Bar;
		// Stat_ gets its max health from the CurrentHealth on the opponent object, the same
		// component E.enemyCH now holds.
		Stat_.CH_E(CurrentEnemyPokemonGO.GetComponent<CurrentHealth>().maxHealth);
	}//End of ChangeCurrentEPokemon


	/// <summary>
	/// The same swap as ChangeCurrentE_Pokemon, except the level comes from Trainer t. n is
	/// compared with t.EnemySlot1 to 6 in order, and the first equal slot supplies both EnemyLevel
	/// and the component's Level. This also keeps SummedExperience in step with this opponent.
	/// </summary>
	public void ChangeCurrentETrainer_Pokemon(string n, GameObject i, Trainer t)
	{
		CurrentEnemyPokemon = n;
		CurrentEnemyPokemonGO = i;
		CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();

		// String equality is exact and case-sensitive. If two slots hold the same name, the
		// earlier slot's level is used. Example: slot 1 named "A" at level 12 and slot 2 named "B"
		// at level 14; n = "B" gives EnemyLevel 14. If no slot matches, EnemyLevel and Level keep
		// their previous values.
		if(CurrentEnemyPokemon == t.EnemySlot1)
		{
			EnemyLevel = t.Slot1Level;
			CurrentEnemyPokemonClass.Level = t.Slot1Level;
		}
		else if(CurrentEnemyPokemon == t.EnemySlot2)
		{
			EnemyLevel =  t.Slot2Level;
			CurrentEnemyPokemonClass.Level = t.Slot2Level;
		}
		else if(CurrentEnemyPokemon == t.EnemySlot3)
		{
			EnemyLevel =  t.Slot3Level;
			CurrentEnemyPokemonClass.Level = t.Slot3Level;
		}
		else if(CurrentEnemyPokemon == t.EnemySlot4)
		{
			EnemyLevel =  t.Slot4Level;
			CurrentEnemyPokemonClass.Level = t.Slot4Level;
		}
		else if(CurrentEnemyPokemon == t.EnemySlot5)
		{
			EnemyLevel =  t.Slot5Level;
			CurrentEnemyPokemonClass.Level = t.Slot5Level;
		}
		else if(CurrentEnemyPokemon == t.EnemySlot6)
		{
			EnemyLevel = t.Slot6Level;
			CurrentEnemyPokemonClass.Level = t.Slot6Level;
		}


		// E.enemyCH is set first because CH_E below reads maxHealth through it and the position
		// check reads origSpot through it.
		E.enemyCH = i.GetComponent<CurrentHealth>();
		E.e_canAttack = true;

		PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);

		Stat_.bar_enemy = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>().Bar;
		// EnemyBar is kept as a field here, as in the wild setup.
		EnemyBar = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>();
		Stat_.bar_enemy = EnemyBar.Bar;
		Stat_.CH_E(E.enemyCH.maxHealth);

		// Unity's Vector3 != compares approximately, so a position within about 1e-5 of origSpot
		// counts as equal and is left alone. Any other position is moved back to the origSpot
		// recorded on the opponent's CurrentHealth.
		if(CurrentEnemyPokemonGO.transform.position != E.enemyCH.origSpot)
		{
			CurrentEnemyPokemonGO.transform.position = E.enemyCH.origSpot;
		}

	}//End of ChangeCurrentETrainer_Pokemon

	/// <summary>
	/// Returns the experience for beating the current opponent: floor(a × EnemyLevel × base ÷ 7).
	/// Here a is 1 for a wild battle and 1.5 otherwise, and base comes from PokemonBaseExperience.
	/// The value is built as an int and returned as a float, so it is always whole. Example: level
	/// 5 against a base of 64 gives 320 ÷ 7 = 45.71, so 45 wild; from a trainer, 1.5 × 5 × 64 = 480
	/// ÷ 7 = 68.57, so 68.
	/// </summary>
	public float SummedExperience(bool wildBattle)
	{
		float a = 0;

		if(wildBattle)
		{
			a = 1;
		}
		else
		{
			a = 1.5f;
		}

		int result = 0;
		int enemylevel = EnemyLevel;
		// A name missing from the table gives base 0, so the result is 0 however high the level.
		int baseExp = PokemonBaseExperience();

		// a is a float, so the division happens in floating point before FloorToInt rounds down.
		// With non-negative inputs that is plain truncation.
		result = Mathf.FloorToInt((a * enemylevel * baseExp) / 7);
		return result;
	}//End of SummedExperience

	//Checking Move To make sure Name i used
	public void MoveChecker()
	{
		// Matches p.currentPokemon against fixed names. Most cases copy the static Move1 to Move4
		// fields of the class with that name, and the rest write literal move names. There is no
		// default case, so an unmatched name leaves all four fields as they were.
		switch(p.currentPokemon)
		{			
			case "Charmander":
			Move1 = Charmander.Move1;
			Move2 = Charmander.Move2;
			Move3 = Charmander.Move3;
			Move4 = Charmander.Move4;
			break;
			
			case "Charizard":
			Move1 = Charizard.Move1;
			Move2 = Charizard.Move2;
			Move3 = Charizard.Move3;
			Move4 =Charizard.Move4;
			break;
			
			case "Charmeleon":
			Move1 = Charmeleon.Move1;
			Move2 = Charmeleon.Move2;
			Move3 = Charmeleon.Move3;
			Move4 = Charmeleon.Move4;
			break;
			
			case "Bulbasaur":
			Move1 = Bulbasaur.Move1;
			Move2 = Bulbasaur.Move2;
			Move3 = Bulbasaur.Move3;
			Move4 = Bulbasaur.Move4;
			break;
			
			case "Ivysaur":
			Move1 = Ivysaur.Move1;
			Move2 = Ivysaur.Move2;
			Move3 = Ivysaur.Move3;
			Move4 = Ivysaur.Move4;
			break;

			case "Venusaur":
			Move1 = Venusaur.Move1;
			Move2 = Venusaur.Move2;
			Move3 = Venusaur.Move3;
			Move4 = Venusaur.Move4;
			break;

			case "Squirtle":
			Move1 = Squirtle.Move1;
			Move2 = Squirtle.Move2;
			Move3 = Squirtle.Move3;
			Move4 = Squirtle.Move4;
			break;

			case "Wartortle":
			Move1 = Wartortle.Move1;
			Move2 = Wartortle.Move2;
			Move3 = Wartortle.Move3;
			Move4 = Wartortle.Move4;
			break;

			case "Blastoise":
			Move1 = Blastoise.Move1;
			Move2 = Blastoise.Move2;
			Move3 = Blastoise.Move3;
			Move4 = Blastoise.Move4;
			break;

			// Cases like this one fill only Move1 and set the other three to string.Empty
			// explicitly, so moves from the previous species don't carry over.
			case "Caterpie":
			Move1 = "Tackle";
			Move2 = string.Empty;
			Move3 = string.Empty;
			Move4 = string.Empty;
			break;

			case "Metapod":
			Move1 = "Tackle";
			Move2 = string.Empty;
			Move3 = string.Empty;
			Move4 = string.Empty;
			break;

			case "Weedle":
			Move1 = "Tackle";
			Move2 = string.Empty;
			Move3 = string.Empty;
			Move4 = string.Empty;
			break;

			case "Kakuna":
			Move1 = "Tackle";
			Move2 = string.Empty;
			Move3 = string.Empty;
			Move4 = string.Empty;
			break;
			
			case "Beedrill":
			Move1 = "Tackle";
			Move2 = string.Empty;
			Move3 = string.Empty;
			Move4 = string.Empty;
			break;
			
			case "Pidgey":
			Move1 = Pidgey.Move1;
			Move2 = Pidgey.Move2;
			Move3 = Pidgey.Move3;
			Move4 = Pidgey.Move4;
			break;
			
			case "Pidgeotto":
			Move1 = Pidgeotto.Move1;
			Move2 = Pidgeotto.Move2;
			Move3 = Pidgeotto.Move3;
			Move4 = Pidgeotto.Move4;
			break;
			
			case "Pidgeot":
			Move1 = Pidgeot.Move1;
			Move2 = Pidgeot.Move2;
			Move3 = Pidgeot.Move3;
			Move4 = Pidgeot.Move4;
			break;
			
			case "Spearow":
			Move1 = Spearow.Move1;
			Move2 = Spearow.Move2;
			Move3 = Spearow.Move3;
			Move4 = Spearow.Move4;
			break;
			
			case "Fearow":
			Move1 = Fearow.Move1;
			Move2 = Fearow.Move2;
			Move3 = Fearow.Move3;
			Move4 = Fearow.Move4;
			break;
			
			case "Rattata":
			Move1 = Rattata.Move1;
			Move2 = Rattata.Move2;
			Move3 = Rattata.Move3;
			Move4 = Rattata.Move4;
			break;
			
			case "Raticate":
			Move1 = Raticate.Move1;
			Move2 = Raticate.Move2;
			Move3 = Raticate.Move3;
			Move4 = Raticate.Move4;
			break;

			case "Onix":
				Move1 = Onix.Move1;
				Move2 = Onix.Move2;
				Move3 = Onix.Move3;
				Move4 = Onix.Move4;
				break;

            case "Exeggcute":
                Move1 = "Attack";
                Move2 = "Confusion";
                Move3 = string.Empty;
                Move4 = string.Empty;
                break;

            case "Cubone":
                Move1 = "Headbutt";
                Move2 = "Bone Club";
                Move3 = string.Empty;
                Move4 = string.Empty;
                break;

            case "Meowth":
                Move1 = "Scratch";
                Move2 = "Bite";
                Move3 = string.Empty;
                Move4 = string.Empty;
                break;

            case "Mankey":
                Move1 = Mankey.Move1;
                Move2 = Mankey.Move2;
                Move3 = Mankey.Move3;
                Move4 = Mankey.Move4;
                break;

            case "Growlithe":
                Move1 = "Take Down";
                Move2 = "Ember";
                Move3 = "Bite";
                Move4 = string.Empty;
                break;

            case "Ekans":
                Move1 = Ekans.Move1;
                Move2 = Ekans.Move2;
                Move3 = Ekans.Move3;
                Move4 = Ekans.Move4;
                break;

            case "Arbok":
                Move1 = Arbok.Move1;
                Move2 = Arbok.Move2;
                Move3 = Arbok.Move3;
                Move4 = Arbok.Move4;
                break;

            case "Pikachu":
                Move1 = Pikachu.Move1;
                Move2 = Pikachu.Move2;
                Move3 = Pikachu.Move3;
                Move4 = Pikachu.Move4;
                break;

            case "Jigglypuff":
                Move1 = Jigglypuff.Move1;
                Move2 = Jigglypuff.Move2;
                Move3 = Jigglypuff.Move3;
                Move4 = Jigglypuff.Move4;
                break;

            case "Zubat":
                Move1 = Zubat.Move1;
                Move2 = Zubat.Move2;
                Move3 = Zubat.Move3;
                Move4 = Zubat.Move4;
                break;

            case "Golbat":
                Move1 = Golbat.Move1;
                Move2 = Golbat.Move2;
                Move3 = Golbat.Move3;
                Move4 = Golbat.Move4;
                break;

            case "Paras":
                Move1 = Paras.Move1;
                Move2 = Paras.Move2;
                Move3 = Paras.Move3;
                Move4 = Paras.Move4;
                break;

            // Only the class's first two fields are copied here, and slots 3 and 4 are blanked.
            case "Abra":
                Move1 = Abra.Move1;
                Move2 = Abra.Move2;
                Move3 = string.Empty;
                Move4 = string.Empty;
                break;


            case "Machop":
                Move1 = "Low Kick";
                Move2 = "Karate Chop";
                Move3 = string.Empty;
                Move4 = string.Empty;
                break;

            case "Geodude":
                Move1 = Geodude.Move1;
                Move2 = Geodude.Move2;
                Move3 = Geodude.Move3;
                Move4 = Geodude.Move4;
                break;

            case "Graveler":
                Move1 = Graveler.Move1;
                Move2 = Graveler.Move2;
                Move3 = Graveler.Move3;
                Move4 = Graveler.Move4;
                break;

            case "Slowpoke":
                Move1 = "Tackle";
                Move2 = "Water Gun";
                Move3 = string.Empty;
                Move4 = string.Empty;
                break;

            case "Gastly":
                Move1 = "Lick";
                Move2 = "Night Shade";
                Move3 = string.Empty;
                Move4 = string.Empty;
                break;

            case "Grimer":
                Move1 = "Acid";
                Move2 = "Sludge";
                Move3 = "Poison Gas";
                Move4 = string.Empty;
                break;
		}
	}//End of Move Checker

	//Checking MoveForEnemy To see what moved Pokemon has
	public void EnemyMoveChecker()
	{
		// The same lookup for the opponent, keyed on CurrentEnemyPokemon. It must run after a
		// ChangeCurrent method has set that name and before EnemyUseMove draws. Its list is
		// separate from the player's: some names read the same class fields, some literal lists
		// differ from the player's entry for the same name, and some names appear only here. An
		// unmatched name keeps the previous opponent's moves.
		switch(CurrentEnemyPokemon)
		{			
			// Here the opponent gets a single literal move, where the player's entry for this name
			// reads the class fields.
			case "Charmander":
			EnemyMove1 = "Scratch";
			EnemyMove2 = string.Empty;
			EnemyMove3 = string.Empty;
			EnemyMove4 = string.Empty;
			break;		
			
			case "Charmeleon":
			EnemyMove1 = Charmeleon.Move1;
			EnemyMove2 = Charmeleon.Move2;
			EnemyMove3 = Charmeleon.Move3;
			EnemyMove4 = Charmeleon.Move4;
			break;
			
			case "Charizard":
			EnemyMove1 = Charizard.Move1;
			EnemyMove2 = Charizard.Move2;
			EnemyMove3 = Charizard.Move3;
			EnemyMove4 = Charizard.Move4;
			break;
			
			case "Bulbasaur":
			EnemyMove1 = Bulbasaur.Move1;
			EnemyMove2 = Bulbasaur.Move2;
			EnemyMove3 = Bulbasaur.Move3;
			EnemyMove4 = Bulbasaur.Move4;
			break;
			
			case "Ivysaur":
			EnemyMove1 = "Attack";
			EnemyMove2 = "Razor Leaf";
			EnemyMove3 = "Vine Whip";
			EnemyMove4 = "Tackle";
			break;
			
			case "Venusaur":
			EnemyMove1 = Venusaur.Move1;
			EnemyMove2 = Venusaur.Move2;
			EnemyMove3 = Venusaur.Move3;
			EnemyMove4 = Venusaur.Move4;
			break;
			
			case "Squirtle":
			EnemyMove1 = Squirtle.Move1;
			EnemyMove2 = Squirtle.Move2;
			EnemyMove3 = Squirtle.Move3;
			EnemyMove4 = Squirtle.Move4;
			break;
			
			case "Wartortle":
			EnemyMove1 = Wartortle.Move1;
			EnemyMove2 = Wartortle.Move2;
			EnemyMove3 = Wartortle.Move3;
			EnemyMove4 = Wartortle.Move4;
			break;
			
			case "Blastoise":
			EnemyMove1 = Blastoise.Move1;
			EnemyMove2 = Blastoise.Move2;
			EnemyMove3 = Blastoise.Move3;
			EnemyMove4 = Blastoise.Move4;
			break;

			case "Caterpie":
			EnemyMove1 = "Tackle";
			EnemyMove2 = string.Empty;
			EnemyMove3 = string.Empty;
			EnemyMove4 = string.Empty;
			break;
			
			case "Metapod":
			EnemyMove1 = "Tackle";
			EnemyMove2 = string.Empty;
			EnemyMove3 = string.Empty;
			EnemyMove4 = string.Empty;
			break;
			
			case "Weedle":
			EnemyMove1 = "Tackle";
			EnemyMove2 = string.Empty;
			EnemyMove3 = string.Empty;
			EnemyMove4 = string.Empty;
			break;
			
			case "Kakuna":
			EnemyMove1 = "Tackle";
			EnemyMove2 = string.Empty;
			EnemyMove3 = string.Empty;
			EnemyMove4 = string.Empty;
			break;
			
			case "Beedrill":
			EnemyMove1 = "Tackle";
			EnemyMove2 = string.Empty;
			EnemyMove3 = string.Empty;
			EnemyMove4 = string.Empty;
			break;
			
			case "Pidgey":
			EnemyMove1 = Pidgey.Move1;
			EnemyMove2 = Pidgey.Move2;
			EnemyMove3 = Pidgey.Move3;
			EnemyMove4 = Pidgey.Move4;
			break;
			
			case "Pidgeotto":
			EnemyMove1 = Pidgeotto.Move1;
			EnemyMove2 = Pidgeotto.Move2;
			EnemyMove3 = Pidgeotto.Move3;
			EnemyMove4 = Pidgeotto.Move4;
			break;
			
			case "Pidgeot":
			EnemyMove1 = Pidgeot.Move1;
			EnemyMove2 = Pidgeot.Move2;
			EnemyMove3 = Pidgeot.Move3;
			EnemyMove4 = Pidgeot.Move4;
			break;
			
			case "Spearow":
			EnemyMove1 = Spearow.Move1;
			EnemyMove2 = Spearow.Move2;
			EnemyMove3 = Spearow.Move3;
			EnemyMove4 = Spearow.Move4;
			break;
			
			case "Fearow":
			EnemyMove1 = Fearow.Move1;
			EnemyMove2 = Fearow.Move2;
			EnemyMove3 = Fearow.Move3;
			EnemyMove4 = Fearow.Move4;
			break;
			
			case "Rattata":
			EnemyMove1 = Rattata.Move1;
			EnemyMove2 = Rattata.Move2;
			EnemyMove3 = Rattata.Move3;
			EnemyMove4 = Rattata.Move4;
			break;
			
			case "Raticate":
			EnemyMove1 = Raticate.Move1;
			EnemyMove2 = Raticate.Move2;
			EnemyMove3 = Raticate.Move3;
			EnemyMove4 = Raticate.Move4;
			break;


            case "Ekans":
                EnemyMove1 = Ekans.Move1;
                EnemyMove2 = Ekans.Move2;
                EnemyMove3 = Ekans.Move3;
                EnemyMove4 = Ekans.Move4;
                break;

            case "Arbok":
                EnemyMove1 = Arbok.Move1;
                EnemyMove2 = Arbok.Move2;
                EnemyMove3 = Arbok.Move3;
                EnemyMove4 = Arbok.Move4;
                break;

            case "Pikachu":
                EnemyMove1 = Pikachu.Move1;
                EnemyMove2 = Pikachu.Move2;
                EnemyMove3 = Pikachu.Move3;
                EnemyMove4 = Pikachu.Move4;
                break;

            case "Jigglypuff":
                EnemyMove1 = "Tackle";
                EnemyMove2 = "Pound";
                EnemyMove3 = string.Empty;
                EnemyMove4 = string.Empty;
                break;

            case "Zubat":
                EnemyMove1 = Zubat.Move1;
                EnemyMove2 = Zubat.Move2;
                EnemyMove3 = Zubat.Move3;
                EnemyMove4 = Zubat.Move4;
                break;

            case "Golbat":
                EnemyMove1 = Golbat.Move1;
                EnemyMove2 = Golbat.Move2;
                EnemyMove3 = Golbat.Move3;
                EnemyMove4 = Golbat.Move4;
                break;

            // Two moves, so EnemyUseMove's second test applies and n is 1 or 2.
            case "Oddish":
                EnemyMove1 = "Absorb";
                EnemyMove2 = "Acid";
                EnemyMove3 = string.Empty;
                EnemyMove4 = string.Empty;
                break;

            case "Paras":
                EnemyMove1 = Paras.Move1;
                EnemyMove2 = Paras.Move2;
                EnemyMove3 = Paras.Move3;
                EnemyMove4 = Paras.Move4;
                break;


            // Three moves with only EnemyMove4 empty, so EnemyUseMove draws n from 1 to 3.
            case "Meowth":
                EnemyMove1 = "Scratch";
                EnemyMove2 = "Bite";
                EnemyMove3 = "Tackle";
                EnemyMove4 = string.Empty;
                break;

            case "Mankey":
                EnemyMove1 = Mankey.Move1;
                EnemyMove2 = Mankey.Move2;
                EnemyMove3 = Mankey.Move3;
                EnemyMove4 = Mankey.Move4;
                break;

            case "Growlithe":
                EnemyMove1 = "Take Down";
                EnemyMove2 = "Bite";
                EnemyMove3 = "Ember";
                EnemyMove4 = string.Empty;
                break;

            case "Poliwag":
                EnemyMove1 = "Attack";
                EnemyMove2 = "Bubble";
                EnemyMove3 = "Water Gun";
                EnemyMove4 = string.Empty;
                break;

            case "Abra":
                EnemyMove1 = Abra.Move1;
                EnemyMove2 = Abra.Move2;
                EnemyMove3 = Abra.Move3;
                EnemyMove4 = Abra.Move4;
                break;


            case "Machop":
                EnemyMove1 = "Low Kick";
                EnemyMove2 = "Karate Chop";
                EnemyMove3 = string.Empty;
                EnemyMove4 = string.Empty;
                break;

            case "Geodude":
                EnemyMove1 = Geodude.Move1;
                EnemyMove2 = Geodude.Move2;
                EnemyMove3 = Geodude.Move3;
                EnemyMove4 = Geodude.Move4;
                break;

            case "Graveler":
                EnemyMove1 = Graveler.Move1;
                EnemyMove2 = Graveler.Move2;
                EnemyMove3 = Graveler.Move3;
                EnemyMove4 = Graveler.Move4;
                break;


            case "Slowpoke":
                EnemyMove1 = "Tackle";
                EnemyMove2 = "Water Gun";
                EnemyMove3 = string.Empty;
                EnemyMove4 = string.Empty;
                break;

            case "Grimer":
                EnemyMove1 = "Poison Gas";
                EnemyMove2 = "Acid";
                EnemyMove3 = "Sludge";
                EnemyMove4 = string.Empty;
                break;

            case "Gastly":
                EnemyMove1 = "Lick";
                EnemyMove2 = "Night Shade";
                EnemyMove3 = string.Empty;
                EnemyMove4 = string.Empty;
                break;

            case "Onix":
                EnemyMove1 = Onix.Move1;
                EnemyMove2 = Onix.Move2;
                EnemyMove3 = Onix.Move3;
                EnemyMove4 = Onix.Move4;
                break;


            // All four slots are filled, so EnemyUseMove keeps its full 1 to 4 range.
            case "Voltorb":
                EnemyMove1 = "Shock Charge";
                EnemyMove2 = "Attack";
                EnemyMove3 = "Tackle";
                EnemyMove4 = "Swift";
                break;


            case "Exeggcute":
                EnemyMove1 = "Attack";
                EnemyMove2 = "Confusion";
                EnemyMove3 = string.Empty;
                EnemyMove4 = string.Empty;
                break;

            case "Cubone":
                EnemyMove1 = "Headbutt";
                EnemyMove2 = "Bone Club";
                EnemyMove3 = string.Empty;
                EnemyMove4 = string.Empty;
                break;

            case "Horsea":
                EnemyMove1 = "Water Gun";
                EnemyMove2 = "Bubble";
                EnemyMove3 = "Attack";
                EnemyMove4 = string.Empty;
                break;
		}
	}//End of Enemy Move Checker

	//Gets the Enemy's exp to give player.
	int PokemonBaseExperience()
	{
		// Base value per opponent name, read by SummedExperience. The 0 stays for any name with no
		// case, including an empty or null CurrentEnemyPokemon; in C# a null switch value matches
		// no string case, so it doesn't throw.
		int toReturn = 0;
		
		// Matching is exact and case-sensitive, so each label must equal, character for character,
		// the name passed to the ChangeCurrent methods, including joined words, underscores and
		// apostrophes.
		switch(CurrentEnemyPokemon)
		{
			case "Bulbasaur":
				toReturn = 64;
				break;

			case "Ivysaur":
				toReturn = 141;
				break;

			case "Venusaur":
				toReturn = 208;
				break;

			case "Charmander":
				toReturn = 65;
				break;

			case "Charmeleon":
				toReturn = 142;
				break;

			case "Charizard":
				toReturn = 209;
				break;

			case "Squirtle":
				toReturn = 66;
				break;

			case "Wartortle":
				toReturn = 143;
				break;

			case "Blastoise":
				toReturn = 210;
				break;

			case "Caterpie":
				toReturn = 53;
				break;

			case "Metapod":
				toReturn = 72;
				break;

			case "Butterfree":
				toReturn = 160;
				break;

			case "Weedle":
				toReturn = 52;
				break;

			case "Kakuna":
				toReturn = 71;
				break;

			case "Beedrill":
				toReturn = 159;
				break;

			case "Pidgey":
				toReturn = 55;
				break;

			case "Pidgeotto":
				toReturn = 113;
				break;

			case "Pidgeot":
				toReturn = 172;
				break;

			case "Rattata":
				toReturn = 57;
				break;

			case "Raticate":
				toReturn = 116;
				break;

			case "Spearow":
				toReturn = 58;
				break;

			case "Fearow":
				toReturn = 162;
				break;

			case "Ekans":
				toReturn = 62;
				break;

			case "Arbok":
				toReturn = 147;
				break;

			case "Pikachu":
				toReturn = 82;
				break;

			case "Raichu":
				toReturn = 122;
				break;

			case "Sandshrew":
				toReturn = 93;
				break;

			case "Sandslash":
				toReturn = 163;
				break;

			case "Nidoran":
				toReturn = 59;
				break;

			case "Nidorina":
				toReturn = 117;
				break;

			case "Nidoqueen":
				toReturn = 194;
				break;

			case "Nidoran_m":
				toReturn = 60;
				break;

			case "Nidorino":
				toReturn = 118;
				break;

			case "Nidoking":
				toReturn = 195;
				break;

			case "Clefairy":
				toReturn = 68;
				break;

			case "Clefable":
				toReturn = 129;
				break;
				
			case "Vulpix":
				toReturn = 63;
				break;
				
			case "Ninetales":
				toReturn = 178;
				break;

			case "Jigglypuff":
				toReturn = 76;
				break;

			case "Wigglytuff":
				toReturn = 109;
				break;

			case "Zubat":
				toReturn = 54;
				break;

			case "Golbat":
				toReturn = 171;
				break;

			case "Oddish":
				toReturn = 78;
				break;

			case "Gloom":
				toReturn = 132;
				break;

			case "Vileplume":
				toReturn = 184;
				break;

			case "Paras":
				toReturn = 70;
				break;

			case "Parasect":
				toReturn = 128;
				break;

			case "Venonat":
				toReturn = 75;
				break;

			case "Venomoth":
				toReturn = 138;
				break;

			case "Diglett":
				toReturn = 81;
				break;

			case "Dugtrio":
				toReturn = 153;
				break;

			case "Meowth":
				toReturn = 69;
				break;

			case "Persian":
				toReturn = 148;
				break;

			case "Psyduck":
				toReturn = 80;
				break;

			case "Golduck":
				toReturn = 174;
				break;

			case "Mankey":
				toReturn = 74;
				break;

			case "Primeape":
				toReturn = 149;
				break;

			case "Growlithe":
				toReturn = 91;
				break;

			case "Arcanine":
				toReturn = 213;
				break;

			case "Poliwag":
				toReturn = 77;
				break;

			case "Poliwhirl":
				toReturn = 131;
				break;

			case "Poliwrath":
				toReturn = 185;
				break;

			case "Abra":
				toReturn = 75;
				break;

			case "Kadabra":
				toReturn = 145;
				break;

			case "Alakazam":
				toReturn = 186;
				break;

			case "Machop":
				toReturn = 75;
				break;

			case "Machoke":
				toReturn = 146;
				break;

			case "Machamp":
				toReturn = 193;
				break;

			case "Bellsprout":
				toReturn = 84;
				break;

			case "Weepinbell":
				toReturn = 151;
				break;

			case "Victreebel":
				toReturn = 191;
				break;

			case "Tentacool":
				toReturn = 105;
				break;

			case "Tentacruel":
				toReturn = 205;
				break;


			case "Geodude":
				toReturn = 73;
				break;

			case "Graveler":
				toReturn = 134;
				break;

			case "Golem":
				toReturn = 177;
				break;


			case "Ponyta":
				toReturn = 152;
				break;

			case "Rapidash":
				toReturn = 192;
				break;


			case "Slowpoke":
				toReturn = 99;
				break;

			case "Slowbro":
				toReturn = 164;
				break;


			case "Magnemite":
				toReturn = 89;
				break;

			case "Magnetron":
				toReturn = 161;
				break;


			case "Farfetch'd":
				toReturn = 94;
				break;


			case "Doduo":
				toReturn = 96;
				break;

			case "Dodrio":
				toReturn = 158;
				break;


			case "Seel":
				toReturn = 100;
				break;

			case "Dewgong":
				toReturn = 176;
				break;


			case "Grimer":
				toReturn = 90;
				break;

			case "Muk":
				toReturn = 157;
				break;


			case "Shellder":
				toReturn = 97;
				break;

			case "Cloyster":
				toReturn = 203;
				break;


			case "Gastly":
				toReturn = 95;
				break;

			case "Hunter":
				toReturn = 126;
				break;

			case "Gengar":
				toReturn = 190;
				break;


			case "Onix":
				toReturn = 108;
				break;



			case "Drowzee":
				toReturn = 102;
				break;

			case "Hypno":
				toReturn = 165;
				break;


			case "Krabby":
				toReturn = 115;
				break;

			case "Kingler":
				toReturn = 206;
				break;


			case "Voltorb":
				toReturn = 103;
				break;

			case "Electrode":
				toReturn = 150;
				break;


			case "Exeggcute":
				toReturn = 98;
				break;

			case "Exeggutor":
				toReturn = 212;
				break;

			
			case "Cubone":
				toReturn = 87;
				break;

			case "Marowak":
				toReturn = 124;
				break;


			case "Hitmonlee":
				toReturn = 139;
				break;

			case "Hitmonchan":
				toReturn = 140;
				break;


			case "Lickitung":
				toReturn = 127;
				break;


			case "Koffing":
				toReturn = 114;
				break;

			case "Weezing":
				toReturn = 173;
				break;


			case "Rhyhorn":
				toReturn = 135;
				break;

			case "Rhydon":
				toReturn = 204;
				break;


			// The largest value in the table. At level 100 from a trainer it gives floor(1.5 × 100
			// × 255 ÷ 7) = floor(5464.29) = 5464.
			case "Chansey":
				toReturn = 255;
				break;


			case "Tangela":
				toReturn = 166;
				break;


			case "Kangaskhan":
				toReturn = 175;
				break;


			case "Horsea":
				toReturn = 83;
				break;

			case "Seadra":
				toReturn = 155;
				break;


			case "Goldeen":
				toReturn = 111;
				break;

			case "Seaking":
				toReturn = 170;
				break;


			case "Staryu":
				toReturn = 106;
				break;

			case "Starmie":
				toReturn = 207;
				break;


			case "MrMime":
				toReturn = 136;
				break;


			case "Scyther":
				toReturn = 187;
				break;


			case "Jynx":
				toReturn = 137;
				break;


			case "Electabuzz":
				toReturn = 156;
				break;


			case "Magmar":
				toReturn = 167;
				break;


			case "Pinsir":
				toReturn = 200;
				break;


			case "Tauros":
				toReturn = 211;
				break;


			// The smallest nonzero value. A level 10 wild win gives floor(10 × 20 ÷ 7) =
			// floor(28.57) = 28.
			case "Magikarp":
				toReturn = 20;
				break;

			case "Gyarados":
				toReturn = 214;
				break;


			case "Lapras":
				toReturn = 219;
				break;


			case "Ditto":
				toReturn = 61;
				break;


			case "Eevee":
				toReturn = 92;
				break;

			case "Vaporeon":
				toReturn = 196;
				break;

			case "Joltean":
				toReturn = 197;
				break;

			case "Flareon":
				toReturn = 198;
				break;


			case "Porygon":
				toReturn = 130;
				break;


			case "Omanyte":
				toReturn = 99;
				break;

			case "Omastar":
				toReturn = 199;
				break;


			case "Kabuto":
				toReturn = 99;
				break;

			case "Kabutops":
				toReturn = 199;
				break;


			case "Aerodactyl":
				toReturn = 202;
				break;


			case "Snorlax":
				toReturn = 154;
				break;



			case "Articuno":
				toReturn = 215;
				break;

			case "Zapdos":
				toReturn = 216;
				break;

			case "Moltres":
				toReturn = 217;
				break;


			case "Dratini":
				toReturn = 67;
				break;

			case "Dragonair":
				toReturn = 144;
				break;

			case "Dragonite":
				toReturn = 218;
				break;


			case "Mewtwo":
				toReturn = 220;
				break;

			case "Mew":
				toReturn = 64;
				break;

			case "Lugia":
				toReturn = 220;
				break;

			case "HoOh":
				toReturn = 220;
				break;


			case "Deoxys":
				toReturn = 215;
				break;
				
		}
		// Returned as an int; SummedExperience multiplies it by the float factor before flooring.
		return toReturn;
	}//End of PokemonBaseExperience

}//END OF CLASS
