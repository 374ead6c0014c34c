using UnityEngine;

/// <summary>
/// Fills the map with an island: heights from the TerrainGenerator on the same object, lowered
/// toward the edge so that the sea surrounds it; sand at the shore, grass and dirt above, rock
/// underneath and snow on the peaks; water up to waterLevel; trees on grass; then the light.
/// </summary>
public class IslandGenerator : MonoBehaviour {

	public int sizeX = 128;
	public int sizeZ = 128;
	public int maxHeight = 60;
	public int waterLevel = 16;
	public int snowLevel = 48;
	/// <summary>
	/// One grass column in treeRarity gets a tree.
	/// </summary>
	public int treeRarity = 150;
	public VoxelTree[] trees = new VoxelTree[0];

	public void Generate(MapManager manager, Map map) {
		TerrainGenerator terrain = GetComponent<TerrainGenerator>();
		Block dirt = manager.FindBlock<GroundBlock>(Blocks.dirt);
		Block grass = manager.FindBlock<GroundBlock>(Blocks.grass);
		Block sand = manager.FindBlock<GroundBlock>(Blocks.sand);
		Block snow = manager.FindBlock<GroundBlock>(Blocks.snow);
		Block rock = manager.FindBlock<Block>(Blocks.rock);
		Block water = manager.FindBlock<Block>(Blocks.water);

		int[] heights = new int[sizeX * sizeZ];
		for (int z = 0; z < sizeZ; z++) {
			for (int x = 0; x < sizeX; x++) {
				float dx = (x - sizeX / 2f) / (sizeX / 2f);
				float dz = (z - sizeZ / 2f) / (sizeZ / 2f);
				float falloff = Mathf.Clamp01(1 - (dx * dx + dz * dz));
				int height = Mathf.RoundToInt(terrain.GetNoise(x, z, maxHeight) * falloff);
				heights[z * sizeX + x] = height;

				for (int y = 0; y <= Mathf.Max(height, waterLevel); y++) {
					Block block;
					if (y > height)
						block = water;
					else if (height <= waterLevel + 1)
						block = y > height - 3 ? sand : rock;
					else if (height >= snowLevel)
						block = y == height ? snow : rock;
					else if (y == height)
						block = grass;
					else
						block = y > height - 4 ? dirt : rock;
					map.SetBlock(new Vector3i(x, y, z), new DataBlock(block));
				}
			}
		}

		for (int z = 0; z < sizeZ; z++) {
			for (int x = 0; x < sizeX; x++) {
				if (trees.Length == 0 || Random.Range(0, treeRarity) != 0)
					continue;
				Vector3i top = new Vector3i(x, heights[z * sizeX + x], z);
				if (map.GetBlock(top).block != grass)
					continue;
				trees[Random.Range(0, trees.Length)].Generate(top + Vector3i.up);
			}
		}

		manager.ComputeLight();
	}

}
