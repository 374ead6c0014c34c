using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the level-based stat formulas for every species, plus health, experience and game-speed
/// helpers. Its instance survives scene loads, so one copy serves every scene.
/// </summary>
public class PokemonStats : MonoBehaviour {

	// The Statistics of the Pokemon if caught (Base + Level based stuff)
	
	public static PokemonStats instance; // Allows other classes to access the script without requiring the class be attached to a GameObject

    static Dictionary<string, int> statTable;

	/// <summary>
	/// DontDestroyOnLoad keeps this object alive when a new scene loads. Awake assigns instance,
	/// as the Instance getter does.
	/// </summary>
	void Awake(){
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Lazy accessor. On first use it searches the loaded scene for an existing component, and only
	/// if none exists does it build a new GameObject named "Stats". Later calls return the cached
	/// reference without searching again.
	/// </summary>
	public static PokemonStats Instance{
		get{
			if (instance == null) { // Check if instance is null
				// FindObjectOfType scans the whole scene, so it runs only while instance is still
				// null.
				instance = FindObjectOfType(typeof(PokemonStats)) as PokemonStats; // Create a reference
				if(instance == null){ // If instance is still null, the script isn't attached to a GameObject
					// AddComponent runs Awake on the new component, so the created object is also
					// kept across scene loads.
					instance = new GameObject("Stats").AddComponent<PokemonStats>(); // Attach the script and create a GameObject
				}
			}
			return instance;
		}
	}

    /// <summary>
    /// Every species method below uses the same three formulas with that species' own base value.
    /// Non-HP stat = (2 * base) * Level / 100 + 5. HP = (2 * base) * Level / 100 + Level + 10. The
    /// multiply comes before the divide. Written as Level / 100 first, any level under 100 would
    /// truncate to 0 in integer arithmetic.
    /// </summary>
    void BulbasaurStats(Pokemon P) // Bulbasaur Stats
    {
        // If Level is an integer, the division truncates before the result becomes a float.
        // Example at level 5: 98 * 5 = 490, 490 / 100 = 4, plus 5 = 9. At level 50: 98 * 50 / 100
        // + 5 = 54.
        float temp0 = ((2 * 49) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 49) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        // HP adds the level itself plus 10 instead of a flat 5, so it grows faster than the other
        // stats. Example at level 5: 90 * 5 / 100 = 4, then 4 + 5 + 10 = 19. At level 50: 45 + 50
        // + 10 = 105.
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        // SetStats takes attack, then defence, then HP. Swapping the arguments would silently swap
        // the stats, because all three are floats.
        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void IvysaurStats(Pokemon P) // Ivysaur Stats
    {
        float temp0 = ((2 * 62) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 63) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void VenusaurStats(Pokemon P) // Venusaur Stats
    {
        float temp0 = ((2 * 82) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 83) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void CharmanderStats(Pokemon P) // Charmander Stats
    {
        float temp0 = ((2 * 52) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 43) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 39) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void CharmeleonStats(Pokemon P) // Charmeleon Stats
    {
        float temp0 = ((2 * 64) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 58) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 58) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void CharizardStats(Pokemon P) // Charizard Stats
    {
        float temp0 = ((2 * 84) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 78) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 78) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SquirtleStats(Pokemon P) // Squirtle Stats
    {
        float temp0 = ((2 * 48) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 44) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void WartortleStats(Pokemon P) // Wartortle Stats
    {
        float temp0 = ((2 * 63) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 59) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void BlastoiseStats(Pokemon P) // Blastoise Stats
    {
        float temp0 = ((2 * 83) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 79) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void CaterpieStats(Pokemon P) // Caterpie Stats
    {
        float temp0 = ((2 * 30) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MetapodStats(Pokemon P) // Metapod Stats
    {
        float temp0 = ((2 * 20) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ButterfreeStats(Pokemon P) // Butterfree Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void WeedleStats(Pokemon P) // Weedle Stats
    {
        float temp0 = ((2 * 25) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void KakunaStats(Pokemon P) // Kakuna Stats
    {
        float temp0 = ((2 * 25) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void BeedrillStats(Pokemon P) // Beedrill Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PidgeyStats(Pokemon P) // Pidgey Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PidgeottoStats(Pokemon P) // Pidgeotto Stats
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 63) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PidgeotStats(Pokemon P) // Pidgeot Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 75) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 83) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void RattataStats(Pokemon P) // Rattata Stats
    {
        float temp0 = ((2 * 56) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void RaticateStats(Pokemon P) // Raticate Stats
    {
        float temp0 = ((2 * 81) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SpearowStats(Pokemon P) // Spearow Stats
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 30) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void FearowStats(Pokemon P) // Fearow Stats
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void EkansStats(Pokemon P) // Ekans Stats
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 44) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ArbokStats(Pokemon P) // Arbok Stats
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 69) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PikachuStats(Pokemon P) // Pikachu Stats
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 30) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void RaichuStats(Pokemon P) // Raichu Stats
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SandshrewStats(Pokemon P) // Sandshrew Stats
    {
        float temp0 = ((2 * 75) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SandslashStats(Pokemon P) // Sandslash Stats
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 110) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 75) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void NidoranStats(Pokemon P) // Nidoran Stats
    {
        float temp0 = ((2 * 47) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 52) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void NidorinaStats(Pokemon P) // Nidorina Stats
    {
        float temp0 = ((2 * 62) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 67) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void NidoqueenStats(Pokemon P) // Nidoqueen Stats
    {
        float temp0 = ((2 * 82) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 87) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void Nidoran_mStats(Pokemon P) // Nidoran_m Stats
    {
        float temp0 = ((2 * 57) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 46) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void NidorinoStats(Pokemon P) // Nidorino Stats
    {
        float temp0 = ((2 * 72) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 58) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 61) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void NidokingStats(Pokemon P) // Nidoking Stats
    {
        float temp0 = ((2 * 92) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 77) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 81) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ClefairyStats(Pokemon P) // Clefairy Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 48) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ClefableStats(Pokemon P) // Clefable Stats
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 73) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 95) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void VulpixStats(Pokemon P) // Vulpix Stats
    {
        float temp0 = ((2 * 41) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 38) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void NinetailsStats(Pokemon P) // Ninetails Stats
    {
        float temp0 = ((2 * 76) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 75) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 73) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void JigglypuffStats(Pokemon P) // Jigglypuff Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 20) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 115) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void WigglytuffStats(Pokemon P) // Wigglytuff Stats
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 140) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ZubatStats(Pokemon P) // Zubat Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GolbatStats(Pokemon P) // Golbat Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 75) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void OddishStats(Pokemon P) // Oddish Stats
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GloomStats(Pokemon P) // Gloom Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void VileplumeStats(Pokemon P) // Vileplume Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 75) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ParasStats(Pokemon P) // Paras Stats
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ParasectStats(Pokemon P) // Parasect Stats
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void VenonatStats(Pokemon P) // Venonat Stats
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void VenomothStats(Pokemon P) // Venomoth Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DiglettStats(Pokemon P) // Diglett Stats
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 25) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 10) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DugtrioStats(Pokemon P) // Dugtrio Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MeowthStats(Pokemon P) // Meowth Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PersianStats(Pokemon P) // Persian Stats
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PsyduckStats(Pokemon P) // Psyduck Stats
    {
        float temp0 = ((2 * 52) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 48) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GolduckStats(Pokemon P) // Golduck Stats
    {
        float temp0 = ((2 * 82) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 78) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MankeyStats(Pokemon P) // Mankey Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PrimeapeStats(Pokemon P) // Primeape Stats
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GrowlitheStats(Pokemon P) // Growlithe Stats
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ArcanineStats(Pokemon P) // Arcanine Stats
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PoliwagStats(Pokemon P) // Poliwag Stats
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PoliwhirlStats(Pokemon P) // Poliwhirl Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PoliwrathStats(Pokemon P) // Poliwrath Stats
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void AbraStats(Pokemon P) // Abra Stats
    {
        float temp0 = ((2 * 20) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 15) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 25) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void KadabraStats(Pokemon P) // Kadabra Stats
    {
        float temp0 = ((2 * 35) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 30) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void AlakazamStats(Pokemon P) // Alakazam Stats
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MachopStats(Pokemon P) // Machop Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MachokeStats(Pokemon P) // Machoke Stats
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MachampStats(Pokemon P) // Machamp Stats
    {
        float temp0 = ((2 * 130) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void BellsproutStats(Pokemon P) // Bellsprout Stats
    {
        float temp0 = ((2 * 75) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void WeepinbellStats(Pokemon P) // Weepinbell Stats
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void VictreebelStats(Pokemon P) // Victreebel Stats
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void TentacoolStats(Pokemon P) // Tentacool Stats
    {
        float temp0 = ((2 * 40) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void TentacruelStats(Pokemon P) // Tentacruel Stats
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GeodudeStats(Pokemon P) // Geodude Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GravelerStats(Pokemon P) // Graveler Stats
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 115) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GolemStats(Pokemon P) // Golem Stats
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 130) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PonytaStats(Pokemon P) // Ponyta Stats
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void RapidashStats(Pokemon P) // Rapidash Stats
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SlowpokeStats(Pokemon P) // Slowpoke Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SlowbroStats(Pokemon P) // Slowbro Stats
    {
        float temp0 = ((2 * 75) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 110) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 95) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MagnemiteStats(Pokemon P) // Magnemite Stats
    {
        float temp0 = ((2 * 35) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 25) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MagnetronStats(Pokemon P) // Magnetron Stats
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void FarfetchStats(Pokemon P) // Farfetch Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 52) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DoduoStats(Pokemon P) // Doduo Stats
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DodrioStats(Pokemon P) // Dodrio Stats
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SeelStats(Pokemon P) // Seel Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DewgongStats(Pokemon P) // Dewgong Stats
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GrimerStats(Pokemon P) // Grimer Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MukStats(Pokemon P) // Muk Stats
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 75) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 105) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ShellderStats(Pokemon P) // Shellder Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void CloysterStats(Pokemon P) // Cloyster Stats
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 180) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GastlyStats(Pokemon P) // Gastly Stats
    {
        float temp0 = ((2 * 35) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 30) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void HunterStats(Pokemon P) // Hunter Stats
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GengarStats(Pokemon P) // Gengar Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void OnixStats(Pokemon P) // Onix Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 160) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DrowzeeStats(Pokemon P) // Drowzee Stats
    {
        float temp0 = ((2 * 48) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void HypnoStats(Pokemon P) // Hypno Stats
    {
        float temp0 = ((2 * 73) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 85) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void KrabbyStats(Pokemon P) // Krabby Stats
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 90) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void KinglerStats(Pokemon P) // Kingler Stats
    {
        float temp0 = ((2 * 130) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 115) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void VoltorbStats(Pokemon P) // Voltorb Stats
    {
        float temp0 = ((2 * 30) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ElectrodeStats(Pokemon P) // Electrode Stats
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ExeggcuteStats(Pokemon P) // Exeggcute Stats
    {
        float temp0 = ((2 * 40) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ExeggutorStats(Pokemon P) // Exeggutor Stats
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 95) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void CuboneStats(Pokemon P) // Cubone Stats
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MarowakStats(Pokemon P) // Marowak Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 110) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void HitmonleeStats(Pokemon P) // Hitmonlee Stats
    {
        float temp0 = ((2 * 120) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 53) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void HitmonchanStats(Pokemon P) // Hitmonchan Stats
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 79) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void LickitungStats(Pokemon P) // Lickitung Stats
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 75) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void KoffingStats(Pokemon P) // Koffing Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void WeezingStats(Pokemon P) // Weezing Stats
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 120) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void RhyhornStats(Pokemon P) // Rhyhorn Stats
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void RhydonStats(Pokemon P) // Rhydon Stats
    {
        float temp0 = ((2 * 130) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 120) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 105) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ChanseyStats(Pokemon P) // Chansey Stats
    {
        // The smallest base value in the table. At level 100 this gives 10 * 100 / 100 + 5 = 15.
        // At level 1 it gives 10 / 100 = 0, leaving only the flat 5.
        float temp0 = ((2 * 5) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 5) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        // The largest HP base. At level 100 this gives 500 + 100 + 10 = 610.
        float temp2 = ((2 * 250) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void TangelaStats(Pokemon P) // Tangela Stats
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 115) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void KangaskhanStats(Pokemon P) // Kangaskhan Stats
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 105) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void HorseaStats(Pokemon P) // Horsea Stats
    {
        float temp0 = ((2 * 40) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SeadraStats(Pokemon P) // Seadra Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GoldeenStats(Pokemon P) // Goldeen Stats
    {
        float temp0 = ((2 * 67) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SeakingStats(Pokemon P) // Seaking Stats
    {
        float temp0 = ((2 * 92) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void StaryuStats(Pokemon P) // Staryu Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void StarmieStats(Pokemon P) // Starmie Stats
    {
        float temp0 = ((2 * 75) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MrMineStats(Pokemon P) // Mr Mine Stats
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ScytherStats(Pokemon P) // Scyther Stats
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void JynxStats(Pokemon P) // Jynx Stats
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ElectabuzzStats(Pokemon P) // Electabuzz Stats
    {
        float temp0 = ((2 * 83) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 57) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MagmarStats(Pokemon P) // Magmar Stats
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 57) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PinsirStats(Pokemon P) // Pinsir Stats
    {
        float temp0 = ((2 * 125) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void TaurosStats(Pokemon P) // Tauros Stats
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 75) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MagikarpStats(Pokemon P) // Magikarp Stats
    {
        float temp0 = ((2 * 10) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 20) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void GyarydosStats(Pokemon P) // Gyarados Stats
    {
        float temp0 = ((2 * 125) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 79) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 95) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void LaprasStats(Pokemon P) // Lapras Stats
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 130) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DittoStats(Pokemon P) // Ditto Stats
    {
        float temp0 = ((2 * 48) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 48) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 48) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void EeveeStats(Pokemon P) // Eevee Stats
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void VaporeonStats(Pokemon P) // Vaporeon Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 130) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void JolteanStats(Pokemon P) // Jolteon Stats
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void FlareonStats(Pokemon P) // Flareon Stats
    {
        float temp0 = ((2 * 130) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void PorygonStats(Pokemon P) // Porygon Stats
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void OmanyteStats(Pokemon P) // Omanyte Stats
    {
        float temp0 = ((2 * 40) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void OmastarStats(Pokemon P) // Omastar Stats
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 125) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void KabutoStats(Pokemon P) // Kabuto Stats
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 90) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void KabutopsStats(Pokemon P) // Kabutops Stats
    {
        float temp0 = ((2 * 115) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 105) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void AerodactylStats(Pokemon P) // Aerodactyl Stats
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void SnorlaxStats(Pokemon P) // Snorlax Stats
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 160) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ArticunoStats(Pokemon P) // Articuno Stats
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void ZapdosStats(Pokemon P) // Zapdos Stats
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MoltresStats(Pokemon P) // Moltres Stats
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 90) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DratiniStats(Pokemon P) // Dratini Stats
    {
        float temp0 = ((2 * 64) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 41) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DragonairStats(Pokemon P) // Dragonair Stats
    {
        float temp0 = ((2 * 84) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 61) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DragoniteStats(Pokemon P) // Dragonite Stats
    {
        float temp0 = ((2 * 134) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 91) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MewtwoStats(Pokemon P) // Mewtwo Stats
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 90) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 106) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void MewStats(Pokemon P) // Mew Stats
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 100) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void DeoxysStats(Pokemon P) // Deoxys Stats
    {
        float temp0 = ((2 * 150) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void LugiaStats(Pokemon P) // Lugia Stats
    {
        // The factors are written as 18 * 10 instead of 2 * 90. The product, 180, is the same one
        // XLugiaStats uses, so both give identical attack.
        float temp0 = ((18 * 10) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        // 26 * 10 = 260, the same product as 2 * 130 in XLugiaStats.
        float temp1 = ((26 * 10) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 106) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void HoOhStats(Pokemon P) // HoOh Stats
    {
        // 26 * 10 = 260, the same product as 2 * 130 in XHoOhStats.
        float temp0 = ((26 * 10) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        // 18 * 10 = 180, the same product as 2 * 90 in XHoOhStats.
        float temp1 = ((18 * 10) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 106) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }


    /// <summary>
    /// The X-prefixed methods repeat the same formulas but take an EnemyPokemon. A change to a
    /// species' base value has to be made in both its plain and X versions, and also in MaxHealth
    /// if it is the HP base, or the values will differ.
    /// </summary>
    void XBulbasaurStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 49) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 49) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        // At level 5 this gives 19, the same value MaxHealth("Bulbasaur", 5) returns.
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XIvysaurStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 62) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 63) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XVenusaurStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 82) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 83) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XCharmanderStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 52) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 43) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 39) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XCharmeleonStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 64) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 58) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 58) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XCharizardStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 84) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 78) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 78) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSquirtleStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 48) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 44) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XWartortleStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 63) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 59) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XBlastoiseStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 83) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 79) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XCaterpieStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 30) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMetapodStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 20) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XButterfreeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XWeedleStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 25) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XKakunaStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 25) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XBeedrillStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPidgeyStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPidgeottoStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 63) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPidgeotStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 75) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 83) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XRattataStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 56) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XRaticateStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 81) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSpearowStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 30) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XFearowStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XEkansStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 44) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XArbokStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 69) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPikachuStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 30) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XRaichuStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSandshrewStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 75) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSandslashStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 110) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 75) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XNidoranStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 47) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 52) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XNidorinaStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 62) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 67) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XNidoqueenStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 82) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 87) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XNidoran_mStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 57) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 46) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XNidorinoStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 72) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 58) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 61) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XNidokingStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 92) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 77) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 81) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XClefairyStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 48) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XClefableStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 73) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 95) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XVulpixStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 41) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 38) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XNinetailsStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 76) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 75) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 73) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XJigglypuffStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 20) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 115) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XWigglytuffStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 140) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XZubatStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGolbatStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 75) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XOddishStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGloomStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XVileplumeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 75) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XParasStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XParasectStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XVenonatStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XVenomothStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDiglettStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 25) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 10) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDugtrioStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMeowthStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPersianStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPsyduckStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 52) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 48) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGolduckStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 82) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 78) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMankeyStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPrimeapeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGrowlitheStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XArcanineStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPoliwagStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 40) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPoliwhirlStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPoliwrathStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XAbraStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 20) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 15) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 25) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XKadabraStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 35) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 30) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XAlakazamStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMachopStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMachokeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMachampStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 130) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XBellsproutStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 75) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XWeepinbellStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XVictreebelStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XTentacoolStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 40) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XTentacruelStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGeodudeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGravelerStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 115) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGolemStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 130) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPonytaStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XRapidashStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSlowpokeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSlowbroStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 75) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 110) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 95) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMagnemiteStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 35) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 25) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMagnetronStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XFarfetchStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 52) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDoduoStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDodrioStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSeelStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDewgongStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 70) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGrimerStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMukStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 75) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 105) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XShellderStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XCloysterStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 180) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGastlyStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 35) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 30) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XHunterStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGengarStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XOnixStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 160) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDrowzeeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 48) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XHypnoStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 73) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 85) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XKrabbyStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 90) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XKinglerStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 130) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 115) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XVoltorbStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 30) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XElectrodeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XExeggcuteStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 40) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XExeggutorStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 95) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XCuboneStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMarowakStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 110) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XHitmonleeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 120) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 53) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XHitmonchanStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 79) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XLickitungStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 75) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XKoffingStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XWeezingStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 120) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XRhyhornStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XRhydonStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 130) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 120) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 105) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XChanseyStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 5) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 5) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 250) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XTangelaStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 115) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XKangaskhanStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 105) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XHorseaStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 40) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSeadraStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGoldeenStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 67) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 45) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSeakingStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 92) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XStaryuStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XStarmieStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 75) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMrMineStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 45) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 40) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XScytherStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XJynxStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 50) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 35) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XElectabuzzStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 83) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 57) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMagmarStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 95) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 57) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPinsirStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 125) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XTaurosStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 75) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMagikarpStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 10) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 55) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 20) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XGyarydosStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 125) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 79) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 95) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XLaprasStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 80) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 130) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDittoStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 48) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 48) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 48) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XEeveeStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 55) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 55) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XVaporeonStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 130) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XJolteanStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 65) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XFlareonStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 130) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 60) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XPorygonStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 70) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 65) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XOmanyteStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 40) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 35) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XOmastarStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 60) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 125) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 70) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XKabutoStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 80) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 90) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 30) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XKabutopsStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 115) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 105) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 60) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XAerodactylStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 105) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 80) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XSnorlaxStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 110) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 160) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XArticunoStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 85) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XZapdosStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 85) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XMoltresStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 90) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 90) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDratiniStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 64) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 45) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 41) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDragonairStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 84) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 65) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 61) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDragoniteStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 134) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 95) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 91) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }



    void XMewStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 100) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 100) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 100) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XDeoxysStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 150) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 50) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 50) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XLugiaStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 90) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 130) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 106) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    void XHoOhStats(EnemyPokemon P) // The same stats to the enemy pokemon
    {
        float temp0 = ((2 * 130) * P.Level / 100) + 5; // Attack (Sp. Atack too)
        float temp1 = ((2 * 90) * P.Level / 100) + 5; // Defence (Sp. Defence too)
        float temp2 = ((2 * 106) * P.Level / 100) + P.Level + 10; // HP

        P.SetStats(temp0, temp1, temp2); // Sets the Pokemon's stats to the models
    }

    public void A()
    {

    }

    /// <summary>
    /// Any time scale other than exactly 1 switches to 1. That includes 2, and also 0 if the game
    /// is paused, so toggling from a paused state resumes at normal speed. The exact float
    /// comparison works because only the exact values 1 and 2 are ever written here.
    /// </summary>
    public static void FastForwardToggle()
    {
        if (Time.timeScale == 1)
            Time.timeScale = 2;
        else
            Time.timeScale = 1;
    }

	/// <summary>
	/// Returns maximum HP for a species name at a given level, using the same HP formula as the
	/// stat methods, all in integer arithmetic. The name must match a case label exactly, including
	/// case and punctuation such as "Farfetch'd". Any other name, null or an empty string falls
	/// through and returns 0.
	/// </summary>
	public static int MaxHealth(string pkm, int level) {

        // 0 is the result for any name that no case matches.
        int healthMax = 0;

		switch (pkm)
		{
            // Example at level 5: 90 * 5 / 100 = 4, then 4 + 5 + 10 = 19. At level 100: 90 + 100 +
            // 10 = 200.
            case "Bulbasaur":   healthMax = ((2 * 45) * level / 100) + level + 10;
                break;
            case "Ivysaur":     healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Venusaur":    healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Charmander":  healthMax = ((2 * 39) * level / 100) + level + 10;
                break;
            case "Charmeleon":  healthMax = ((2 * 58) * level / 100) + level + 10;
                break;
            case "Charizard":   healthMax = ((2 * 78) * level / 100) + level + 10;
                break;
            case "Squirtle":    healthMax = ((2 * 44) * level / 100) + level + 10;
                break;
            case "Wartortle":   healthMax = ((2 * 59) * level / 100) + level + 10;
                break;
            case "Blastoise":   healthMax = ((2 * 79) * level / 100) + level + 10;
                break;
            case "Caterpie":    healthMax = ((2 * 45) * level / 100) + level + 10;
                break;
            case "Metapod":     healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Butterfree":  healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Weedle":      healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Kakuna":      healthMax = ((2 * 45) * level / 100) + level + 10;
                break;
            case "Beedrill":    healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Pidgey":      healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Pidgeotto":   healthMax = ((2 * 63) * level / 100) + level + 10;
                break;
            case "Pidgeot":     healthMax = ((2 * 83) * level / 100) + level + 10;
                break;
            case "Rattata":     healthMax = ((2 * 30) * level / 100) + level + 10;
                break;
            case "Raticate":    healthMax = ((2 * 55) * level / 100) + level + 10;
                break;
            case "Spearow":     healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Fearow":      healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Ekans":       healthMax = ((2 * 35) * level / 100) + level + 10;
                break;
            case "Arbok":       healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Pikachu":     healthMax = ((2 * 35) * level / 100) + level + 10;
                break;
            case "Raichu":      healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Sandshrew":   healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Sandslash":   healthMax = ((2 * 75) * level / 100) + level + 10;
                break;
            case "Nidoran":     healthMax = ((2 * 55) * level / 100) + level + 10;
                break;
            case "Nidorina":    healthMax = ((2 * 70) * level / 100) + level + 10;
                break;
            case "Nidoqueen":   healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Nidoran_m":   healthMax = ((2 * 46) * level / 100) + level + 10;
                break;
            case "Nidorino":    healthMax = ((2 * 61) * level / 100) + level + 10;
                break;
            case "Nidoking":    healthMax = ((2 * 81) * level / 100) + level + 10;
                break;
            case "Clefairy":    healthMax = ((2 * 70) * level / 100) + level + 10;
                break;
            case "Clefable":    healthMax = ((2 * 95) * level / 100) + level + 10;
                break;
            case "Vulpix":      healthMax = ((2 * 38) * level / 100) + level + 10;
                break;
            case "Ninetales":   healthMax = ((2 * 73) * level / 100) + level + 10;
                break;
            case "Jigglypuff":  healthMax = ((2 * 115) * level / 100) + level + 10;
                break;
            case "Wigglytuff":  healthMax = ((2 * 140) * level / 100) + level + 10;
                break;
            case "Zubat":       healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Golbat":      healthMax = ((2 * 75) * level / 100) + level + 10;
                break;
            case "Oddish":      healthMax = ((2 * 45) * level / 100) + level + 10;
                break;
            case "Gloom":       healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Vileplume":   healthMax = ((2 * 75) * level / 100) + level + 10;
                break;
            case "Paras":       healthMax = ((2 * 35) * level / 100) + level + 10;
                break;
            case "Parasect":    healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Venonat":     healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Venomoth":    healthMax = ((2 * 70) * level / 100) + level + 10;
                break;
            case "Diglett":     healthMax = ((2 * 10) * level / 100) + level + 10;
                break;
            case "Dugtrio":     healthMax = ((2 * 35) * level / 100) + level + 10;
                break;
            case "Meowth":      healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Persian":     healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Psyduck":     healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Golduck":     healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Mankey":      healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Primeape":    healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Growlithe":   healthMax = ((2 * 55) * level / 100) + level + 10;
                break;
            case "Arcanine":    healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Poliwag":     healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Poliwhirl":   healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Poliwrath":   healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Abra":        healthMax = ((2 * 25) * level / 100) + level + 10;
                break;
            case "Kadabra":     healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Alakazam":    healthMax = ((2 * 55) * level / 100) + level + 10;
                break;
            case "Machop":      healthMax = ((2 * 70) * level / 100) + level + 10;
                break;
            case "Machoke":     healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Machamp":     healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Bellsprout":  healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Weepinbell":  healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Victreebel":  healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Tentacool":   healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Tentacruel":  healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Geodude":     healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Graveler":    healthMax = ((2 * 55) * level / 100) + level + 10;
                break;
            case "Golem":       healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Ponyta":      healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Rapidash":    healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Slowpoke":    healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Slowbro":     healthMax = ((2 * 95) * level / 100) + level + 10;
                break;
            case "Magnemite":   healthMax = ((2 * 25) * level / 100) + level + 10;
                break;
            case "Magnetron":   healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Farfetch'd":  healthMax = ((2 * 52) * level / 100) + level + 10;
                break;
            case "Doduo":       healthMax = ((2 * 35) * level / 100) + level + 10;
                break;
            case "Dodrio":      healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Seel":        healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Dewgong":     healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Grimer":      healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Muk":         healthMax = ((2 * 105) * level / 100) + level + 10;
                break;
            case "Shellder":    healthMax = ((2 * 30) * level / 100) + level + 10;
                break;
            case "Cloyster":    healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Gastly":      healthMax = ((2 * 30) * level / 100) + level + 10;
                break;
            case "Hunter":      healthMax = ((2 * 45) * level / 100) + level + 10;
                break;
            case "Gengar":      healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Onix":        healthMax = ((2 * 35) * level / 100) + level + 10;
                break;
            case "Drowzee":     healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Hypno":       healthMax = ((2 * 85) * level / 100) + level + 10;
                break;
            case "Krabby":      healthMax = ((2 * 30) * level / 100) + level + 10;
                break;
            case "Kingler":     healthMax = ((2 * 55) * level / 100) + level + 10;
                break;
            case "Voltorb":     healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Electrode":   healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Exeggcute":   healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Exeggutor":   healthMax = ((2 * 95) * level / 100) + level + 10;
                break;
            case "Cubone":      healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Marowak":     healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Hitmonlee":   healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Hitmonchan":  healthMax = ((2 * 50) * level / 100) + level + 10;
                break;
            case "Lickitung":    healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Koffing":     healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Weezing":     healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Rhyhorn":     healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Rhydon":      healthMax = ((2 * 105) * level / 100) + level + 10;
                break;
            // The largest HP in this switch. At level 100: 500 + 100 + 10 = 610.
            case "Chansey":     healthMax = ((2 * 250) * level / 100) + level + 10;
                break;
            case "Tangela":     healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Kangaskhan":  healthMax = ((2 * 105) * level / 100) + level + 10;
                break;
            case "Horsea":      healthMax = ((2 * 30) * level / 100) + level + 10;
                break;
            case "Seadra":      healthMax = ((2 * 55) * level / 100) + level + 10;
                break;
            case "Goldeen":     healthMax = ((2 * 45) * level / 100) + level + 10;
                break;
            case "Seaking":     healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Staryu":      healthMax = ((2 * 30) * level / 100) + level + 10;
                break;
            case "Starmie":     healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "MrMime":      healthMax = ((2 * 40) * level / 100) + level + 10;
                break;
            case "Scyther":     healthMax = ((2 * 70) * level / 100) + level + 10;
                break;
            case "Jynx":        healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Electabuzz":  healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Magmar":      healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Pinsir":      healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Tauros":      healthMax = ((2 * 75) * level / 100) + level + 10;
                break;
            case "Magikarp":    healthMax = ((2 * 20) * level / 100) + level + 10;
                break;
            case "Gyarados":    healthMax = ((2 * 95) * level / 100) + level + 10;
                break;
            case "Lapras":      healthMax = ((2 * 130) * level / 100) + level + 10;
                break;
            case "Ditto":       healthMax = ((2 * 48) * level / 100) + level + 10;
                break;
            case "Eevee":       healthMax = ((2 * 55) * level / 100) + level + 10;
                break;
            case "Vaporeon":    healthMax = ((2 * 130) * level / 100) + level + 10;
                break;
            case "Joltean":     healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Flareon":     healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Porygon":     healthMax = ((2 * 65) * level / 100) + level + 10;
                break;
            case "Omanyte":     healthMax = ((2 * 35) * level / 100) + level + 10;
                break;
            case "Omastar":     healthMax = ((2 * 70) * level / 100) + level + 10;
                break;
            case "Kabuto":      healthMax = ((2 * 30) * level / 100) + level + 10;
                break;
            case "Kabutops":    healthMax = ((2 * 60) * level / 100) + level + 10;
                break;
            case "Aerodactyl":  healthMax = ((2 * 80) * level / 100) + level + 10;
                break;
            case "Snorlax":     healthMax = ((2 * 160) * level / 100) + level + 10;
                break;
            case "Articuno":    healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Zapdos":      healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Moltres":     healthMax = ((2 * 90) * level / 100) + level + 10;
                break;
            case "Dratini":     healthMax = ((2 * 41) * level / 100) + level + 10;
                break;
            case "Dragonair":   healthMax = ((2 * 61) * level / 100) + level + 10;
                break;
            case "Dragonite":   healthMax = ((2 * 91) * level / 100) + level + 10;
                break;
            case "Mewtwo":      healthMax = ((2 * 106) * level / 100) + level + 10;
                break;
            case "Mew":         healthMax = ((2 * 100) * level / 100) + level + 10;
                break;
            case "Deoxys":      healthMax = ((2 * 55) * level / 100) + level + 10;
                break;
            case "HoOh":        healthMax = ((2 * 106) * level / 100) + level + 10;
                break;
            case "Lugia":       healthMax = ((2 * 106) * level / 100) + level + 10;
                break;	   
		}

        return healthMax;
	}

    /// <summary>
    /// Returns the experience needed at level i. Only levels 1 to 100 have entries; 0, negative
    /// numbers or anything above 100 return 0.
    /// </summary>
    public static int MaxXp(int i) // Decides the required xp per level
    {
        // 0 is returned for any level without a case.
        int maxXp = 0;

        switch (i)
        {
            case 1: maxXp     = 9;
                break;
            case 2: maxXp     = 48;
                break;
            case 3: maxXp     = 39;
                break;
            case 4: maxXp     = 39;
                break;
            case 5: maxXp     = 44;
                break;
            case 6: maxXp     = 57;
                break;
            case 7: maxXp     = 78;
                break;
            case 8: maxXp     = 105;
                break;
            case 9: maxXp     = 141;
                break;
            case 10: maxXp    = 182;
                break;
            case 11: maxXp    = 231;
                break;
            case 12: maxXp    = 288;
                break;
            case 13: maxXp    = 351;
                break;
            case 14: maxXp    = 423;
                break;
            case 15: maxXp    = 500;
                break;
            case 16: maxXp    = 585;
                break;
            case 17: maxXp    = 678;
                break;
            case 18: maxXp    = 777;
                break;
            case 19: maxXp    = 885;
                break;
            case 20: maxXp    = 998;
                break;
            case 21: maxXp    = 1119;
                break;
            case 22: maxXp    = 1248;
                break;
            case 23: maxXp    = 1383;
                break;
            case 24: maxXp    = 1527;
                break;
            case 25: maxXp    = 1676;
                break;
            case 26: maxXp    = 1833;
                break;
            case 27: maxXp    = 1998;
                break;
            case 28: maxXp    = 2169;
                break;
            case 29: maxXp    = 2349;
                break;
            case 30: maxXp    = 2534;
                break;
            case 31: maxXp    = 2727;
                break;
            case 32: maxXp    = 2928;
                break;
            case 33: maxXp    = 3135;
                break;
            case 34: maxXp    = 3351;
                break;
            case 35: maxXp    = 3572;
                break;
            case 36: maxXp    = 3801;
                break;
            case 37: maxXp    = 4219;
                break;
            case 38: maxXp    = 4447;
                break;
            case 39: maxXp    = 4681;
                break;
            case 40: maxXp    = 4921;
                break;
            case 41: maxXp    = 5167;
                break;
            case 42: maxXp    = 5419;
                break;
            case 43: maxXp    = 5677;
                break;
            case 44: maxXp    = 5941;
                break;
            case 45: maxXp    = 6211;
                break;
            case 46: maxXp    = 6487;
                break;
            case 47: maxXp    = 6769;
                break;
            case 48: maxXp    = 7057;
                break;
            case 49: maxXp    = 7351;
                break;
            case 50: maxXp    = 7651;
                break;
            case 51: maxXp    = 7957;
                break;
            case 52: maxXp    = 8269;
                break;
            case 53: maxXp    = 8587;
                break;
            case 54: maxXp    = 8911;
                break;
            case 55: maxXp    = 9241;
                break;
            case 56: maxXp    = 9577;
                break;
            case 57: maxXp    = 9919;
                break;
            case 58: maxXp    = 10267;
                break;
            case 59: maxXp    = 10621;
                break;
            case 60: maxXp    = 10981;
                break;
            case 61: maxXp    = 11347;
                break;
            case 62: maxXp    = 11719;
                break;
            case 63: maxXp    = 12097;
                break;
            case 64: maxXp    = 12481;
                break;
            case 65: maxXp    = 12871;
                break;
            case 66: maxXp    = 13267;
                break;
            case 67: maxXp    = 13669;
                break;
            case 68: maxXp    = 14077;
                break;
            case 69: maxXp    = 14491;
                break;
            case 70: maxXp    = 14911;
                break;
            case 71: maxXp    = 15337;
                break;
            case 72: maxXp    = 15769;
                break;
            case 73: maxXp    = 16207;
                break;
            case 74: maxXp    = 16651;
                break;
            case 75: maxXp    = 17101;
                break;
            case 76: maxXp    = 17557;
                break;
            case 77: maxXp    = 18019;
                break;
            case 78: maxXp    = 18487;
                break;
            case 79: maxXp    = 18961;
                break;
            case 80: maxXp    = 19441;
                break;
            case 81: maxXp    = 19927;
                break;
            case 82: maxXp    = 20419;
                break;
            case 83: maxXp    = 20917;
                break;
            case 84: maxXp    = 21421;
                break;
            case 85: maxXp    = 21931;
                break;
            case 86: maxXp    = 22447;
                break;
            case 87: maxXp    = 22969;
                break;
            case 88: maxXp    = 23497;
                break;
            case 89: maxXp    = 24031;
                break;
            case 90: maxXp    = 24571;
                break;
            case 91: maxXp    = 25117;
                break;
            case 92: maxXp    = 25669;
                break;
            case 93: maxXp    = 26227;
                break;
            case 94: maxXp    = 26791;
                break;
            case 95: maxXp    = 27361;
                break;
            case 96: maxXp    = 27937;
                break;
            case 97: maxXp    = 28519;
                break;
            case 98: maxXp    = 29107;
                break;
            case 99: maxXp    = 29701;
                break;
            // Level 100 has its own fixed value rather than continuing the step pattern of the
            // levels before it.
            case 100: maxXp   = 50000;
                break;

        }
        return maxXp;
    }
}
