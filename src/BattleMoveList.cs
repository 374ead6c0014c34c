/*
 * Runs one player's side of a networked, turn-based creature battle, using Photon player custom
 * properties to stay in step with the opponent. WaitAttack polls the opponent's "Ready" flag, then
 * picks the order. Either UseMove plays the local move and EnemyAttack plays the opponent's stored
 * "CurrentMove" as a reply, or WaitAttack2 plays the opponent's move and UseMove2 follows with the
 * local one. AfterRestore plays only the opponent's move and clears the local "Ready" and "Potion"
 * flags. ChangeCurrentETrainer_Pokemon binds the enemy creature, level and health from EnemyData,
 * the two move checkers fill the move-name slots, and SummedExperience scales a per-name table by
 * enemy level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Hashtable = ExitGames.Client.Photon.Hashtable;
public class BattleMoveList : Photon.MonoBehaviour
{
 /// <summary>
 /// Read only by AfterRestore; every other turn method reaches the opponent through p.EnemyPV
 /// instead. It has to be assigned before AfterRestore runs, or the owner lookup there throws.
 /// </summary>
 public PhotonView EnemyPV;
 /// <summary>
 /// Filled by MoveChecker. UseMove and UseMove2 map slot numbers 1 to 4 onto Move1 to Move4, and
 /// slots left as empty strings are passed to ExecuteMove unchanged.
 /// </summary>
 public string Move1;
 public string Move2;
 public string Move3;
 public string Move4;
 /// <summary>
 /// Filled by EnemyMoveChecker from CurrentEnemyPokemon, in the same slot order as Move1 to Move4.
 /// </summary>
 public string EnemyMove1;
 public string EnemyMove2;
 public string EnemyMove3;
 public string EnemyMove4;
 /// <summary>
 /// Name of the enemy creature. It is matched exactly against ED.TrainerSlot1 to 6, the experience
 /// table and EnemyMoveChecker, and it is also used to build the stats message name.
 /// </summary>
 public string CurrentEnemyPokemon;
 public GameObject CurrentEnemyPokemonGO;
 /// <summary>
 /// WaitAttack compares this component's Level and Attack with the local creature's to set turn
 /// order.
 /// </summary>
 public EnemyPokemon CurrentEnemyPokemonClass;
 public Stat Stat_;
 /// <summary>
 /// Copied from the matching EnemyData slot in ChangeCurrentETrainer_Pokemon and read by
 /// SummedExperience. If the name matches no slot, it keeps the previous creature's level.
 /// </summary>
 public int EnemyLevel;
 float e_damage;
 /// <summary>
 /// BattleExecuter on the same GameObject. It runs both sides' moves and holds the health
 /// components cH (local) and enemyCH (enemy).
 /// </summary>
 BattleExecuter E;
 /// <summary>
 /// Move panel, closed when a move is chosen and reactivated at the end of a turn if the relevant
 /// side is still alive.
 /// </summary>
 BattlePanel_ bp;
 EnemyData ED;
 /// <summary>
 /// Both bars are hidden in the Inspector. EnemyBar is set in ChangeCurrentETrainer_Pokemon, and
 /// nothing in this class assigns MyBar.
 /// </summary>
 [HideInInspector]
 public HealthBar MyBar;
 [HideInInspector]
 public HealthBar EnemyBar;
 /// <summary>
 /// Local BattlePlayer. Its EnemyPV owner carries the opponent's "Ready", "Potion" and
 /// "CurrentMove" properties, and currentPokemon and currentPokemonClass describe the local
 /// creature.
 /// </summary>
 [HideInInspector]
 public BattlePlayer p;
 /// <summary>
 /// Battle message label. The turn methods write "... used &lt;move&gt;" into it, and EnemyAttack
 /// clears it after the reply.
 /// </summary>
 public Text bttleTxt;
 void Start()
 {
  // BattleExecuter must sit on the same GameObject, and its bp must already be set here. bp below
  // holds the reference taken at this moment and does not follow later changes to E.bp.
  E = this.GetComponent<BattleExecuter>();
  bp = E.bp;
  ED = this.GetComponent<EnemyData>();
 }
 /// <summary>
 /// Entry point for a chosen move; id is the slot number 1 to 4. It yields once per frame until the
 /// opponent is ready, then routes to one of three turn sequences.
 /// </summary>
 public IEnumerator WaitAttack(int id)
 {
  // The (bool) cast throws if "Ready" is missing or not a bool, so the opponent's properties must
  // contain it before this coroutine starts.
  while (!(bool)p.EnemyPV.owner.customProperties["Ready"])
  {
   yield return null;
  }
  // When the opponent's "Potion" flag is true, no enemy move is played this turn. Only the local
  // move runs, through UseMove2, which also clears the local "Ready".
  if ((bool)p.EnemyPV.owner.customProperties["Potion"])
  {
   StartCoroutine(UseMove2(id));
  }
  else
  {
   // Turn order. The lower-level creature moves first. On equal levels, the one with the lower
   // Attack moves first (both clients compare the same two stats). On a full tie, the player holding
   // the "First" property moves first.
   if (p.currentPokemonClass.Level < CurrentEnemyPokemonClass.Level)
   {
    // Local creature goes first. UseMove schedules the opponent's reply itself through
    // EnemyAttack(2).
    UseMove(id);
   }
   else if (p.currentPokemonClass.Level > CurrentEnemyPokemonClass.Level)
   {
    // For example, a local level of 12 against an enemy level of 10 lands here, so the opponent's
    // move plays first through WaitAttack2.
    StartCoroutine(WaitAttack2(id));
   }
   else if (p.currentPokemonClass.Level == CurrentEnemyPokemonClass.Level)
   {
    // For example, at equal levels with local Attack 20 and enemy Attack 25, the enemy value is
    // higher, so the local move runs first through UseMove.
    if (CurrentEnemyPokemonClass.Attack > p.currentPokemonClass.Attack)
    {
     UseMove(id);
    }
    else if (CurrentEnemyPokemonClass.Attack < p.currentPokemonClass.Attack)
    {
     StartCoroutine(WaitAttack2(id));
    }
    else if (CurrentEnemyPokemonClass.Attack == p.currentPokemonClass.Attack)
    {
     // The player whose "First" is true (the challenger, set in AcceptBattle) moves first; it
     // is reset to false after each battle.
     if (PhotonNetwork.player.customProperties["First"] is bool && (bool)PhotonNetwork.player.customProperties["First"])
     {
      UseMove(id);
     }
     else
     {
      StartCoroutine(WaitAttack2(id));
     }
    }
   }
  }
 }
 /// <summary>
 /// Second-mover sequence. It shows and executes the opponent's stored move, waits two seconds,
 /// then plays the local move through UseMove2 only if the local creature still has health.
 /// </summary>
 IEnumerator WaitAttack2(int id)
 {
  // The opponent must have published "CurrentMove" before its "Ready" went true, because the move
  // name is read only once, here.
  string s = (string)p.EnemyPV.owner.customProperties["CurrentMove"];
  bttleTxt.gameObject.SetActive(true);
  bttleTxt.text = p.EnemyPV.owner.name+" used "+s;
  E.EnemyExecuteMove(s);
  yield return new WaitForSeconds(2f);
  // If the local creature fainted, the local move never runs, and "Ready" is not reset on this
  // path. HealthDealer has already started the faint (Die(1)) when the damage landed.
  if (E.cH.currentHealth <= 0)
  {
  }
  else
  {
   StartCoroutine(UseMove2(id));
  }
 }
 /// <summary>
 /// Plays only the opponent's move for this turn, with no local move. It then clears the local
 /// "Ready" and "Potion" flags and reactivates the panel if the local creature survived.
 /// </summary>
 public IEnumerator AfterRestore()
 {
  // Uses the EnemyPV field rather than p.EnemyPV. Like WaitAttack, it throws if "Ready" is absent
  // or not a bool.
  while (!(bool)EnemyPV.owner.customProperties["Ready"])
  {
   yield return null;
  }
  EnemyUseMove();
  yield return new WaitForSeconds(2f);
  // Both flags are cleared in a single SetCustomProperties call after the two-second wait.
  Hashtable h = new Hashtable()
  {
   {"Ready",false},
   {"Potion",false}
  };
  PhotonNetwork.player.SetCustomProperties(h, null, false);
  // Local survival is read from E.cH here, while UseMove2 decides on the enemy side from
  // Stat_.CurrentVal_E.
  if (E.cH.currentHealth > 0)
  {
   bp.gameObject.SetActive(true);
  }
  
 }
 /// <summary>
 /// First-mover sequence. It executes the move in the given slot, closes the panel and hides the
 /// guide text, then starts EnemyAttack(2) for the opponent's reply. A slot outside 1 to 4 executes
 /// nothing and leaves the old text, but still closes the panel and schedules the reply.
 /// </summary>
 public void UseMove(int slot)
 {
  bttleTxt.gameObject.SetActive(true);
  if (slot == 1)
  {
   E.ExecuteMove(Move1);
   bttleTxt.text = "You used "+Move1;

  }
  if (slot == 2)
  {
   E.ExecuteMove(Move2);
   bttleTxt.text = "You used "+Move2;

  }
  if (slot == 3)
  {
   E.ExecuteMove(Move3);
   bttleTxt.text = "You used "+Move3;

  }
  if (slot == 4)
  {
   E.ExecuteMove(Move4);
   bttleTxt.text = "You used "+Move4;

  }
  // The panel stays closed through the reply. Nothing in this path reopens it, so any reactivation
  // comes from outside this method.
  bp.Close();
  // With seconds = 2, the reply plays two seconds after the local move, and the label clears two
  // seconds after that.
  StartCoroutine(EnemyAttack(2));
  if (bp.guiderText.gameObject.activeInHierarchy)
  {
   bp.guiderText.gameObject.SetActive(false);
  }
 }
 /// <summary>
 /// Second or only move of a turn, so it schedules no enemy reply. After two seconds it reactivates
 /// the panel if the enemy still has health, then sets the local "Ready" to false. Any WaitAttack
 /// polling this player's "Ready" then blocks until it is set true again.
 /// </summary>
 public IEnumerator UseMove2(int slot)
 {
  // Only activates the label if it is hidden, because WaitAttack2 has usually activated it
  // already.
  if (!bttleTxt.gameObject.activeInHierarchy)
  {
   bttleTxt.gameObject.SetActive(true);
  }
  if (slot == 1)
  {
   E.ExecuteMove(Move1);
   bttleTxt.text = "You used "+Move1;
  }
  if (slot == 2)
  {
   E.ExecuteMove(Move2);
   bttleTxt.text = "You used "+Move2;
  }
  if (slot == 3)
  {
   E.ExecuteMove(Move3);
   bttleTxt.text = "You used "+Move3;
  }
  if (slot == 4)
  {
   E.ExecuteMove(Move4);
   bttleTxt.text = "You used "+Move4;
  }
  bp.Close();
  if (bp.guiderText.gameObject.activeInHierarchy)
  {
   bp.guiderText.gameObject.SetActive(false);
  }
  yield return new WaitForSeconds(2f);
  // Enemy health is read from Stat_.CurrentVal_E. At 0 or below, the panel stays closed, but
  // "Ready" is still cleared below.
  if (Stat_.CurrentVal_E > 0)
  {
   bp.gameObject.SetActive(true);
  }
  Hashtable h = new Hashtable()
  {
   {"Ready",false}
  };
  PhotonNetwork.player.SetCustomProperties(h, null, false);
 }
 /// <summary>
 /// Reads the opponent's "CurrentMove" at call time, executes it and shows "&lt;opponent name&gt;
 /// used &lt;move&gt;", with no waiting. Used by EnemyAttack and AfterRestore.
 /// </summary>
 public void EnemyUseMove()
 {
  string m = (string)p.EnemyPV.owner.customProperties["CurrentMove"];
  bttleTxt.gameObject.SetActive(true);
  E.EnemyExecuteMove(m);
  bttleTxt.text = p.EnemyPV.owner.name+" used "+m;
  if (bp.guiderText.gameObject.activeInHierarchy)
  {
   bp.guiderText.gameObject.SetActive(false);
  }
 }
 /// <summary>
 /// Reply step after a local first move. It waits `seconds`, plays the opponent's move if the enemy
 /// is alive, waits `seconds` again, clears the label and asks the executer to check the local
 /// side's health.
 /// </summary>
 public IEnumerator EnemyAttack(int seconds)
 {
  yield return new WaitForSeconds(seconds);
  // A fainted enemy gets no reply move. Its faint (Die(2)) was already started by HealthDealer
  // through CheckHealth(2) when the damage landed.
  if(E.enemyCH.currentHealth <= 0)
  {
  }
  else
  {
   EnemyUseMove();
   yield return new WaitForSeconds(seconds);
   bttleTxt.text = string.Empty;
   // Side 1 is the local creature. The check follows the reply's damage, after the second wait.
   E.CheckHealth(1);
  }
 }
 /// <summary>
 /// Switches the displayed enemy to creature n on GameObject i. It rebinds the enemy class, health
 /// component and health bar, then copies level and health from the first EnemyData slot whose name
 /// equals n. If no slot matches, the level and health display keep the previous creature's values.
 /// </summary>
 public void ChangeCurrentETrainer_Pokemon(string n,GameObject i)
 {
  CurrentEnemyPokemon = n;
  CurrentEnemyPokemonGO = i;
  CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();
  E.enemyCH = i.GetComponent<CurrentHealth>();
  // GetComponentInChildren returns null when i has no HealthBar below it, and the .Bar access on
  // the next line would then throw.
  EnemyBar = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>();
  Stat_.bar_enemy = EnemyBar.Bar;
  // Slots are tested in order 1 to 6, so if the same name fills two slots, only the lower slot's
  // level and health are used.
  if (CurrentEnemyPokemon == ED.TrainerSlot1)
  {
   EnemyLevel = ED.Level1;
   // Level is written before the stats message, so the receiver gets the component with this
   // slot's level already set.
   CurrentEnemyPokemonClass.Level = ED.Level1;
   // For n = "Pidgey", this calls a method named "XPidgeyStats" on PokemonStats.instance. Unity's
   // default SendMessage options report an error when no such method exists.
   PokemonStats.instance.SendMessage("X"+CurrentEnemyPokemon+"Stats",CurrentEnemyPokemonClass);
   Stat_.CH_CURRENT_E(ED.Health1,ED.MaxHealth1);
  }
  else if (CurrentEnemyPokemon == ED.TrainerSlot2)
  {
   
   EnemyLevel = ED.Level2;
   CurrentEnemyPokemonClass.Level = ED.Level2;
   PokemonStats.instance.SendMessage("X"+CurrentEnemyPokemon+"Stats",CurrentEnemyPokemonClass);
   Stat_.CH_CURRENT_E(ED.Health2,ED.MaxHealth2);
  }
  else if (CurrentEnemyPokemon == ED.TrainerSlot3)
  {
   
   EnemyLevel = ED.Level3;
   CurrentEnemyPokemonClass.Level = ED.Level3;
   PokemonStats.instance.SendMessage("X"+CurrentEnemyPokemon+"Stats",CurrentEnemyPokemonClass);
   Stat_.CH_CURRENT_E(ED.Health3,ED.MaxHealth3);
  }
  else if (CurrentEnemyPokemon == ED.TrainerSlot4)
  {
   
   EnemyLevel = ED.Level4;
   CurrentEnemyPokemonClass.Level = ED.Level4;
   PokemonStats.instance.SendMessage("X"+CurrentEnemyPokemon+"Stats",CurrentEnemyPokemonClass);
   Stat_.CH_CURRENT_E(ED.Health4,ED.MaxHealth4);
  }
  else if (CurrentEnemyPokemon == ED.TrainerSlot5)
  {
   
   EnemyLevel = ED.Level5;
   CurrentEnemyPokemonClass.Level = ED.Level5;
   PokemonStats.instance.SendMessage("X"+CurrentEnemyPokemon+"Stats",CurrentEnemyPokemonClass);
   Stat_.CH_CURRENT_E(ED.Health5,ED.MaxHealth5);
  }
  else if (CurrentEnemyPokemon == ED.TrainerSlot6)
  {
   
   EnemyLevel = ED.Level6;
   CurrentEnemyPokemonClass.Level = ED.Level6;
   PokemonStats.instance.SendMessage("X"+CurrentEnemyPokemon+"Stats",CurrentEnemyPokemonClass);
   Stat_.CH_CURRENT_E(ED.Health6,ED.MaxHealth6);
  }
  // Snaps the enemy back to its stored origSpot if it was left somewhere else.
  if (CurrentEnemyPokemonGO.transform.position != E.enemyCH.origSpot)
  {
   CurrentEnemyPokemonGO.transform.position = E.enemyCH.origSpot;
  }
 }
 /// <summary>
 /// Experience for defeating the current enemy, computed as floor(1.5 × EnemyLevel × table value ÷
 /// 7). For example, Pidgey (55) at level 10 gives 1.5 × 10 × 55 = 825, and 825 ÷ 7 ≈ 117.86 floors
 /// to 117. A name missing from the table yields 0.
 /// </summary>
 public float SummedExperience()
 {
  float scale = 1.5f;
  int exp = 0;
  int level = EnemyLevel;
  int pkmn = PokemonBaseExperience();
  // scale is a float, so the whole expression is computed in floating point and the division by 7
  // is not integer division. FloorToInt then rounds down.
  exp = Mathf.FloorToInt((scale * level * pkmn) / 7);
  return exp;

 }
 /// <summary>
 /// Exact, case-sensitive lookup on CurrentEnemyPokemon. There is no default branch, so an unlisted
 /// or null name returns 0. Some names share the same value.
 /// </summary>
 int PokemonBaseExperience()
 {
  int xp = 0;
  switch (CurrentEnemyPokemon)
  {
   case "Bulbasaur":
    xp = 64;
    break;
   case "Ivysaur":
    xp = 141;
    break;
   case "Venusaur":
    xp = 208;
    break;
   case "Charmander":
    xp = 65;
    break;
   case "Charmeleon":
    xp = 142;
    break;
   case "Charizard":
    xp = 209;
    break;
   case "Squirtle":
    xp = 66;
    break;
   case "Wartortle":
    xp = 143;
    break;
   case "Blastoise":
    xp = 210;
    break;
   case "Caterpie":
    xp = 53;
    break;
   case "Metapod":
    xp = 72;
    break;
   case "Butterfree":
    xp = 160;
    break;
   case "Weedle":
    xp = 52;
    break;
   case "Kakuna":
    xp = 71;
    break;
   case "Beedrill":
    xp = 159;
    break;
   case "Pidgey":
    xp = 55;
    break;
   case "Pidgeotto":
    xp = 113;
    break;
   case "Pidgeot":
    xp = 172;
    break;
   case "Rattata":
    xp = 57;
    break;
   case "Raticate":
    xp = 116;
    break;
   case "Spearow":
    xp = 58;
    break;
   case "Fearow":
    xp = 162;
    break;
   case "Ekans":
    xp = 62;
    break;
   case "Arbok":
    xp = 147;
    break;
   case "Pikachu":
    xp = 82;
    break;
   case "Raichu":
    xp = 122;
    break;
   case "Sandshrew":
    xp = 93;
    break;
   case "Sandslash":
    xp = 163;
    break;
   case "Nidoran":
    xp = 59;
    break;
   case "Nidorina":
    xp = 117;
    break;
   case "Nidoqueen":
    xp = 194;
    break;
   case "Nidoran_m":
    xp = 60;
    break;
   case "Nidorino":
    xp = 118;
    break;
   case "Nidoking":
    xp = 195;
    break;
   case "Clefairy":
    xp = 68;
    break;
   case "Clefable":
    xp = 129;
    break;
   case "Vulpix":
    xp = 63;
    break;
   case "Ninetales":
    xp = 178;
    break;
   case "Jigglypuff":
    xp = 76;
    break;
   case "Wigglytuff":
    xp = 109;
    break;
   case "Zubat":
    xp = 54;
    break;
   case "Golbat":
    xp = 171;
    break;
   case "Oddish":
    xp = 78;
    break;
   case "Gloom":
    xp = 132;
    break;
   case "Vileplume":
    xp = 184;
    break;
   case "Paras":
    xp = 70;
    break;
   case "Parasect":
    xp = 128;
    break;
   case "Venonat":
    xp = 75;
    break;
   case "Venomoth":
    xp = 138;
    break;
   case "Diglett":
    xp = 81;
    break;
   case "Dugtrio":
    xp = 153;
    break;
   case "Meowth":
    xp = 69;
    break;
   case "Persian":
    xp = 148;
    break;
   case "Psyduck":
    xp = 80;
    break;
   case "Golduck":
    xp = 174;
    break;
   case "Mankey":
    xp = 74;
    break;
   case "Primeape":
    xp = 149;
    break;
   case "Growlithe":
    xp = 91;
    break;
   case "Arcanine":
    xp = 213;
    break;
   case "Poliwag":
    xp = 77;
    break;
   case "Poliwhirl":
    xp = 131;
    break;
   case "Poliwrath":
    xp = 185;
    break;
   case "Abra":
    xp = 75;
    break;
   case "Kadabra":
    xp = 145;
    break;
   case "Alakazam":
    xp = 186;
    break;
   case "Machop":
    xp = 75;
    break;
   case "Machoke":
    xp = 146;
    break;
   case "Machamp":
    xp = 193;
    break;
   case "Bellsprout":
    xp = 84;
    break;
   case "Weepinbell":
    xp = 151;
    break;
   case "Victreebel":
    xp = 191;
    break;
   case "Tentacool":
    xp = 105;
    break;
   case "Tentacruel":
    xp = 205;
    break;
   case "Geodude":
    xp = 73;
    break;
   case "Graveler":
    xp = 134;
    break;
   case "Golem":
    xp = 177;
    break;
   case "Ponyta":
    xp = 152;
    break;
   case "Rapidash":
    xp = 192;
    break;
   case "Slowpoke":
    xp = 99;
    break;
   case "Slowbro":
    xp = 164;
    break;
   case "Magnemite":
    xp = 89;
    break;
   case "Magnetron":
    xp = 161;
    break;
   case "Farfetch'd":
    xp = 94;
    break;
   case "Doduo":
    xp = 96;
    break;
   case "Dodrio":
    xp = 158;
    break;
   case "Seel":
    xp = 100;
    break;
   case "Dewgong":
    xp = 176;
    break;
   case "Grimer":
    xp = 90;
    break;
   case "Muk":
    xp = 157;
    break;
   case "Shellder":
    xp = 97;
    break;
   case "Cloyster":
    xp = 203;
    break;
   case "Gastly":
    xp = 95;
    break;
   case "Hunter":
    xp = 126;
    break;
   case "Gengar":
    xp = 190;
    break;
   case "Onix":
    xp = 108;
    break;
   case "Drowzee":
    xp = 102;
    break;
   case "Hypno":
    xp = 165;
    break;
   case "Krabby":
    xp = 115;
    break;
   case "Kingler":
    xp = 206;
    break;
   case "Voltorb":
    xp = 103;
    break;
   case "Electrode":
    xp = 150;
    break;
   case "Exeggcute":
    xp = 98;
    break;
   case "Exeggutor":
    xp = 212;
    break;
   case "Cubone":
    xp = 87;
    break;
   case "Marowak":
    xp = 124;
    break;
   case "Hitmonlee":
    xp = 139;
    break;
   case "Hitmonchan":
    xp = 140;
    break;
   case "Lickitung":
    xp = 127;
    break;
   case "Koffing":
    xp = 114;
    break;
   case "Weezing":
    xp = 173;
    break;
   case "Rhyhorn":
    xp = 135;
    break;
   case "Rhydon":
    xp = 204;
    break;
   case "Chansey":
    xp = 255;
    break;
   case "Tangela":
    xp = 166;
    break;
   case "Kangaskhan":
    xp = 175;
    break;
   case "Horsea":
    xp = 83;
    break;
   case "Seadra":
    xp = 155;
    break;
   case "Goldeen":
    xp = 111;
    break;
   case "Seaking":
    xp = 170;
    break;
   case "Staryu":
    xp = 106;
    break;
   case "Starmie":
    xp = 207;
    break;
   case "MrMime":
    xp = 136;
    break;
   case "Scyther":
    xp = 187;
    break;
   case "Jynx":
    xp = 137;
    break;
   case "Electabuzz":
    xp = 156;
    break;
   case "Magmar":
    xp = 167;
    break;
   case "Pinsir":
    xp = 200;
    break;
   case "Tauros":
    xp = 211;
    break;
   case "Magikarp":
    xp = 20;
    break;
   case "Gyarados":
    xp = 214;
    break;
   case "Lapras":
    xp = 219;
    break;
   case "Ditto":
    xp = 61;
    break;
   case "Eevee":
    xp = 92;
    break;
   case "Vaporeon":
    xp = 196;
    break;
   case "Joltean":
    xp = 197;
    break;
   case "Flareon":
    xp = 198;
    break;
   case "Porygon":
    xp = 130;
    break;
   case "Omanyte":
    xp = 99;
    break;
   case "Omastar":
    xp = 199;
    break;
   case "Kabuto":
    xp = 99;
    break;
   case "Kabutops":
    xp = 199;
    break;
   case "Aerodactyl":
    xp = 202;
    break;
   case "Snorlax":
    xp = 154;
    break;
   case "Articuno":
    xp = 215;
    break;
   case "Zapdos":
    xp = 216;
    break;
   case "Moltres":
    xp = 217;
    break;
   case "Dratini":
    xp = 67;
    break;
   case "Dragonair":
    xp = 144;
    break;
   case "Dragonite":
    xp = 218;
    break;
   case "Mewtwo":
    xp = 220;
    break;
   case "Mew":
    xp = 64;
    break;
   case "Lugia":
    xp = 220;
    break;
   case "HoOh":
    xp = 220;
    break;
   case "Deoxys":
    xp = 215;
    break;
  }
  return xp;
 }
 /// <summary>
 /// Copies the local creature's four move names from static fields on a class named after it,
 /// chosen by p.currentPokemon. An unlisted name leaves Move1 to Move4 unchanged. UseMove reads
 /// whatever these hold, so they match the creature only after this runs for it.
 /// </summary>
 public void MoveChecker()
 {
  switch (p.currentPokemon)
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
    Move4 = Charizard.Move4;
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
   case "Caterpie":
    // Caterpie and Metapod get a single hard-coded "Tackle". Slots 2 to 4 become empty strings,
    // which UseMove would pass to ExecuteMove as they are.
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
   case "Mankey":
    Move1 = Mankey.Move1;
    Move2 = Mankey.Move2;
    Move3 = Mankey.Move3;
    Move4 = Mankey.Move4;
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
   case "Abra":
    Move1 = Abra.Move1;
    Move2 = Abra.Move2;
    Move3 = Abra.Move3;
    Move4 = Abra.Move4;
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
  }
 }
 /// <summary>
 /// Enemy counterpart of MoveChecker, keyed on CurrentEnemyPokemon, with the same set of names and
 /// the same single-move entries. An unlisted name leaves EnemyMove1 to EnemyMove4 unchanged.
 /// </summary>
 public void EnemyMoveChecker()
 {
  switch (CurrentEnemyPokemon)
  {
   case "Charmander":
    EnemyMove1 = Charmander.Move1;
    EnemyMove2 = Charmander.Move2;
    EnemyMove3 = Charmander.Move3;
    EnemyMove4 = Charmander.Move4;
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
    EnemyMove1 = Ivysaur.Move1;
    EnemyMove2 = Ivysaur.Move2;
    EnemyMove3 = Ivysaur.Move3;
    EnemyMove4 = Ivysaur.Move4;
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
    // As in MoveChecker, only the first slot holds a move, and the other three are empty strings.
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
    EnemyMove1 = Jigglypuff.Move1;
    EnemyMove2 = Jigglypuff.Move2;
    EnemyMove3 = Jigglypuff.Move3;
    EnemyMove4 = Jigglypuff.Move4;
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
   case "Paras":
    EnemyMove1 = Paras.Move1;
    EnemyMove2 = Paras.Move2;
    EnemyMove3 = Paras.Move3;
    EnemyMove4 = Paras.Move4;
    break;
   case "Mankey":
    EnemyMove1 = Mankey.Move1;
    EnemyMove2 = Mankey.Move2;
    EnemyMove3 = Mankey.Move3;
    EnemyMove4 = Mankey.Move4;
    break;
   case "Abra":
    EnemyMove1 = Abra.Move1;
    EnemyMove2 = Abra.Move2;
    EnemyMove3 = Abra.Move3;
    EnemyMove4 = Abra.Move4;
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
   case "Onix":
    EnemyMove1 = Onix.Move1;
    EnemyMove2 = Onix.Move2;
    EnemyMove3 = Onix.Move3;
    EnemyMove4 = Onix.Move4;
    break;
  }
 }
}
