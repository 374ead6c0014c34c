/*
 * Runs the turn-by-turn combat of a creature battle. ExecuteMove and EnemyExecuteMove set a move's
 * type, power, sound and animation, then pass the move type to one of four damage routines, chosen
 * by whether the defender has a second type. Each routine turns the attacker's level,
 * attack-to-defense ratio and move power into a base figure. It multiplies that by a randomised
 * effectiveness factor taken from nested switches on the defender's types and hands the rounded
 * result to HealthDealer. HealthDealer lowers the defender's health and calls CheckHealth, which
 * either lets that side attack again or calls Die; Die starts WaitPanel, which shows a closing
 * line and then loads the menu or starts the win sequence. The scene named "3" is treated
 * specially: only there are the shared Stat_ values lowered and the Three object updated.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Expects a MoveList and an AudioSource on the same GameObject, both fetched in Awake. The
/// animators, battle panel and health components are set through the inspector or by other code
/// before the first move runs.
/// </summary>
public class MoveExecuter : MonoBehaviour {

	/// <summary>
	/// Animator of the player's creature. ExecuteMove plays its attack states on it.
	/// </summary>
	public Animator currentAnimation;
    /// <summary>
    /// Animator of the current opponent. ChangeEnemyAnimation replaces it together with enemyCH, so
    /// animation and damage always target the same enemy.
    /// </summary>
    public Animator currentEnemyAnimation;

	public GameObject MyArea;

    /// <summary>
    /// Set to true only by Die(1). Nothing in this class sets it back to false, so once the
    /// player's creature faints it stays true for this component's lifetime.
    /// </summary>
    [HideInInspector]
    public bool died;
    /// <summary>
    /// Set to true only by Die(2) and never cleared here. It works like died, but for the opponent.
    /// </summary>
    [HideInInspector]
    public bool enemy_died;
    /// <summary>
    /// Battle panel that Start shows two seconds after the scene begins. WaitPanel hides it again
    /// once either side faints.
    /// </summary>
    public BattlePanel_Story bp;
    /// <summary>
    /// Health component of the current opponent. HealthDealer lowers its currentHealth field
    /// directly, and ChangeEnemyAnimation swaps it when a new enemy is set.
    /// </summary>
    [HideInInspector]
    public CurrentHealth enemyCH;

    /// <summary>
    /// Sibling MoveList component. It supplies the creature names, levels, stat classes, the shared
    /// Stat_ health record and the battle text field.
    /// </summary>
    private MoveList mL;
    /// <summary>
    /// Health component of the player's creature. HealthDealer calls its Subtract method and
    /// BodyDamage coroutine. This class never assigns it, so it must be set before the enemy's
    /// first hit.
    /// </summary>
    [HideInInspector]
    public CurrentHealth cH;
    /// <summary>
    /// Gates the move switch in ExecuteMove. CheckHealth sets it back to true after the player
    /// survives a hit, and Die(1) sets it to false.
    /// </summary>
    [HideInInspector]
    public bool canAttack = true;
    /// <summary>
    /// Gates the whole of EnemyExecuteMove, including its sound and damage. CheckHealth(2) sets it
    /// to true in scene "3", and Die(2) clears it.
    /// </summary>
    [HideInInspector]
    public bool e_canAttack = true;
    /// <summary>
    /// Power of the player's most recent move. EnemyDealDamage and EnemyDealDualDamage read it, and
    /// every move in ExecuteMove sets it to 40.
    /// </summary>
    int Base;
    /// <summary>
    /// Power of the enemy's most recent move. DealDamage and DealDualDamage read it, and every move
    /// in EnemyExecuteMove sets it to 40.
    /// </summary>
    int EnemyBase;
    /// <summary>
    /// The player's primary type. It is the defending row when the enemy attacks. It is also
    /// compared with MyHitType to decide the 1.5 same-type bonus on the player's own hits.
    /// </summary>
    public PokemonType MyType;
    /// <summary>
    /// The player's second type. None, the enum's zero value and so the default, marks a
    /// single-typed creature, and enemy hits then go to DealDamage instead of DealDualDamage.
    /// </summary>
    public PokemonType MyType2;
    /// <summary>
    /// The opponent's primary type. It keys the rows of the enemy-side damage routines and is
    /// compared with EnemyHitType for the enemy's same-type bonus.
    /// </summary>
    public PokemonType EnemyType;
    /// <summary>
    /// The opponent's second type. None sends the player's hits to EnemyDealDamage, and any other
    /// value sends them to EnemyDealDualDamage.
    /// </summary>
    public PokemonType EnemyType2;

    /// <summary>
    /// Type of the player's last move. It keeps its value between calls, so a move name that
    /// matches no case in ExecuteMove reuses the previous type and power.
    /// </summary>
    public PokemonType MyHitType;
    /// <summary>
    /// Type of the enemy's last move. The enemy-side bonus test and the effectiveness lookup in
    /// DealDamage and DealDualDamage both use it.
    /// </summary>
    public PokemonType EnemyHitType;

    /// <summary>
    /// Clips are swapped into the single AudioSource before it plays. One source serves both sides,
    /// so each move's clip replaces whatever the other side used last.
    /// </summary>
    public AudioClip Tackle;
    public AudioClip Acid;
    public AudioClip Scratch;



    /// <summary>
    /// AudioSource found on this GameObject in Awake. Play always uses the clip that was assigned
    /// most recently.
    /// </summary>
    AudioSource a;

    /// <summary>
    /// Unity runs Awake before Start, so mL, a and, in scene "3", three are ready before the
    /// delayed panel appears or any move can be executed.
    /// </summary>
    void Awake()
    {
       

        mL = GetComponent<MoveList>();
        a = GetComponent<AudioSource>();

        // The Three object is looked up only in the scene named "3"; in every other scene three
        // stays null. CheckHealth(1) only uses it inside a scene "3" check.
        if (SceneManager.GetActiveScene().name == "3")
        {
            // FindObjectOfType returns the first active loaded object of that type, or null if
            // there is none.
            three = FindObjectOfType<Three>();
        }


    }
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the two-second wait delays only the panel
    /// and does not block other scripts.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForSeconds(2f);
        // Activating the panel here is what first exposes the battle controls, two seconds after
        // this object starts.
        bp.gameObject.SetActive(true);
    }

    /// <summary>
    /// Handles the player's chosen move by name. It sets the move's type, power and clip, plays the
    /// animation for the player's creature, plays the sound and applies damage to the enemy. Move
    /// names are compared as exact, case-sensitive strings.
    /// </summary>
    public void ExecuteMove(string move)
    {

        // canAttack is false after Die(1) and true again after CheckHealth sees the player survive
        // a hit.
        if(canAttack == true)
        {
            float animationLength = 0;
            switch (move)
            {

                // Tackle is Normal-type with power 40 for every creature; only the animation
                // depends on which creature is out. A creature other than the two named gets no
                // animation call, so its animator stays in its current state.
                case "Tackle":
                    {
                        MyHitType = PokemonType.Normal;
                        Base = 40;
                        a.clip = Tackle;
                        // Creature names come from MoveList as plain strings and must match
                        // exactly, including capitalisation.
                        if (mL.currentPokemon == "Bulbasaur")
                        {
                            // Layer -1 plays the first state with this name, and normalized time 0
                            // restarts it from its first frame even if it is already playing.
                            currentAnimation.Play("bulbasaur_tackle", -1, 0f);
                            animationLength = 1.9f;
                        }
                        if(mL.currentPokemon == "Squirtle")
                        {
                            currentAnimation.Play("squirtle_tackle", -1, 0f);
                            animationLength = 2.5f;
                        }
                        break;
                    }
                // Scratch is also Normal-type with power 40. It always plays the
                // charmander_scratch state, whichever creature is out.
                case "Scratch":
                    {
                        MyHitType = PokemonType.Normal;
                        Base = 40;
                        a.clip = Scratch;
                        currentAnimation.Play("charmander_scratch", -1, 0f);
                        animationLength = 1.5f;
                        break;
                    }
            }
        }
        // Plays whichever clip was assigned last; after Tackle or Scratch that is their own clip.
        a.Play();
        // A second type of None means the enemy is single-typed and gets the 0.5x to 2x table.
        // Otherwise the dual table also applies combined 0.25x and 4x factors.
        if(EnemyType2 == PokemonType.None)
        {
            EnemyDealDamage(MyHitType);
        }
        else
        {
            EnemyDealDualDamage(MyHitType);
        }
    }
    /// <summary>
    /// Opponent counterpart of ExecuteMove. It is keyed on mL.CurrentEnemyPokemon and drives
    /// currentEnemyAnimation. Its move set adds Acid, the only move here that is not Normal-type.
    /// </summary>
    public void EnemyExecuteMove(string move)
    {
        if (e_canAttack == true)
        {
            float animationLength = 0;
            switch (move)
            {

                case "Tackle":
                    {
                        EnemyHitType = PokemonType.Normal;
                        EnemyBase = 40;
                        a.clip = Tackle;
                        // Unlike the player's version, this is an else-if chain, so at most one
                        // tackle state is played per call.
                        if (mL.CurrentEnemyPokemon == "Bulbasaur")
                        {
                            currentEnemyAnimation.Play("bulbasaur_tackle", -1, 0f);
                            animationLength = 1.9f;
                        }
                        else if (mL.CurrentEnemyPokemon == "Squirtle")
                        {
                            currentEnemyAnimation.Play("squirtle_tackle", -1, 0f);
                            animationLength = 2.5f;
                        }
                        break;
                    }
                case "Scratch":
                    {
                        EnemyHitType = PokemonType.Normal;
                        EnemyBase = 40;
                        currentEnemyAnimation.Play("charmander_scratch", -1, 0f);
                        animationLength = 1.5f;
                        break;
                    }
                // Acid sets the Poison type, so it is the move that reaches the Poison entries of
                // the player's effectiveness tables.
                case "Acid":
                    {
                        EnemyHitType = PokemonType.Poison;
                        EnemyBase = 40;
                        currentEnemyAnimation.Play("grimer_acid", -1, 0f);
                        a.clip = Acid;
                        animationLength = 1.5f;
                        break;
                    }

            }
                // The sound and damage sit inside the e_canAttack check, so once Die(2) clears the
                // flag, further enemy moves do nothing at all.
                a.Play();

            // Chooses the player's table: None as the second type picks DealDamage, any other
            // value picks DealDualDamage.
            if(MyType2 == PokemonType.None)
            {
                DealDamage(EnemyHitType);
            }
            else
            {
                DealDualDamage(EnemyHitType);
            }
            }
    }
    /// <summary>
    /// Applies an enemy hit of type T to a single-typed player creature. It builds a base figure
    /// from the enemy's level and attack, the player's defense and EnemyBase. It then picks one of
    /// three randomised multipliers from the row for MyType and sends the rounded product to
    /// HealthDealer("Me"). A T in none of a row's lists, or a MyType with no case, leaves the
    /// method without dealing damage.
    /// </summary>
    void DealDamage(PokemonType T)
	{
		// Level term: level 5 gives (2 × 5) + 10 = 20, and level 50 gives 110.
		float p1 = (2 * mL.EnemyLevel) + 10;
		// p1 is a float, so this is a real division: 20 / 250 = 0.08 and 110 / 250 = 0.44.
		float p2 = p1 / 250;
		// Attacker-to-defender stat ratio. The division happens in the operand types of Attack and
		// Defense, and only its result is converted to float.
		float p3 = mL.CurrentEnemyPokemonClass.Attack / mL.currentPokemonClass.Defense;
		// Base figure before effectiveness. With p2 = 0.08, p3 = 1 and EnemyBase 40 it is 0.08 × 1
		// × 40 + 2 = 5.2. The + 2 keeps it at 2 or more whenever the other factors are not
		// negative.
		float p4 = (p2 * p3 * EnemyBase) + 2;

        // Same-type bonus: 1.5 when the enemy's move type equals the enemy's primary type,
        // otherwise 1. EnemyType2 is not checked, so a move matching only the second type gets no
        // bonus.
        float dmgmlt = 1; 
		if (EnemyHitType == EnemyType)
		{
			dmgmlt = 1.5f;
		}
        // Each multiplier draws its own random factor in [0.85, 1], and only the one chosen below
        // is used. Without the bonus M2 lies in 1.7–2.0, and with it in 2.55–3.0. Example: p4 =
        // 5.2 and M2 = 3.0 give RoundToInt(15.6) = 16.
        float M2 = (dmgmlt * 2) * Random.Range (0.85f, 1f);
		float M1 = (dmgmlt * 1) * Random.Range (0.85f, 1f);
		float M0_5 = (dmgmlt * 0.5f) * Random.Range (0.85f, 1f);

		// Rows are keyed on the defender's primary type. Inside a row the branches are tested in
		// order and the first match wins, so a type listed in two lists takes the earlier
		// multiplier.
		switch(MyType)
		{
		// Example for this row: Acid from a Poison-type enemy falls in the middle list. With p4 =
		// 5.2 and the bonus, M1 is 1.275–1.5, so the hit deals 6.63–7.8, rounded to 7 or 8.
		case PokemonType.Fire:
			{
				if(T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		// Tackle from a level-5 enemy with equal stats and no bonus lands in the middle list here.
		// That is 5.2 × 0.85–1 = 4.42–5.2, so 4 or 5 damage.
		case PokemonType.Water:
			{
				if(T == PokemonType.Grass || T == PokemonType.Electric)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		// Acid is in the M2 list for this row. From a Poison-type enemy with p4 = 5.2, the
		// multiplier of 2.55–3.0 gives 13.26–15.6, rounded to 13 to 16 damage.
		case PokemonType.Grass:
			{
				if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Bug)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType. Water)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		// Fighting is named in both the first and second lists, and the first wins, so it takes
		// M2. Dark reaches the empty branch and deals nothing, while Ghost is in the M1 list here.
		case PokemonType.Normal:
			{
				if(T == PokemonType.Fighting)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water
					|| T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Rock)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Dark)
				{
                        //immune;
				}
				break;
			}
		// Ground is in this row's M0_5 list. The dual rows that include Flying instead skip the
		// damage call for Ground.
		case PokemonType.Flying:
			{
				if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		// Tackle and Scratch are in the middle list here; Fire, Flying and Rock take M2.
		case PokemonType.Bug:
			{
				if(T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T ==PokemonType.Water || T == PokemonType.Bug)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		// Poison is named in both the M1 and M0_5 lists; the M1 test comes first, so Acid deals
		// normal damage. Tackle takes M0_5: p4 = 5.2 times 0.425–0.5 gives 2.21–2.6, so 2 or 3
		// damage.
		case PokemonType.Rock:
			{
				if(T == PokemonType.Fighting || T == PokemonType.Water || T ==PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Grass)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
			// Acid against this row takes M0_5. With the 1.5 bonus that factor is 0.6375–0.75, so
			// p4 = 5.2 yields 3.3–3.9, rounded to 3 or 4.
			case PokemonType.Poison:
			{
				if(T == PokemonType.Ground || T == PokemonType.Physic)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Flying || T ==PokemonType.Rock || T == PokemonType.Metal)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
			// Dark is named in both the M1 and M0_5 lists; M1 is tested first, so Dark moves deal
			// normal damage here.
			case PokemonType.Fighting:
			{
				if(T == PokemonType.Flying || T == PokemonType.Physic)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal || T == PokemonType.Ground)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
			// Tackle and Scratch take M0_5 in this row, while Acid is in the M1 list.
			case PokemonType.Metal:
			{
				if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Poison)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
			// Ground is the only M2 entry here, and Flying and Electric take M0_5.
			case PokemonType.Electric:
			{
				if(T == PokemonType.Ground)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire || T == PokemonType.Fighting)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Flying || T == PokemonType.Electric)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		// Normal and Fighting appear in none of these lists, so Tackle and Scratch leave a
		// creature of this type without damage.
		case PokemonType.Ghost:
			{
				if(T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M2));
				}
				else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock || T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M1));
				}
				else if(T == PokemonType.Bug || T == PokemonType.Poison)
				{
					HealthDealer("Me", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		}
	}
	/// <summary>
	/// Dual-typed version of DealDamage for the player's creature. The base figure and bonus are
	/// built the same way, then a switch on MyType and an inner test on MyType2 pick one of five
	/// multipliers from 0.25x to 4x. Pairs are matched in the exact order stored in the two fields,
	/// and a pair without a case deals no damage. A branch of the form T != X skips the damage call
	/// for type X alone.
	/// </summary>
	void DealDualDamage(PokemonType T)
	{
		float p1 = (2 * mL.EnemyLevel) + 10;
		float p2 = p1 / 250;
		float p3 = mL.CurrentEnemyPokemonClass.Attack / mL.currentPokemonClass.Defense;
		float p4 = (p2 * p3 * EnemyBase) + 2;

		float dmgmlt = 1; 
		if (EnemyHitType == EnemyType)
		{
			dmgmlt = 1.5f;
		}
		// M4 and M0_25 appear only in the dual routines. Without the bonus M4 lies in 3.4–4.0 and
		// M0_25 in 0.2125–0.25. Each factor is drawn separately, so two hits with identical inputs
		// can differ.
		float M4 = (dmgmlt * 4) * Random.Range (0.85f, 1f);
		float M2 = (dmgmlt * 2) * Random.Range (0.85f, 1f);
		float M1 = (dmgmlt * 1) * Random.Range (0.85f, 1f);
		float M0_5 = (dmgmlt * 0.5f) * Random.Range (0.85f, 1f);
		// At the minimum base figure of 2, M0_25 yields 0.425 to 0.5, which Mathf.RoundToInt turns
		// into 0 (it rounds a .5 to the even neighbour). Such a hit removes no health.
		float M0_25 = (dmgmlt * 0.25f) * Random.Range (0.85f, 1f);




		// Outer rows are keyed on the player's primary type; each row then tests MyType2.
		switch(MyType)
		{
		case PokemonType.Fire:
			{
				switch (MyType2)
				{
				// Ghost moves fail the final T != Ghost test and deal nothing. Every type missing
				// from the first two lists, Normal included, takes M1.
				case PokemonType.Normal:
					{
                            if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Ghost) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Rock is the only 4x entry. The final else gives M1 to everything not listed,
				// Ground included.
				case PokemonType.Flying:
					{
						if (T == PokemonType.Rock) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Water || T == PokemonType.Electric) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Metal) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass || T == PokemonType.Bug) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Physic is excluded by the final test, so Physic moves deal nothing to this pair.
				case PokemonType.Dark:
					{
						if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Physic) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				// This break leaves the MyType case. A MyType2 without an inner case reaches it
				// having dealt no damage.
				break;
			}
		case PokemonType.Water:
			{
				switch (MyType2)
				{
				// Grass takes M4 and Fire M0_25. A Fire hit with p4 = 5.2 and no bonus is 5.2 ×
				// 0.2125–0.25 = 1.1–1.3, rounded to 1.
				case PokemonType.Rock:
					{
						if (T == PokemonType.Grass) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Fire) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Electric is the only 4x entry. Ground is excluded by the final test and deals
				// nothing.
				case PokemonType.Flying:
					{
						if (T == PokemonType.Electric) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Rock) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Fighting) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// The final else has no exclusion, so every type not listed, including Normal,
				// takes M1.
				case PokemonType.Poison:
					{
						if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Ice is the only 0.25x entry and Water the only 0.5x entry for this pair.
				case PokemonType.Ice:
					{
						if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Water) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Ice) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Ghost and Dark join Electric, Grass and Bug in the M2 list; everything not
				// listed takes M1.
				case PokemonType.Physic:
					{
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Flying and Physic take M2 here, and Dark takes M0_5.
				case PokemonType.Fighting:
					{
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Fire and Water both take M0_25, and Dragon is the only M2 entry.
				case PokemonType.Dragon:
					{
						if (T == PokemonType.Dragon) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Metal) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Fire || T == PokemonType.Water) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		case PokemonType.Grass:
			{
				switch (MyType2)
				{
				// Grass is the only 0.25x entry. Tackle and Scratch fall to the final else and
				// take M1.
				case PokemonType.Poison:
					{
						if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Bug is the only 4x entry. With the largest M4 of 4.0 and p4 = 5.2, it deals
				// RoundToInt(20.8) = 21 damage.
				case PokemonType.Physic:
					{
						if (T == PokemonType.Bug) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Water || T == PokemonType.Electric ||  T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}

				}
				break;
			}
		// Normal has a single dual case; any other second type under Normal deals no damage.
		case PokemonType.Normal:
			{
				switch (MyType2)
				{
				case PokemonType.Flying:
					{
							// Ground is excluded by the final test, while Ghost reaches it and
							// takes M1.
							if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				}
				break;
			}
		// Flying as primary type has the most second-type cases. Flying/Normal repeats the lists
		// of Normal/Flying, so both orders of that pair behave alike.
		case PokemonType.Flying:
			{
				switch (MyType2)
				{
				case PokemonType.Bug:
					{
                            if (T == PokemonType.Rock) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Fire || T == PokemonType.Electric || T ==PokemonType.Ice || T == PokemonType.Flying) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Bug) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass || T == PokemonType.Fighting) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Grass, Fighting and Bug take M0_25, Poison M0_5, and Ground is excluded.
				case PokemonType.Poison:
					{
                            if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Poison) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						} else if(T!= PokemonType.Ground) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Ice and Rock take M2. Grass, Fighting, Flying, Bug and Metal take M0_5, and
				// Ground deals nothing.
				case PokemonType.Electric:
					{
                            if (T == PokemonType.Ice || T == PokemonType.Rock) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Ice takes M4. With p4 = 5.2 and no bonus that is 17.68–20.8, rounded to 18 to 21
				// damage.
				case PokemonType.Dragon:
					{
						if (T == PokemonType.Ice) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Rock || T == PokemonType.Dragon) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Rock is the only 4x entry here; Ground is again excluded by the last test.
				case PokemonType.Ice:
					{
						if(T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal )
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Same lists as the Normal/Flying case, so either stored order of these two types
				// gives the same result.
				case PokemonType.Normal:
					{
						if(T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				}
				break;
			}
		case PokemonType.Bug:
			{
				switch (MyType2)
				{
				// Same lists as the Flying/Bug case above, so either order of this pair behaves
				// alike.
				case PokemonType.Flying:
					{
						if(T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Bug)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Fire and Flying both take M4, and Ground and Grass both take M0_25. The final
				// else has no exclusion.
				case PokemonType.Grass:
					{
						if(T == PokemonType.Fire || T == PokemonType.Flying)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Water || T == PokemonType.Electric || T ==PokemonType.Fighting)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T == PokemonType.Ground || T == PokemonType.Grass)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Grass and Fighting take M0_25, and Poison and Bug take M0_5.
				case PokemonType.Poison:
					{
						if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				}
				break;
			}
		case PokemonType.Rock:
			{
				switch (MyType2)
				{
				// Same lists as the Water/Rock case, so Grass takes M4 and Fire M0_25 in either
				// order.
				case PokemonType.Water:
					{
						if(T == PokemonType.Grass)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground )
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison )
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T == PokemonType.Fire)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Grass and Water both take M4. Poison takes M0_25, and Electric is excluded by
				// the final test.
				case PokemonType.Ground:
					{
						if(T == PokemonType.Grass || T == PokemonType.Water)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T == PokemonType.Poison)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Electric)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Five types take M2 here, and Ground is excluded by the last test.
				case PokemonType.Flying:
					{
						if(T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal || T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				}
				break;
			}
		case PokemonType.Poison:
			{
				switch (MyType2)
				{
				// Same lists as the Grass/Poison case; Grass remains the only 0.25x entry.
				case PokemonType.Grass:
					{
						if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Grass)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Same lists as the Bug/Poison case, so the order of these two types does not
				// matter.
				case PokemonType.Bug:
					{
						if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Same lists as the Water/Poison case, with no 4x or 0.25x entries.
				case PokemonType.Water:
					{
						if(T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Grass, Fighting and Bug take M0_25; Ground is excluded by the final test.
				case PokemonType.Flying:
					{
						if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if( T == PokemonType.Poison)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Normal and Fighting reach the empty branch, so neither Tackle nor Scratch
				// damages this pair.
				case PokemonType.Ghost:
					{
						if(T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Grass)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Fighting)
						{
							//immune;
						}
						else
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				// Poison takes M0_25 and Electric is excluded; Water, Ice, Ground and Physic take
				// M2.
				case PokemonType.Ground:
					{
						if(T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Poison)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Electric)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				}
				break;
			}
		// Uses an if instead of an inner switch. Only a Water second type has rules here, and the
		// closing break ends the case for every second type.
		case PokemonType.Fighting:
			{
				if(MyType2 == PokemonType.Water)
				{
					if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
					{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
					}
					else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
					{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
					}
					else
					{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
					}
				}
					break;
				}
		// Only Metal/Electric has rules. Poison is excluded by the last test, and Flying and Metal
		// take M0_25.
		case PokemonType.Metal:
			{
				if(MyType2 == PokemonType.Electric)
				{
					if(T == PokemonType.Ground)
					{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
					}
					else if(T == PokemonType.Fire || T == PokemonType.Fighting)
					{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
					}
					else if(T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType. Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
					{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
					}
					else if(T == PokemonType.Flying || T == PokemonType.Metal)
					{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
					}
					else if(T != PokemonType.Poison)
					{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
					}
				}
				break;
			}
		// Electric/Metal repeats the Metal/Electric lists, so that pair behaves the same in either
		// order.
		case PokemonType.Electric:
			{
				switch (MyType2)
				{
				// Ground is excluded here; Ice and Rock take M2.
				case PokemonType.Flying:
					{
						if(T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				case PokemonType.Metal:
					{
						if(T == PokemonType.Ground)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Fighting)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType. Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Flying || T == PokemonType.Metal)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Poison)
						{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
                        break;
					}
				}
				break;
			}
		// Only Ghost/Poison has rules. The break inside the if and the one after it both leave
		// this case.
		case PokemonType.Ghost:
			{
				// Same lists as the Poison/Ghost case, so Normal and Fighting moves again deal
				// nothing.
				if(MyType2 == PokemonType.Poison)
				{
						if(T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
					}
						else if(T == PokemonType.Grass)
						{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
					}
						else if(T == PokemonType.Poison || T == PokemonType.Bug)
						{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
					}
						else if(T == PokemonType.Normal || T == PokemonType.Fighting)
						{
						//immune;
					}
						else
						{
						HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
					}
					break;
				}
				break;
			}
				// Only Dragon/Flying has rules, and they match those of Flying/Dragon.
				case PokemonType.Dragon:{
					if(MyType2 == PokemonType.Flying)
					{
							if(T == PokemonType.Ice)
							{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
						}
							else if(T == PokemonType.Rock || T == PokemonType.Dragon)
							{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
						}
							else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
							{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
						}
							else if(T == PokemonType.Grass)
							{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
						}
							else if(T != PokemonType.Ground)
							{
							HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
					break;
				}
			case PokemonType.Ice:
				{
					switch (MyType2)
					{
					// Same lists as the Water/Ice case: Ice takes M0_25 and Water M0_5.
					case PokemonType.Water:
						{
							if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
							}
							else if(T == PokemonType.Water)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
							}
							else if(T == PokemonType.Ice)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
							}
							else
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
							}
                            break;
						}
					// Same lists as the Flying/Ice case; Rock takes M4.
					case PokemonType.Flying:
						{
							if(T == PokemonType.Rock)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
							}
							else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
							}
							else if(T == PokemonType.Grass || T == PokemonType.Bug)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
							}
							else if(T != PokemonType.Ground)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
							}
                            break;
						}
					// Fire, Bug, Rock, Ghost, Dark and Metal take M2, Ice and Physic take M0_5,
					// and any other type takes M1.
					case PokemonType.Physic:
						{
							if(T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
							}
							else if(T == PokemonType.Ice || T == PokemonType.Physic)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
							}
							else
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
							}
                            break;
						}
					}
					break;
				}
			case PokemonType.Ground:
				{
					switch (MyType2)
					{
					// Same lists as the Rock/Ground case: Grass and Water take M4, and Electric is
					// excluded.
					case PokemonType.Rock:
						{
							if(T == PokemonType.Grass || T == PokemonType.Water )
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
							}
							else if(T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
							}
							else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
							}
							else if(T == PokemonType.Poison)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
							}
							else if(T != PokemonType.Electric)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
							}
                            break;
						}
					// Same lists as the Poison/Ground case, so that pair matches in either order.
					case PokemonType.Poison:
						{
							if(T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
							}
							else if(T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
							}
							else if(T == PokemonType.Poison)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_25));
							}
							else if(T != PokemonType.Electric)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
							}
                            break;
						}
					}
					break;
				}
			case PokemonType.Physic:
				{
					switch (MyType2)
					{
					// Same lists as the Water/Physic case.
					case PokemonType.Water:
						{
							if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
							}
							else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
							}
							else
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
							}
                            break;
						}
					// Same lists as the Grass/Physic case; Bug is the only 4x entry.
					case PokemonType.Grass:
						{
							if(T == PokemonType.Bug)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M4));
							}
							else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
							}
							else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
							}
							else
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
							}
                            break;
						}
					// These lists differ from the Ice/Physic case above, so swapping MyType and
					// MyType2 changes the outcome for this pair: a Water move takes M2 here and M1
					// there.
					case PokemonType.Ice:
						{
							if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M2));
							}
							else if(T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M0_5));
							}
							else
							{
								HealthDealer ("Me", Mathf.RoundToInt (p4 * M1));
							}
                            break;
						}
					}
					break;
				}
			}
	}
	/// <summary>
	/// Applies a player hit of type T to a single-typed enemy; the roles of DealDamage are swapped.
	/// The level and attack come from currentPokemonClass, the defense from
	/// CurrentEnemyPokemonClass, the power from Base, and the bonus from MyHitType matching MyType.
	/// Rows are keyed on EnemyType with the same lists as DealDamage, and the result goes to
	/// HealthDealer("Enemy").
	/// </summary>
	void EnemyDealDamage(PokemonType T)
	{
		// Uses the player's level: level 10 gives (2 × 10) + 10 = 30.
		float p1 = (2 * mL.currentPokemonClass.Level) + 10;
		// Real division again: 30 / 250 = 0.12.
		float p2 = p1 / 250;
		float p3 = mL.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
		// With p2 = 0.12, p3 = 1 and Base 40 this is 0.12 × 40 + 2 = 6.8.
		float p4 = (p2 * p3 * Base) + 2;

		float dmgmlt = 1; 
		// Both player moves are Normal, so this bonus applies only when the player's primary type
		// is Normal.
		if (MyHitType == MyType)
		{
			dmgmlt = 1.5f;
		}
		// Example: p4 = 6.8 and a Tackle landing on M1 without the bonus gives 5.78–6.8, so 6 or 7
		// damage. With the bonus, 8.67–10.2 gives 9 or 10.
		float M2 = (dmgmlt * 2) * Random.Range (0.85f, 1f);
		float M1 = (dmgmlt * 1) * Random.Range (0.85f, 1f);
		float M0_5 = (dmgmlt * 0.5f) * Random.Range (0.85f, 1f);

		// The rows and their first-match order are the same as in DealDamage, but they are keyed
		// on the enemy's primary type.
		switch(EnemyType)
		{
		// Tackle and Scratch fall in the middle list here, so a level-10 player with equal stats
		// deals 6 or 7.
		case PokemonType.Fire:
			{
			if(T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		case PokemonType.Water:
			{
			if(T == PokemonType.Grass || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		case PokemonType.Grass:
			{
			if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Bug)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType. Water)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		// Fighting again takes M2 because its first listing wins, and Dark moves deal nothing.
		case PokemonType.Normal:
			{
			if(T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water
	            || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Dark)
				{
                        //immune;
				}
				break;
			}
		case PokemonType.Flying:
			{
			if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		case PokemonType.Bug:
			{
			if(T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T ==PokemonType.Water || T == PokemonType.Bug)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		// Tackle takes M0_5 here. With p4 = 6.8 that is 2.89–3.4, which always rounds to 3.
		case PokemonType.Rock:
			{
			if(T == PokemonType.Fighting || T == PokemonType.Water || T ==PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Grass)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
			case PokemonType.Poison:
				{
                    if (T == PokemonType.Ground || T == PokemonType.Physic)
                    {
                        HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
                    }
                    else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
                        {
						HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
					}
					else if(T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)
					{
						HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
					}
				break;
			}
			case PokemonType.Fighting:
				{
			if(T == PokemonType.Flying || T == PokemonType.Physic)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal || T == PokemonType.Ground)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
			// Normal moves are in the M0_5 list, so Tackle and Scratch also deal 3 here at p4 =
			// 6.8.
			case PokemonType.Metal:
				{
			if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Poison)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
			case PokemonType.Electric:
				{
			if(T == PokemonType.Ground)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Flying || T == PokemonType.Electric)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
			// Normal and Fighting are in none of the lists, so the player's Tackle and Scratch
			// deal nothing to a creature of this type.
			case PokemonType.Ghost:
				{
			if(T == PokemonType.Ghost || T == PokemonType.Dark)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M2));
				}
			else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock || T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M1));
				}
			else if(T == PokemonType.Bug || T == PokemonType.Poison)
				{
					HealthDealer("Enemy", Mathf.RoundToInt(p4 * M0_5));
				}
				break;
			}
		}
	}
	/// <summary>
	/// Applies a player hit of type T to a dual-typed enemy. It builds the same base figure and
	/// bonus as EnemyDealDamage. It covers the same type pairs and lists as DealDualDamage, keyed
	/// on EnemyType then EnemyType2, and sends the result to HealthDealer("Enemy"). A pair without
	/// a case, or a type excluded by a T != X test, deals no damage.
	/// </summary>
	void EnemyDealDualDamage(PokemonType T)
	{
		float p1 = (2 * mL.currentPokemonClass.Level) + 10;
		float p2 = p1 / 250;
		float p3 = mL.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
		float p4 = (p2 * p3 * Base) + 2;

		// The bonus depends only on the player's primary type, as in the single-typed routine.
		float dmgmlt = 1; 
		if (MyHitType == MyType)
		{
			dmgmlt = 1.5f;
		}
		// Five factors are drawn even though only one is used. At p4 = 6.8 without the bonus, M4
		// gives 23.12–27.2 and M0_25 gives 1.445–1.7, so 23 to 27 and 1 or 2 damage.
		float M4 = (dmgmlt * 4) * Random.Range (0.85f, 1f);
		float M2 = (dmgmlt * 2) * Random.Range (0.85f, 1f);
		float M1 = (dmgmlt * 1) * Random.Range (0.85f, 1f);
		float M0_5 = (dmgmlt * 0.5f) * Random.Range (0.85f, 1f);
		float M0_25 = (dmgmlt * 0.25f) * Random.Range (0.85f, 1f);

		switch(EnemyType)
		{
		case PokemonType.Fire:
			{
				switch (EnemyType2)
				{
				// Tackle reaches the T != Ghost branch and takes M1: 6 or 7 damage at p4 = 6.8
				// without the bonus.
				case PokemonType.Normal:
					{
                        if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Ghost) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Flying:
					{
						if (T == PokemonType.Rock) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Water || T == PokemonType.Electric) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Metal) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass || T == PokemonType.Bug) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Dark:
					{
						if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Rock) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Physic) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		case PokemonType.Water:
			{
				switch (EnemyType2)
				{
				// Normal is in this pair's M0_5 list, so the player's Tackle deals 3 at p4 = 6.8.
				case PokemonType.Rock:
					{
						if (T == PokemonType.Grass) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Fire) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Tackle falls to the last test and takes M1, while Ground moves deal nothing to
				// this pair.
				case PokemonType.Flying:
					{
						if (T == PokemonType.Electric) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Rock) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Fighting) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Poison:
					{
						if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Ice:
					{
						if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Water) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Ice) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Physic:
					{
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Fighting:
					{
						if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Dragon:
					{
						if (T == PokemonType.Dragon) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Metal) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Fire || T == PokemonType.Water) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		case PokemonType.Grass:
			{
				switch (EnemyType2)
				{
				// Tackle and Scratch take M1 through the final else.
				case PokemonType.Poison:
					{
						if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						} else {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Physic:
					{
						if (T == PokemonType.Bug) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Water || T == PokemonType.Electric ||  T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}

				}
				break;
			}
		case PokemonType.Normal:
			{
				switch (EnemyType2)
				{
				// Ground is excluded. Normal moves reach the last test and take M1.
				case PokemonType.Flying:
					{
						if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		case PokemonType.Flying:
			{
				switch (EnemyType2)
				{
				// Rock takes M4: 23 to 27 damage at p4 = 6.8 without the bonus.
				case PokemonType.Bug:
					{
						if (T == PokemonType.Rock) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Fire || T == PokemonType.Electric || T ==PokemonType.Ice || T == PokemonType.Flying) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Bug) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass || T == PokemonType.Fighting) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Poison:
					{
						if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Poison) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						} else if(T!= PokemonType.Ground) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Electric:
					{
						if (T == PokemonType.Ice || T == PokemonType.Rock) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Dragon:
					{
						if (T == PokemonType.Ice) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						} else if (T == PokemonType.Rock || T == PokemonType.Dragon) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						} else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						} else if (T == PokemonType.Grass) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						} else if (T != PokemonType.Ground) {
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Ice:
					{
						if(T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal )
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Normal:
					{
						if(T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		case PokemonType.Bug:
			{
				switch (EnemyType2)
				{
				case PokemonType.Flying:
					{
						if(T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Grass:
					{
						if(T == PokemonType.Fire || T == PokemonType.Flying)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Water || T == PokemonType.Electric || T ==PokemonType.Fighting)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T == PokemonType.Ground || T == PokemonType.Grass)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Poison:
					{
						if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;

			}
		case PokemonType.Rock:
			{
				switch (EnemyType2)
				{
				case PokemonType.Water:
					{
						if(T == PokemonType.Grass)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground )
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison )
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T == PokemonType.Fire)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Normal is in this pair's M0_5 list, so Tackle deals 3 at p4 = 6.8.
				case PokemonType.Ground:
					{
						if(T == PokemonType.Grass || T == PokemonType.Water)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}	
						else if(T == PokemonType.Poison)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Electric)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Flying:
					{
						if(T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		case PokemonType.Poison:
			{
				switch (EnemyType2)
				{
				case PokemonType.Grass:
					{
						if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Grass)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Bug:
					{
						if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Water:
					{
						if(T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Flying:
					{
						if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if( T == PokemonType.Poison)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				// Normal and Fighting reach the empty branch, so the player's Tackle and Scratch
				// leave this enemy unharmed.
				case PokemonType.Ghost:
					{
						if(T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Grass)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Poison || T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Fighting)
						{
							//immune;
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Ground:
					{
						if(T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Poison)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Electric)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		// Only a Water second type has rules; any other second type under Fighting deals nothing.
		case PokemonType.Fighting:
			{
				if(EnemyType2 == PokemonType.Water)
				{
					if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
					}
					else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
					}
					else
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
					}
				}
				break;
			}
		// Tackle is in this pair's M0_5 list, and Poison is excluded by the last test.
		case PokemonType.Metal:
			{
				if(EnemyType2 == PokemonType.Electric)
				{
					if(T == PokemonType.Ground)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
					}
					else if(T == PokemonType.Fire || T == PokemonType.Fighting)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
					}
					else if(T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType. Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
					}
					else if(T == PokemonType.Flying || T == PokemonType.Metal)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
					}
					else if(T != PokemonType.Poison)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
					}
				}
				break;
			}
		case PokemonType.Electric:
			{
				switch (EnemyType2)
				{
				case PokemonType.Flying:
					{
						if(T == PokemonType.Ice || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Metal:
					{
						if(T == PokemonType.Ground)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Fighting)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType. Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Flying || T == PokemonType.Metal)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Poison)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		// Same lists as the Poison/Ghost case, so Normal and Fighting moves again deal nothing.
		case PokemonType.Ghost:
			{
				if(EnemyType2 == PokemonType.Poison)
				{
					if(T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
					}
					else if(T == PokemonType.Grass)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
					}
					else if(T == PokemonType.Poison || T == PokemonType.Bug)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
					}
					else if(T == PokemonType.Normal || T == PokemonType.Fighting)
					{
						//immune;
					}
					else
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
					}
					break;
				}
				break;
			}
		// Ice takes M4 and Grass M0_25, and Ground is excluded by the last test.
		case PokemonType.Dragon:
			{
				if(EnemyType2 == PokemonType.Flying)
				{
					if(T == PokemonType.Ice)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
					}
					else if(T == PokemonType.Rock || T == PokemonType.Dragon)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
					}
					else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
					}
					else if(T == PokemonType.Grass)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
					}
					else if(T != PokemonType.Ground)
					{
						HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
					}
					break;
				}
				break;
			}
		case PokemonType.Ice:
			{
				switch (EnemyType2)
				{
				case PokemonType.Water:
					{
						if(T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Water)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Ice)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Flying:
					{
						if(T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Grass || T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T != PokemonType.Ground)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Physic:
					{
						if(T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Ice || T == PokemonType.Physic)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		// Grass and Water take M4, and Electric is excluded by the last test.
		case PokemonType.Ground:
			{
				switch (EnemyType2)
				{
				case PokemonType.Rock:
					{
						if(T == PokemonType.Grass || T == PokemonType.Water )
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Poison)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Electric)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Poison:
					{
						if(T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else if(T == PokemonType.Poison)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_25));
						}
						else if(T != PokemonType.Electric)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		// Physic/Ice uses different lists from Ice/Physic, so the stored order of these two enemy
		// types changes the outcome for some moves.
		case PokemonType.Physic:
			{
				switch (EnemyType2)
				{
				case PokemonType.Water:
					{
						if(T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Grass:
					{
						if(T == PokemonType.Bug)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M4));
						}
						else if(T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Water || T == PokemonType.Electric ||  T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				case PokemonType.Ice:
					{
						if(T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M2));
						}
						else if(T == PokemonType.Ice || T == PokemonType.Physic)
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M0_5));
						}
						else
						{
							HealthDealer ("Enemy", Mathf.RoundToInt (p4 * M1));
						}
						break;
					}
				}
				break;
			}
		}
	}
	/// <summary>
	/// Applies rounded damage to one side, chosen by the exact strings "Me" for the player's
	/// creature and "Enemy" for the opponent; any other string does nothing. In scene "3" the
	/// shared Stat_ value is lowered too. In every scene the side's health component is reduced and
	/// its BodyDamage coroutine started.
	/// </summary>
	public void HealthDealer(string n, float dmg)
	{
		if(n == "Me")
		{
			// Only in scene "3" is the player's Stat_ health lowered and CheckHealth(1) called. In
			// other scenes a hit to the player never calls CheckHealth from this method.
			if(SceneManager.GetActiveScene().name == "3")
			{
                // The value may go below zero. Example: 3 health minus a 16-point hit leaves -13,
                // which CheckHealth treats as fainted.
                mL.Stat_.CurrentVal -= dmg;
				// CheckHealth runs before cH is updated, so Die(1) can begin before the health
				// component shows the hit.
				CheckHealth(1);
			}
            cH.Subtract(dmg);
			// Started on cH rather than on this component, so the coroutine belongs to cH and
			// stops if cH's GameObject is disabled or destroyed.
			cH.StartCoroutine(cH.BodyDamage());
		}

		if(n == "Enemy")
		{
    			if(SceneManager.GetActiveScene().name == "3")
			{
                    // Enemy health in the shared record uses its own CurrentVal_E field.
                    mL.Stat_.CurrentVal_E -= dmg;
			}
    			// The enemy's health field is lowered directly, not through a Subtract call.
    			enemyCH.currentHealth -= dmg;
    			// Called in every scene, but CheckHealth(2) only acts in scene "3".
    			CheckHealth(2);
			// Owned by enemyCH, so it ends if the enemy's GameObject is disabled or destroyed.
			enemyCH.StartCoroutine(enemyCH.BodyDamage());
		}
	}
    /// <summary>
    /// Assigned in Awake only in scene "3"; in any other scene it is null.
    /// </summary>
    Three three;
	/// <summary>
	/// Decides after a hit whether a side has fainted: i == 1 checks the player's Stat_.CurrentVal
	/// and i == 2 the enemy's Stat_.CurrentVal_E. The test is &lt;= 0, so health pushed below zero
	/// counts. A surviving side has its attack flag set back to true, and any other i does nothing.
	/// </summary>
	public void CheckHealth(int i)
	{
		if(i == 1)
		{
			if(SceneManager.GetActiveScene().name == "3")
			{
				// Copies the player's current and maximum health into Three before the faint test,
				// so Three also receives values at or below zero.
				three.health = mL.Stat_.CurrentVal;
                three.mxhealth = mL.Stat_.MaxVal;
				if(mL.Stat_.CurrentVal <= 0)
				{
					Die(1);
				}
				else
				{
					canAttack = true;
				}
			}
			else
			{
				// Outside scene "3", the same faint test runs on Stat_ without touching Three.
				if(mL.Stat_.CurrentVal <= 0)
				{
					
					Die(1);
				}
				else
				{
					canAttack = true;
				}
			}
		}
		if(i == 2)
		{
    			// The enemy check exists only for scene "3"; in other scenes neither Die(2) nor
    			// the e_canAttack reset happens here.
    			if(SceneManager.GetActiveScene().name == "3")
			{
				if(mL.Stat_.CurrentVal_E <= 0)
				{
					
					Die(2);
				}
				else
				{
					e_canAttack = true;
				}
			}
		}
	}
	/// <summary>
	/// Ends the battle for one side: num 1 is the player's creature and num 2 the opponent. It
	/// blocks that side's attacks, sets its died flag, sends "W" with 1 to the side's health
	/// GameObject and starts WaitPanel; any other num does nothing.
	/// </summary>
	public void Die(int num)
	{
		if(num == 1)
		{
			canAttack = false;
			died = true;
			// SendMessage calls a method named W on every MonoBehaviour of that GameObject. With
			// the default options, Unity logs an error if none has one.
			cH.SendMessage ("W", 1f);
            	// A loss closes the panel at once; a win waits 2 seconds first.
            	StartCoroutine (WaitPanel(0,"Lost"));
		}
		if(num == 2)
		{
			e_canAttack = false;
			enemy_died = true;
			enemyCH.SendMessage ("W", 1f);
            	StartCoroutine (WaitPanel(2,"Won"));
		}
	}
    /// <summary>
    /// Timed ending. It waits, hides the battle panel, waits one more second, then shows a line in
    /// the device language. After three seconds it either loads the Menu scene (d == "Lost") or
    /// clears the text and starts three.Win (d == "Won"). From Die this is 4 seconds to the menu on
    /// a loss and 6 seconds to Win on a win.
    /// </summary>
    IEnumerator WaitPanel(float seconds, string d)
    {
        yield return new WaitForSeconds(seconds);
        bp.gameObject.SetActive(false);

        yield return new WaitForSeconds(1f);
        if (d == "Lost")
        {
            // The line is chosen by Application.systemLanguage. Spanish, Korean, Portuguese and
            // Thai have their own text, and every other language uses the English default.
            switch(Application.systemLanguage)
            {
                case SystemLanguage.Spanish:
                    {
                        mL.bttleTxt.text = "Guy: ¡Jaja! Es lo que pensaba...";
                        break;
                    }
                case SystemLanguage.Korean:
                    {
                        mL.bttleTxt.text = "Guy : 하하! 그것이 내가 생각했던 거죠...";
                        break;
                    }
                case SystemLanguage.Portuguese:
                    {
                        mL.bttleTxt.text = "Guy: kkkk! Isso foi o que eu pensei...";
                        break;
                    }
                case SystemLanguage.Thai:
                    {
                        mL.bttleTxt.text = "Guy: ฮ่าฮ่า! นั่นคือสิ่งที่ฉันคิดว่า...";
                        break;
                    }
                default:
                    {
                        mL.bttleTxt.text = "Guy : Hah! That's what I thought...";
                        break;
                    }
            }
            yield return new WaitForSeconds(3f);
            // Starts a one-second fade of three.blk towards full opacity, then loads the Menu
            // scene by name, which must be in the build settings.
            three.blk.CrossFadeAlpha(1f, 1f, false);
            SceneManager.LoadScene("Menu");
        }
        if (d == "Won")
        {
            // Same language choice as the loss branch, with the victory lines.
            switch(Application.systemLanguage)
            {
                case SystemLanguage.Spanish:
                    {
                        mL.bttleTxt.text = "Guy: ¡Maldición! Bien...";
                        break;
                    }
                case SystemLanguage.Korean:
                    {
                        mL.bttleTxt.text = "Guy : 그것을 열심히! 좋구나...";
                        break;
                    }
                case SystemLanguage.Portuguese:
                    {
                        mL.bttleTxt.text = "Guy: Darn it! Bem...";
                        break;
                    }
                case SystemLanguage.Thai:
                    {
                        mL.bttleTxt.text = "Guy: เอาล่ะ! เอาล่ะ ...";
                        break;
                    }
                default:
                    {
                        mL.bttleTxt.text = "Guy : Darn it! Alright...";
                        break;
                    }
            }
            yield return new WaitForSeconds(3f);
            // The text is cleared before Win starts. Win then runs as a coroutine owned by this
            // component.
            mL.bttleTxt.text = string.Empty;
            StartCoroutine(three.Win());
        }
    }
    /// <summary>
    /// Points this executer at a new opponent: later enemy animations play on a, and later damage
    /// lands on g's CurrentHealth. If g has no CurrentHealth, GetComponent returns null and enemyCH
    /// becomes null.
    /// </summary>
    public void ChangeEnemyAnimation(Animator a, GameObject g)
    {
        currentEnemyAnimation = a;
        enemyCH = g.GetComponent<CurrentHealth>();
    }
    /// <summary>
    /// Creature and move types used by every effectiveness table. None is first, so it is 0, the
    /// default for unset fields, and it marks a missing second type. Unity saves enum fields by
    /// their integer value, so inserting or reordering members changes what saved inspector values
    /// mean.
    /// </summary>
    public enum PokemonType
    {
        None,
        Fire,
        Water,
        Physic,
        Grass,
        Ground,
        Rock,
        Fighting,
        Flying,
        Dark,
        Ghost,
        Ice,
        Normal,
        Dragon,
        Poison,
        Bug,
        Metal,
        Electric,
    }
}
