/*
 * Spawns Pokémon around the parent VoxelPlayer at RateOfSpawn intervals until its count equals
 * maxPokemon. In the Multicraft scene, only the owner of the parent's PhotonView who is also
 * master client spawns, by prefab name over Photon; other scenes spawn locally. Each spawn takes a
 * prefab from VoxelManager.PKM, records its name on the spawned PokemonMovement and increments
 * currentPokemonAmt.
 */
using UnityEngine;

public class SpawningArea : Photon.MonoBehaviour {

    VoxelPlayer P;
    VoxelManager m;
    PhotonView pv;
    private float nextSpawn;
    public float RateOfSpawn = 1f;
    public float MinimumRange = 0.1f;

    // Use this for initialization
    void Start ()
    {
        P = transform.parent.GetComponent<VoxelPlayer>();
        m = GameObject.FindObjectOfType<VoxelManager>();

        if (Loader.SceneName() == "Multicraft")
        {
            pv = transform.parent.GetComponent<PhotonView>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Loader.SceneName() == "Multicraft")
        {
            if (pv.isMine)
            {
                if (PhotonNetwork.isMasterClient)
                {
                    // The cap test is !=, so spawning stops only at exactly maxPokemon. nextSpawn
                    // starts at 0, so the first eligible frame spawns immediately.
                    if (Time.time > nextSpawn && P.currentPokemonAmt != P.maxPokemon)
                    {
                        nextSpawn = Time.time + RateOfSpawn;

                        Vector3 SpawnVector;

                        GameObject pokemon = m.PKM();



                        float rx = Random.Range(-1f, 1f);
                        float rz = Random.Range(-1f, 1f);

                        // Rerolls until |rx| is at least MinimumRange, which keeps spawns off the
                        // centre line. With 0.1, each roll passes 90% of the time, and the loop
                        // needs MinimumRange below 1.
                        while (rx > -MinimumRange && rx < MinimumRange)
                        {
                            rx = Random.Range(-1f, 1f);
                        }

                        while (rz > -MinimumRange && rz < MinimumRange)
                        {
                            rz = Random.Range(-1f, 1f);
                        }

                        string name = pokemon.name;

                            // With rx = 0.6 and rz = -0.4, halving gives local (0.3, 100, -0.2),
                            // which is then scaled, rotated and placed by this transform.
                            SpawnVector = new Vector3(rx, 200f, rz);
                            SpawnVector = transform.TransformPoint(SpawnVector * 0.5f);
                            // Photon looks the prefab up by the name PKM returned, in interest
                            // group 0.
                            GameObject spawned = PhotonNetwork.Instantiate(name, SpawnVector, transform.rotation, 0);
                        spawned.GetComponent<PokemonMovement>().thisName = name;

                            P.currentPokemonAmt++;
                    }

                }
            }
        }

        else
        {

            if (Time.time > nextSpawn && P.currentPokemonAmt != P.maxPokemon)
            {
                nextSpawn = Time.time + RateOfSpawn;

                Vector3 SpawnVector;

                GameObject p = m.PKM();



                float rx = Random.Range(-1f, 1f);
                float rz = Random.Range(-1f, 1f);

                while (rx > -MinimumRange && rx < MinimumRange)
                {
                    rx = Random.Range(-1f, 1f);
                }

                while (rz > -MinimumRange && rz < MinimumRange)
                {
                    rz = Random.Range(-1f, 1f);
                }

                string name = p.name;

                SpawnVector = new Vector3(rx, 200f, rz);
                SpawnVector = transform.TransformPoint(SpawnVector * 0.5f);
                GameObject spawned = Instantiate(p, SpawnVector, transform.rotation);
                spawned.GetComponent<PokemonMovement>().thisName = name;

                P.currentPokemonAmt++;
                
            }

        }
    }
}
