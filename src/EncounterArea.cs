using UnityEngine;

/// <summary>
/// A grass or cave zone with wild Pixel Monsters. While the player walks inside it, a running repel
/// counts down, and otherwise the encounter timer does. When the timer reaches zero, a species and
/// level from this area are picked and Player_Story starts the wild battle.
/// </summary>
public class EncounterArea : MonoBehaviour
{
    // Names as CheckWildEnemyPokemon knows them, e.g. "Pidgey", "Rattata".
    public string[] Species;
    public int MinLevel = 2, MaxLevel = 5;
    public Player_Story.BiomeType Biome;
    // Seconds of walking between encounters.
    public float MinTime = 5f, MaxTime = 15f;

    Player_Story p;
    MoveList_Story ml;
    bool inside;
    Vector3 lastPos;

    void Start()
    {
        p = FindObjectOfType<Player_Story>();
        ml = FindObjectOfType<MoveList_Story>();
        lastPos = p.transform.position;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
            inside = true;
    }

    void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
            inside = false;
    }

    void Update()
    {
        // A battle has started from this timer: wind it up again for after the battle.
        if (p.encounterTime <= 0f && !p.canEncounter)
            p.encounterTime = Random.Range(MinTime, MaxTime);

        bool walked = p.transform.position != lastPos;
        lastPos = p.transform.position;
        if (!inside || !walked || !p.canEncounter || p.encounterTime <= 0f || Species.Length == 0)
            return;

        if (p.RepelTime > 0f)
        {
            p.RepelTime -= Time.deltaTime;
            return;
        }

        p.encounterTime -= Time.deltaTime;
        if (p.encounterTime <= 0f)
        {
            p.currentWildPokemon = Species[Random.Range(0, Species.Length)];
            ml.EnemyLevel = Random.Range(MinLevel, MaxLevel + 1);
            p.currentBiome = Biome;
        }
    }
}
