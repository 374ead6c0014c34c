/*
 * Tracks one monster's level, XP and stats: Awake loads level and XP from ZPlayerPrefs and asks
 * PokemonStats for stats, AddXP and LevelUp save progress and call Grow on the same object, and
 * SetHealth forwards health to a scene-specific object.
 */
using UnityEngine;

public class Pokemon : MonoBehaviour {

	public enum BattlePokemon{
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
		Electric
	}
	Manager M;
	CurrentHealth CH;
	BattlePanel_Story bp;
	BattlePanel_ BP;
	public string thisName;
	public float 	Defense;
	public float 	Attack;
	public float 	curXP;
	public float 	maxXP;
	public float 	maxHealth;
	public int 		Level;
	public Pokemon.BattlePokemon Type;
	public bool 	leveledUp = false;
	string sceneName;
	void Awake()
	{
		leveledUp = false;
		thisName = transform.name;
		sceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
		CH = GetComponent<CurrentHealth>();
		Level = ZPlayerPrefs.GetInt(thisName + "Level");
		
		// A saved level of 0 means nothing was stored, so a new monster starts at level 5.
		if(Level == 0)
		{
			Level = 5;
			ZPlayerPrefs.SetInt(thisName + "Level", Level);		
		}
		curXP = ZPlayerPrefs.GetFloat(thisName + "CURXP");
		maxXP = PokemonStats.MaxXp(Level);
		
		
		PokemonStats.instance.SendMessage(thisName + "Stats", this);
	}

	public void AddXP(float amt)
	{
		curXP = curXP + amt;
		ZPlayerPrefs.SetFloat(thisName + "CURXP", curXP);
		
		// Leftover XP is dropped: with curXP 90, maxXP 100 and amt 25, the total of 115 triggers
		// one level and curXP becomes 0.
		if(curXP >= maxXP)
		{
			LevelUp(thisName);
		}
	}
	
	public void LevelUp(string pokemonName)
	{
		
		leveledUp = true;
		Level += 1;
		ZPlayerPrefs.SetInt(pokemonName + "Level", Level);
		curXP = 0;
		maxXP = PokemonStats.MaxXp(Level);
		ZPlayerPrefs.SetFloat(thisName + "CURXP", curXP);
		// Reaches every component on this object that has a Grow method, passing the new level.
		gameObject.SendMessage("Grow", Level);
	}
	public int LevelReturn()
	{
		
		return Level;
	}
	public void SetHealth(float d)
	{
		float f = ZPlayerPrefs.GetFloat(transform.name + "Health");
		maxHealth = d;
		CH.maxHealth = d;
		
		// A stored health of 0 is read as unset, so the monster starts at full health d.
		if(f == 0)
			f = d;
		if(sceneName == "1")
		{
			
			FindObjectOfType<One>().Stat_.CH_CURRENT(f, maxHealth);
		}
		if(sceneName == "3")
		{
			
			FindObjectOfType<MoveList>().Stat_.CH_CURRENT(f, maxHealth);
		}
	}
	
	public bool LeveledUp()
	{
		return leveledUp;
	}
	
	public void SetStats(float a, float d, float h)
	{
		Attack = a;
		Defense = d;
		SetHealth(h);
	}
}
