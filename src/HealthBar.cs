/*
 * Keeps a world-space canvas that shows health and level for either the player's or the enemy's
 * creature. Awake records the scene name, finds the battle data object for that scene and, when
 * Option is PickOne, settles it as Mine or Enemy from the parent components. Update then copies
 * the current and maximum values from that source every frame. Start records the starting
 * position, and Update restores it while Static is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class HealthBar : MonoBehaviour {
	public Text LevelText;
	public Text HealthText;
	public Text XPText;
	public Barscript Bar;
	public Barscript XPBar;
	public T Option;
	public bool Static;
	public enum T
	{
		PickOne, Mine, Enemy
	}
	One ml;
	Three ml3;
	private MoveList moveList;
	BattleMoveList ML;
	Canvas canv;
	Player_Story pl;
	BattlePlayer P;
	Vector3 OrigPos;
	string sceneName;
	void Awake()
	{
		sceneName = SceneManager.GetActiveScene ().name;
		// Scene names "1", "3" and "Multicraft" decide which data source the bar reads.
		if (sceneName == "1")
			ml = FindObjectOfType<One> ();
		if (sceneName == "3")
			ml3 = FindObjectOfType<Three> ();
		if (sceneName == "Multicraft") {
			ML = FindObjectOfType<BattleMoveList> ();

			// When several BattlePlayer objects are enabled, the last one found is used.
			foreach (BattlePlayer B in FindObjectsOfType<BattlePlayer> ()) {
				if (B.enabled) {
					P = B;
				}
			}
		}
		if (Option == T.PickOne) {
			// Mine wins when both parent components exist. With neither, Option stays PickOne and
			// Update writes nothing.
			if (GetComponentInParent<Pokemon> () != null)
				Option = T.Mine;
			else if(GetComponentInParent<EnemyPokemon>()!= null)
				Option = T.Enemy;
		}
		// The player's own bar hides its XP text.
		if (Option == T.Mine) {
			XPText.text = string.Empty;
			if (XPText.gameObject.activeInHierarchy)
				XPText.gameObject.SetActive (false);
		}
	}

	void Start()
	{
		Camera c = GameObject.Find ("Camera").GetComponent<Camera>();
		canv = GetComponent<Canvas> ();
		canv.worldCamera = c;
		OrigPos = transform.position;
		Static = true;
	}

	void OnEnable()
	{
		// Stores this enemy bar on the scene's One object.
		if ((Option == T.Enemy) && sceneName == "1")
			FindObjectOfType<One> ().EnemyBar = this;
		if (sceneName == "3")
			moveList = FindObjectOfType<MoveList>();
	}


	void Update()
	{
		if (sceneName == "1") {
			if (Option == T.Mine) {
				HealthText.text = ml.Stat_.currentVal + "/" + ml.Stat_.maxVal;
				LevelText.text = " Lvl : " + ml.currentPokemonClass.Level;
			} else if (Option == T.Enemy) {
				// Enemy figures come from the _e fields of the same stat object.
				HealthText.text = ml.Stat_.currentVal_e + "/" + ml.Stat_.maxVal_e;
				LevelText.text = " Lvl : " + ml.CurrentEnemyPokemonClass.Level;
			}
		}
		if (sceneName == "3") {
			if (Option == T.Mine) {
				HealthText.text = moveList.Stat_.currentVal + "/" + moveList.Stat_.maxVal;
				LevelText.text = " Lvl : " + moveList.currentPokemonClass.Level;
			} else if (Option == T.Enemy) {
				HealthText.text = moveList.Stat_.currentVal_e + "/" + moveList.Stat_.maxVal_e;
				LevelText.text = " Lvl : " + moveList.CurrentEnemyPokemonClass.Level;
			}
		}
		if (sceneName == "Multicraft") {
			if (Option == T.Mine) {
				HealthText.text = ML.Stat_.currentVal + "/" + ML.Stat_.maxVal;
				// In Multicraft the player's level comes from the enabled BattlePlayer, not from
				// ML.
				LevelText.text = " Lvl : " + P.currentPokemonClass.Level;
			} else if (Option == T.Enemy) {
				HealthText.text = ML.Stat_.currentVal_e + "/" + ML.Stat_.maxVal_e;
				LevelText.text = " Lvl : " + ML.CurrentEnemyPokemonClass.Level;
			}
		}
		if (Static) {
			transform.position = OrigPos;
		}
	}
}
