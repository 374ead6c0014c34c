/*
 * Holds an enemy's attack, defense, damage and level, and pushes its health into CurrentHealth and
 * the stats display. Which helpers it uses depends on the active scene. In "Multicraft", health
 * comes from EnemyData's six trainer slots. Elsewhere it comes from a value passed in. SetStats is
 * the entry point that picks between the two paths.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyPokemon : MonoBehaviour {

  Executer E;
  One ml;
  BattleMoveList ML;
  EnemyData ED;
  [HideInInspector]
  public CurrentHealth CH;

  private string sceneName;
  public string thisName;
  public float Damage;
  public float Defense;
  public float Attack;
  public int Level;

  public float maxHealth;

  void Awake() {
    thisName = transform.name;
    sceneName = SceneManager.GetActiveScene().name;

    CH = GetComponent<CurrentHealth>();

    // Only one helper set is looked up. ml is null in Multicraft and ML and ED are null elsewhere,
    // which is why SetStats routes by the same scene test.
    if (sceneName != "Multicraft") {
      ml = FindObjectOfType<One>();
    }
    else {
      ML = FindObjectOfType<BattleMoveList>();

      ED = FindObjectOfType<EnemyData>();
    }

    // An unset Damage of 0 defaults to 5.
    if (Damage == 0) {
      Damage = 5;
    }
  }

  public void SetHealth(float d) {
    // Fetches CurrentHealth again if it was never set, for example when this runs before Awake.
    if (CH == null) {
      print("ch missing, d = " + d);
      CH = GetComponent<CurrentHealth>();
    }
    maxHealth = d;
    CH.maxHealth = d;
    CH.currentHealth = d;

    // Scene "1" updates the display through One. Scene "3" looks up a MoveList at call time. Other
    // scenes only set the values.
    if (sceneName == "1") {
      ml.Stat_.CH_E(d);
    }
    if (sceneName == "3") {
      FindObjectOfType<MoveList>().Stat_.CH_E(d);
    }
  }

  /// <summary>
  /// Compares the current enemy with each of the six trainer slots and copies the health of the one
  /// that matches. If none match, nothing changes. If the same enemy sits in several slots, the
  /// last match wins.
  /// </summary>
  public void SetHealth_Battle() {
    if (ML.CurrentEnemyPokemon == ED.TrainerSlot1) {
      maxHealth = ED.MaxHealth1;
      CH.maxHealth = ED.MaxHealth1;
      CH.currentHealth = ED.Health1;

      ML.Stat_.CH_CURRENT_E(ED.Health1, ED.MaxHealth1);
    }

    if (ML.CurrentEnemyPokemon == ED.TrainerSlot2) {
      maxHealth = ED.MaxHealth2;
      CH.maxHealth = ED.MaxHealth2;
      CH.currentHealth = ED.Health2;

      ML.Stat_.CH_CURRENT_E(ED.Health2, ED.MaxHealth2);
    }

    if (ML.CurrentEnemyPokemon == ED.TrainerSlot3) {
      maxHealth = ED.MaxHealth3;
      CH.maxHealth = ED.MaxHealth3;
      CH.currentHealth = ED.Health3;

      ML.Stat_.CH_CURRENT_E(ED.Health3, ED.MaxHealth3);
    }

    if (ML.CurrentEnemyPokemon == ED.TrainerSlot4) {
      maxHealth = ED.MaxHealth4;
      CH.maxHealth = ED.MaxHealth4;
      CH.currentHealth = ED.Health4;

      ML.Stat_.CH_CURRENT_E(ED.Health4, ED.MaxHealth4);
    }

    if (ML.CurrentEnemyPokemon == ED.TrainerSlot5) {
      maxHealth = ED.MaxHealth5;
      CH.maxHealth = ED.MaxHealth5;
      CH.currentHealth = ED.Health5;

      ML.Stat_.CH_CURRENT_E(ED.Health5, ED.MaxHealth5);
    }

    if (ML.CurrentEnemyPokemon == ED.TrainerSlot6) {
      maxHealth = ED.MaxHealth6;
      CH.maxHealth = ED.MaxHealth6;
      CH.currentHealth = ED.Health6;

      ML.Stat_.CH_CURRENT_E(ED.Health6, ED.MaxHealth6);
    }
  }

  public int LevelReturn() {
    return Level;
  }

  public float DamageReturn() {
    return Damage;
  }

  /// <summary>
  /// Damage and Level are not touched here. The health argument h is used only outside Multicraft,
  /// where battle health comes from EnemyData instead.
  /// </summary>
  public void SetStats(float a, float d, float h) {
    Attack = a;
    Defense = d;

    if (sceneName != "Multicraft") {
      SetHealth(h);
    }
    else {
      SetHealth_Battle();
    }
  }

}
