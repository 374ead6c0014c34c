/*
 * Holds the four move names for the player's and the enemy's current creature and runs one battle
 * turn. ChangeCurrentPokemon and ChangeCurrentE_Pokemon store a name, set the two types on the
 * MoveExecuter, copy that creature's moves, and wire health and XP bars through Stat_. UseMove
 * runs the chosen move through the MoveExecuter, hides E.bp and starts EnemyAttack. After a delay,
 * EnemyAttack picks a random filled enemy slot, runs it, checks health and shows the controls
 * again unless E.died is set. Start must run before either change method, since both write to E.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoveList : MonoBehaviour {
    [Header("Mine")]
    public string Move1;
    [Header("Mine")]
    public string Move2;
    [Header("Mine")]
    public string Move3;
    [Header("Mine")]
    public string Move4;
    public string currentPokemon;
    public GameObject currentPokemonGO;
    [HideInInspector]
    public Pokemon currentPokemonClass;
    CurrentHealth cH;
    CurrentHealth enemyCH;
    [Header("Enemy")]
    public string EnemyMove1;
    [Header("Enemy")]
    public string EnemyMove2;
    [Header("Enemy")]
    public string EnemyMove3;
    [Header("Enemy")]
    public string EnemyMove4;
    public string CurrentEnemyPokemon;
    public GameObject CurrentEnemyPokemonGO;
    public int EnemyLevel;
    public EnemyPokemon CurrentEnemyPokemonClass;
    public Stat Stat_;
    float e_damage;
    /// <summary>
    /// MoveExecuter on this same GameObject. It is fetched in Start, and again in UseMove if still
    /// null.
    /// </summary>
    MoveExecuter E;
    public Text bttleTxt;
    [HideInInspector]
    public HealthBar MyBar, EnemyBar;
    void Start()
    {
        E = GetComponent<MoveExecuter>();
    }
    /// <summary>
    /// Copies the four moves for currentPokemon from the class of the same name. A name with no
    /// branch leaves Move1 to Move4 as they were.
    /// </summary>
    public void MoveChecker()
    {
        if (currentPokemon == "Charmander")
        {
            Move1 = Charmander.Move1;
            Move2 = Charmander.Move2;
            Move3 = Charmander.Move3;
            Move4 = Charmander.Move4;
        }
        if (currentPokemon == "Bulbasaur")
        {
            Move1 = Bulbasaur.Move1;
            Move2 = Bulbasaur.Move2;
            Move3 = Bulbasaur.Move3;
            Move4 = Bulbasaur.Move4;
        }
        if (currentPokemon == "Squirtle")
        {
            Move1 = Squirtle.Move1;
            Move2 = Squirtle.Move2;
            Move3 = Squirtle.Move3;
            Move4 = Squirtle.Move4;
        }
    }
    public void EnemyMoveChecker()
    {
        //This makes all of the enemy's moves the moves that this pokemon has at the start
        if (CurrentEnemyPokemon == "Charmander")
        {
            EnemyMove1 = Charmander.Move1;
            EnemyMove2 = Charmander.Move2;
            EnemyMove3 = Charmander.Move3;
            EnemyMove4 = Charmander.Move4;
        }
        if (CurrentEnemyPokemon == "Bulbasaur")
        {
            EnemyMove1 = Bulbasaur.Move1;
            EnemyMove2 = Bulbasaur.Move2;
            EnemyMove3 = Bulbasaur.Move3;
            EnemyMove4 = Bulbasaur.Move4;
        }
        if (CurrentEnemyPokemon == "Squirtle")
        {
            EnemyMove1 = Squirtle.Move1;
            EnemyMove2 = Squirtle.Move2;
            EnemyMove3 = Squirtle.Move3;
            EnemyMove4 = Squirtle.Move4;
        }
    }
    /// <summary>
    /// slot is 1 to 4. Any other value runs no move and sets no text, but still hides E.bp and
    /// schedules the enemy turn. With the 2 passed here, the enemy acts 2 seconds later and the
    /// controls return after 4.
    /// </summary>
    public void UseMove(int slot)
    {
        bttleTxt.gameObject.SetActive(true);
        if (E == null)
        {
            print("e null");
            E = GetComponent<MoveExecuter>();
        }

        if (slot == 1)
        {
            E.ExecuteMove(Move1);
            bttleTxt.text = ("You used " + Move1);
        }
        if (slot == 2)
        {
            E.ExecuteMove(Move2);
            bttleTxt.text = ("You used " + Move2);
        }
        if (slot == 3)
        {
            E.ExecuteMove(Move3);
            bttleTxt.text = ("You used " + Move3);
        }
        if (slot == 4)
        {
            E.ExecuteMove(Move4);
            bttleTxt.text = ("You used " + Move4);
        }
        E.bp.gameObject.SetActive(false);
        StartCoroutine(EnemyAttack(2));

    }
    public void EnemyUseMove()
    {
        // Unity's integer Random.Range excludes its upper bound, so this gives 1 to 4. The checks
        // below shrink the range to the filled slots: with moves 3 and 4 empty, Range(1, 3) gives
        // 1 or 2. Only string.Empty counts as empty, not null, and an empty move 2 with a filled
        // move 3 is not caught.
        int random = Random.Range(1, 5);
        //This is here to prevent enemy from using attacks he doesn't have
        if (EnemyMove2 == string.Empty && EnemyMove3 == string.Empty && EnemyMove4 == string.Empty)
        {
            random = Random.Range(1, 2); }
        else if (EnemyMove3 == string.Empty && EnemyMove4 == string.Empty)
        {
            random = Random.Range(1, 3); }
        else if(EnemyMove4 == string.Empty)
        {
            random = Random.Range(1, 4);}
        bttleTxt.gameObject.SetActive(true);
        // The number is drawn even when the enemy has fainted; in that case only the message is
        // shown.
        if (E.enemy_died)
        {
            bttleTxt.text = ("Enemy fainted");

        }
        else
        {
            if (random == 1)
            {
                E.EnemyExecuteMove(EnemyMove1);
                bttleTxt.text = ("Enemy used " + EnemyMove1);

            }
            if (random == 2)
            {
                E.EnemyExecuteMove(EnemyMove2);
                bttleTxt.text = ("Enemy used " + EnemyMove2);
            }
            if (random == 3)
            {
                E.EnemyExecuteMove(EnemyMove3);
                bttleTxt.text = ("Enemy used " + EnemyMove3);
            }
            if (random == 4)
            {
                E.EnemyExecuteMove(EnemyMove4);
                bttleTxt.text = ("Enemy used " + EnemyMove4);
            }
        }
    }
    /// <summary>
    /// Does nothing if the enemy has already fainted, so the controls hidden by UseMove stay
    /// hidden. Otherwise the enemy acts after the given seconds, and the text is cleared after that
    /// many seconds more. E.CheckHealth(1) then runs before the controls and both bars are shown
    /// again.
    /// </summary>
    public IEnumerator EnemyAttack(int seconds)
    {
        if (!E.enemy_died)
        {
            yield return new WaitForSeconds(seconds);
            EnemyUseMove();
            yield return new WaitForSeconds(seconds);
            bttleTxt.text = string.Empty;
            E.CheckHealth(1);
            if (!E.died)
            {
                E.bp.gameObject.SetActive(true);
                MyBar.gameObject.SetActive(true);
                Stat_.bar_enemy.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// The name is stored before CheckPokemon runs, so types and moves follow the creature passed in.
    /// </summary>
    public void ChangeCurrentPokemon(string n, GameObject go)
    {

        currentPokemon = n;
        CheckPokemon();
        // The GameObject must carry Pokemon and CurrentHealth and have a HealthBar among its
        // children. Stat_.bar and xpBar are assigned before XP and CH are called.
        currentPokemonGO = go;
        currentPokemonClass = go.GetComponent<Pokemon>();
        cH = go.GetComponent<CurrentHealth>();
        E.cH = cH;
        MyBar = currentPokemonGO.GetComponentInChildren<HealthBar>();
        Stat_.bar = MyBar.Bar;
        Stat_.xpBar = MyBar.XPBar;
        Stat_.XP(currentPokemonClass.curXP, currentPokemonClass.maxXP);
        Stat_.CH(currentPokemonGO.GetComponent<CurrentHealth>().maxHealth);
    }
    /// <summary>
    /// Also runs CheckEnemyPokemon after the new name is stored, so enemy types and moves follow the
    /// new enemy.
    /// </summary>
    public void ChangeCurrentE_Pokemon(string n, GameObject i)
    {
        CurrentEnemyPokemon = n;
        CheckEnemyPokemon();
        CurrentEnemyPokemonGO = i;
        CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();
        // Level is written before the stats message below, so the stats method receives the
        // component with EnemyLevel already set.
        CurrentEnemyPokemonClass.Level = EnemyLevel;
        enemyCH = i.GetComponent<CurrentHealth>();
        E.enemyCH = enemyCH;
        // Builds the method name from the creature: "Squirtle" calls XSquirtleStats on
        // PokemonStats.instance, passing the EnemyPokemon. Unity's SendMessage reports an error
        // when no receiver has that method.
        PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
        Stat_.bar_enemy = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>().Bar;
        Stat_.CH_E(CurrentEnemyPokemonGO.GetComponent<CurrentHealth>().maxHealth);
    }
    void CheckPokemon()
    {
        // A null or empty name falls back to the name saved under the PlayerPrefs key "Slot1".
        if (string.IsNullOrEmpty(currentPokemon))
        {
            currentPokemon = PlayerPrefs.GetString("Slot1");
        }
        switch (currentPokemon)
        {
            case ("Charmander"):
                E.MyType = MoveExecuter.PokemonType.Fire;
                E.MyType2 = MoveExecuter.PokemonType.None;
                break;
            case ("Bulbasaur"):
                E.MyType = MoveExecuter.PokemonType.Grass;
                E.MyType2 = MoveExecuter.PokemonType.Poison;
                break;
            case ("Squirtle"):
                E.MyType = MoveExecuter.PokemonType.Water;
                E.MyType2 = MoveExecuter.PokemonType.None;
                break;
            // An unknown name keeps the previous types, but MoveChecker still runs.
            default:
                print("Pokemon was not added under CheckPokemon()!!");
                break;
        }
        MoveChecker();
    }

    void CheckEnemyPokemon()
    {
        // A name with no case leaves EnemyType and EnemyType2 as they were, with no message.
        switch (CurrentEnemyPokemon)
        {
            case ("Charmander"):
                E.EnemyType = MoveExecuter.PokemonType.Fire;
                E.EnemyType2 = MoveExecuter.PokemonType.None;
                break;
            case ("Bulbasaur"):
                E.EnemyType = MoveExecuter.PokemonType.Grass;
                E.EnemyType2 = MoveExecuter.PokemonType.Poison;
                break;
            case ("Squirtle"):
                E.EnemyType = MoveExecuter.PokemonType.Water;
                E.EnemyType2 = MoveExecuter.PokemonType.None;
                break;
            // Grimer gets types here, but EnemyMoveChecker has no Grimer branch, so the enemy move
            // fields keep whatever they held before.
            case ("Grimer"):
                E.EnemyType = MoveExecuter.PokemonType.Poison;
                E.EnemyType2 = MoveExecuter.PokemonType.None;
                break;
        }
        EnemyMoveChecker();
    }
}
