/*
 * Builds a voxel map when the scene starts. Chunks are filled with dirt wherever 3D noise is high
 * enough below TERRAIN_HEIGHT, then trees are placed on dirt surface columns, light is computed,
 * and lit dirt is turned to grass with weighted random plants added. In the "Game" scene all of
 * this runs locally on Map.instance. Elsewhere it uses the Map on this GameObject: the master
 * client picks tree spots and publishes them as room custom properties, and other clients read
 * them back to build the same trees. Terrain must exist before trees, since tree spots come from
 * the top block of each column.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using PathologicalGames;
using Photon;
using ExitGames.Client.Photon;

public class FlatMapGenerator : Photon.MonoBehaviour {
	
	// config
	public const int TERRAIN_HEIGHT = 50;

	/// <summary>
	/// Sorted by ascending probability in Start; GetRandomPlant walks it in that order, adding up
	/// the probabilities.
	/// </summary>
	public RandomBlock[] flora;
	public VoxelTree[] trees;

	private Block dirt;
	private Block grass;
	public int sizeX = 128;
	public int sizeZ = 128;
	/// <summary>
	/// Recomputed for each chunk origin in GenerateTerrain and then read by block index.
	/// </summary>
	private readonly PerlinNoiseChunk3D caveNoise = new PerlinNoiseChunk3D(0.05f);

	int u = 0;
	/// <summary>
	/// Numbers the published tree spots, so their keys run "1", "2" and so on; reset when this
	/// client becomes master.
	/// </summary>
	int spotCount = 0;

	Scene scene;

	Map _map;
	void Start () {
		scene = SceneManager.GetActiveScene();
		// Sorting here means GetRandomPlant tests the rarest plants first.
		System.Array.Sort(flora, RandomBlock.Compare);

		var map = Map.instance;
		_map = GetComponent<Map>();
		var manager = MapManager.instance;
		dirt = manager.FindBlock<GroundBlock>("Dirt");
		grass = manager.FindBlock<GroundBlock>("Grass");
		
		float time = Time.realtimeSinceStartup;

		if (scene.name == "Game")
		{
			GenerateTerrain(map);
			GenerateTrees(map);
			manager.ComputeLight();
			GeneratePlants(map);
		}
		else
		{
			GenerateTerrain(_map);
			// Only the master rolls tree spots; the others wait for its room properties.
			if (PhotonNetwork.isMasterClient)
            {
				GenerateTrees(_map);
			}
			else
            {
				RecieveTreesSpots();
			}

			StartCoroutine(WaitCompute());


			GeneratePlants(_map);
		}
		

		float duration = Time.realtimeSinceStartup - time;
		Debug.Log("Generation Time: " + duration);

	}

	private void GenerateTerrain(Map map) {
		// Integer division drops any remainder: sizeX 130 with a chunk size of 16 gives 8 chunks,
		// so the last 2 columns get no terrain.
		int xchunks = sizeX / Chunk.SIZE;
		int zchunks = sizeZ / Chunk.SIZE;
		for(int z = 0; z < zchunks; ++z)
			for (int x = 0; x < xchunks; ++x) {
				// Only chunk layers 0 and 1 are filled; TERRAIN_HEIGHT also caps solid blocks.
				GenerateTerrain(map, x, 0, z);
				GenerateTerrain(map, x, 1, z);
			}
	}

	private void GenerateTerrain(Map map, int cx, int cy, int cz) {
		var chunk = map.GetChunkInstance(cx, cy, cz);
		var origin = new Vector3i(cx, cy, cz).Mul(Chunk.SIZE);
		caveNoise.Compute(origin);
		for(int i = 0; i < Chunk.SIZE * Chunk.SIZE * Chunk.SIZE; ++i) {
			int y = origin.y + BlockIndex.GetY(i);
			// A block turns to dirt only when it is below TERRAIN_HEIGHT and its noise is above
			// 0.30; all other blocks keep their value.
			if (y < TERRAIN_HEIGHT && caveNoise.Get01(i) > 0.30f)
				chunk.blocks[i].block = dirt;
		}
	}

	private void GenerateTrees(Map map) {
		for(int x = 0; x < sizeX; ++x)
			for (int z = 0; z < sizeZ; ++z) {
				if (scene.name == "Game")
				{
					// Each column has a 1 in 700 chance, so a 128 by 128 map of 16384 columns gets
					// about 23 tries.
					if (UnityEngine.Random.Range(0, 700) == 0)
					{
						int y = MapUtils.GetMaxY(map, x, z);
						var index = new Vector3i(x, y, z);
						if (map.GetBlock(index).block != dirt)
							continue;

						var tree = trees[UnityEngine.Random.Range(0, trees.Length)];
						tree.Generate(index + Vector3i.up);
					}
				}
				else
				{
					if (UnityEngine.Random.Range(0, 700) == 0)
					{
						int y = MapUtils.GetMaxY(map, x, z);


						int r = UnityEngine.Random.Range(0, trees.Length);
						var tree = trees[r];
						Vector3 spot = new Vector3(x, y, z);

						var index = new Vector3i(x, y, z);

						spotCount++;
						// Three properties per spot: the count string maps to the position,
						// "TotalOccurances" is overwritten with the latest count, and "T" plus the
						// position string maps to the tree kind. Readers rebuild that key from
						// their own Vector3, so both sides must format it the same way.
						ExitGames.Client.Photon.Hashtable p = new ExitGames.Client.Photon.Hashtable() { {spotCount.ToString(), spot }, { "TotalOccurances", spotCount }, { "T"+spot.ToString(), r } };
						PhotonNetwork.room.SetCustomProperties(p);

						if (map.GetBlock(index).block != dirt)
							continue;
						tree.Generate(index + Vector3i.up);
					}
				}
				
			}
	}

	private void GeneratePlants(Map map) {
		foreach (var chunk in map.chunks)
		{
			if (chunk == null)
				continue;
			GeneratePlants(chunk);
		}
	}

	private void GeneratePlants(Chunk chunk) {
		var map = Map.instance;
		var lightmap = SunLightmap.instance;
		for(int i = 0; i < Chunk.SIZE * Chunk.SIZE * Chunk.SIZE; ++i) {
			// index is where a plant goes; it must be empty while chunk block i is dirt.
			var index = ChunkBlockIndex.AddY(chunk.index, i);
			if (chunk.blocks[i].block != dirt)
				continue;
			if (!map.GetBlock(index).IsEmpty())
				continue;
			int light = lightmap.GetLight(index);
			// Positions with light of 5 or less get neither grass nor a plant.
			if (light <= 5)
				continue;

			chunk.blocks[i].block = grass;
			var plant = GetRandomPlant();
			if (plant != null)
				map.SetBlock(index, new DataBlock(plant));
		}


	}

	/// <summary>
	/// Checks once per frame until this client is in a room, then computes light.
	/// </summary>
	IEnumerator WaitCompute()
    {
		while (!PhotonNetwork.inRoom)
			yield return null;

		MapManager.instance.ComputeLight();
	}

	private void RecieveTreesSpots()
    {
		var props = PhotonNetwork.room.customProperties;
		object total = props["TotalOccurances"];
		// With no integer total, nothing was published yet, so no trees are built.
		if (!(total is int))
			return;
		// The total is capped by the number of properties: a total of 5 with only 4 entries loops
		// over keys 1 to 4.
		int x = Mathf.Min((int)total, props.Count);
		
        // Starts at 1 because the master increments spotCount before using it as a key.
        for (int i = 1; i <= x; i++)
        {
			object spot = props[i.ToString()];
			if (!(spot is Vector3))
				continue;
			Vector3 v = (Vector3)spot;
			Vector3i j = Vector3i.ConvertToVector3(v);

			// The kind key is rebuilt from the received position's string form.
			object kind = props["T" + v.ToString()];
			if (!(kind is int))
				continue;
			int r = (int)kind;
			if (r < 0 || r >= trees.Length)
				continue;
			// The master skips spots whose top is not dirt after publishing them; so do the others.
			if (_map.GetBlock(j).block != dirt)
				continue;

			var tree = trees[r];
			tree.Generate(j + Vector3i.up);

		};
    }

	/// <summary>
	/// Draws x from 0 to 100 and returns the first plant whose running sum passes x. With
	/// probabilities 2 and 5, x below 2 picks the first, x from 2 to 7 picks the second, and any
	/// higher x returns null, so no plant is placed.
	/// </summary>
	private Block GetRandomPlant() {
		float x = UnityEngine.Random.Range(0.0f, 100.0f);
		float sum = 0;
		foreach(var plant in flora) {
			sum += plant.probability;
			if (x < sum) {
				return plant.block;
			}
		}
		return null;
	}

	/// <summary>
	/// Photon calls this on every client when the master client changes.
	/// </summary>
	void OnMasterClientSwitched(PhotonPlayer newMasterClient)
    {
        if (newMasterClient == PhotonNetwork.player)
        {

            // Empties the properties and resets spotCount, so the new numbering starts again at
            // "1".
            PhotonNetwork.room.customProperties.Clear();

            u = 0;
            spotCount = 0;


            GenerateTerrain(_map);
            GenerateTrees(_map);

            StartCoroutine(WaitCompute());


            GeneratePlants(_map);

        }
        else
        {
            print("not new master");
            GenerateTerrain(_map);
            RecieveTreesSpots();

            StartCoroutine(WaitCompute());


            GeneratePlants(_map);
        };

    }

}

[System.Serializable]
public struct RandomBlock {
	public Block block;
	/// <summary>
	/// A share out of the 0 to 100 draw in GetRandomPlant; the inspector limits it to 10.
	/// </summary>
	[Range(0.0f, 10.0f)] public float probability;

	/// <summary>
	/// Orders entries by ascending probability.
	/// </summary>
	public static int Compare(RandomBlock a, RandomBlock b) {
		return Comparer<float>.Default.Compare(a.probability, b.probability);
	}
}
