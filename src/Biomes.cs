using UnityEngine;

/// <summary>
/// Spawns the scenery a battle is fought in, at this object's position. Only one scenery exists at
/// a time: spawning another or calling Delete removes the last one.
/// </summary>
public class Biomes : MonoBehaviour
{
    // Story battle scenery, one per Player_Story.BiomeType. An unset entry spawns nothing.
    public GameObject Grass, Ground, Rocky, Cave, Water, Mansion, BrockGym, MistyGym, Mountain;

    // Multiplayer battle arenas, one per BattlePlayer.BiomeType. They carry their own PokemonHolder.
    public GameObject Field, Castle;

    static GameObject spawned;

    public void SpawnBiomeStory(Player_Story.BiomeType biome)
    {
        switch (biome)
        {
            case Player_Story.BiomeType.Grass: Spawn(Grass); break;
            case Player_Story.BiomeType.Ground: Spawn(Ground); break;
            case Player_Story.BiomeType.Rocky: Spawn(Rocky); break;
            case Player_Story.BiomeType.Cave: Spawn(Cave); break;
            case Player_Story.BiomeType.Water: Spawn(Water); break;
            case Player_Story.BiomeType.Mansion: Spawn(Mansion); break;
            case Player_Story.BiomeType.BrockGym: Spawn(BrockGym); break;
            case Player_Story.BiomeType.MistyGym: Spawn(MistyGym); break;
            case Player_Story.BiomeType.Mountain: Spawn(Mountain); break;
        }
    }

    public GameObject SpawnBiomeCraft(BattlePlayer.BiomeType biome)
    {
        if (biome == BattlePlayer.BiomeType.Castle)
            return Spawn(Castle);
        return Spawn(Field);
    }

    GameObject Spawn(GameObject scenery)
    {
        Delete();
        if (scenery != null)
            spawned = Instantiate(scenery, transform.position, transform.rotation);
        return spawned;
    }

    public static void Delete()
    {
        if (spawned != null)
            Destroy(spawned);
        spawned = null;
    }
}
