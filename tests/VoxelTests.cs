/*
 * Drives the voxel game through Host and checks the results through the Map, MapManager and
 * SunLightmap singletons. Every test calls Host.Reset first; most then load the "Game" scene,
 * whose FlatMapGenerator builds the world, and read or write cells by world coordinates. The small
 * helpers turn block names into DataBlocks and back, so assertions can compare names. Later tests
 * build capsules, balls and creatures by hand to drive collision, raycast and spawning, and the
 * online tests start a local PhotonRelay before the final reset so the lobby reaches it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class VoxelTests
{
	/// <summary>
	/// One folder per test process under the temp path. UseDataDir points Application.dataPath
	/// here, so the save tests write their files inside it.
	/// </summary>
	static readonly string DataDir = Path.Combine(Path.GetTempPath(), "voxel-tests-" + Environment.ProcessId);

	/// <summary>
	/// Registers the play scenes, silences output and seeds Random with 7 before loading, so
	/// generation repeats from run to run. A positive size is written to the generator after the
	/// scene loads and before the caller runs any frame; the default 0 keeps the scene's own size.
	/// </summary>
	static void Load(string scene, int size = 0)
	{
		Program.RegisterScenes();
		Host.Output = null;
		UnityEngine.Random.InitState(7);
		Host.LoadScene(scene);
		if (size > 0)
		{
			// Sets X and Z together, so the world is square, for example 32 by 32 columns in
			// SmallWorld.
			FlatMapGenerator gen = UnityEngine.Object.FindObjectOfType<FlatMapGenerator>();
			gen.sizeX = gen.sizeZ = size;
		}
	}

	static Block B(string name) { return MapManager.instance.FindBlock<Block>(name); }
	static Vector3i V(int x, int y, int z) { return new Vector3i(x, y, z); }
	/// <summary>
	/// Wraps the named block in a new DataBlock carrying the data byte (door flags or a
	/// BlockDirection) and writes it at world coordinates.
	/// </summary>
	static void Put(int x, int y, int z, string name, byte data = 0)
	{
		DataBlock d = new DataBlock(B(name));
		d.data = data;
		Map.instance.SetBlock(V(x, y, z), d);
	}
	/// <summary>
	/// Returns null for an empty cell, so tests can assert emptiness with Assert.Null.
	/// </summary>
	static string At(int x, int y, int z) { Block b = Map.instance.GetBlock(V(x, y, z)).block; return b == null ? null : b.name; }
	/// <summary>
	/// Converts world coordinates to a chunk and block index first. In these tests 15 is the value
	/// of open sky.
	/// </summary>
	static int Light(int x, int y, int z) { return SunLightmap.instance.GetLight(WorldPosition.ToChunkAndBlockIndex(x, y, z)); }

	/// <summary>
	/// Scans every loaded chunk's block array. Null entries in chunks are skipped, and so are empty
	/// cells, so the match function never sees a null block.
	/// </summary>
	static int Count(Func<Block, bool> match)
	{
		int n = 0;
		foreach (Chunk c in Map.instance.chunks)
			if (c != null)
				foreach (DataBlock d in c.blocks)
					if (d.block != null && match(d.block)) n++;
		return n;
	}

	/// <summary>
	/// Both ranges are inclusive: Floor(10, 0, 4, 0, 4) fills 5 by 5 = 25 cells at y 10.
	/// </summary>
	static void Floor(int y, int x0, int x1, int z0, int z1, string name = Blocks.rock)
	{
		for (int x = x0; x <= x1; x++)
			for (int z = z0; z <= z1; z++)
				Put(x, y, z, name);
	}

	// ---- map store, generation, light, trees, save and load ----

	[Fact]
	public void FlatWorld_GameScene_HasCavesTreesLightAndPlants()
	{
		Host.Reset();
		Load("Game");
		Host.Run(2);

		Assert.Contains(Host.Lines, l => l.StartsWith("[log] Generation Time: "));
		Assert.Contains(Host.Lines, l => l.StartsWith("[log] World: "));
		// Only part of the chunk array is filled at this size; between 32 and 80 chunks must
		// exist.
		Assert.InRange(Map.instance.chunks.Count(c => c != null), 32, 80);
		// caves: empty cells deep inside the dirt
		int caves = 0;
		// Samples every second column in x and z (64 by 64 = 4096 columns) over y 5 to 39 (35
		// levels), or 143,360 cells. The upper bound 128*128/4*35/3 = 47,786 allows at most a
		// third of them to be empty.
		for (int x = 0; x < 128; x += 2)
			for (int z = 0; z < 128; z += 2)
				for (int y = 5; y < 40; y++)
					if (Map.instance.GetBlock(V(x, y, z)).IsEmpty()) caves++;
		Assert.InRange(caves, 100, 128 * 128 / 4 * 35 / 3);
		// grass only where the sun shines, wood of the trees, plants on the grass
		int grass = 0;
		foreach (Chunk c in Map.instance.chunks)
			for (int i = 0; c != null && i < c.blocks.Length; i++)
				if (c.blocks[i].block != null && c.blocks[i].block.name == Blocks.grass)
				{
					grass++;
					// Each grass cell must get more than 5 from the sun.
					Assert.True(SunLightmap.instance.GetLight(ChunkBlockIndex.AddY(c.index, i)) > 5);
				}
		Assert.True(grass > 10000);
		Assert.True(Count(b => b.name.Contains("wood") || b.name == Blocks.wood) > 20);
		Assert.True(Count(b => b is CrossBlock) > 100);
		Assert.Equal(15, Light(64, 60, 64));
	}

	[Fact]
	public void Light_SunColumnSpreadsIntoShadeAndNotIntoClosedRooms()
	{
		Host.Reset();
		Load("Game");
		// A 5 by 5 rock slab at y 20 over x and z 10 to 14, casting shade underneath.
		Floor(20, 10, 14, 10, 14);
		// a closed room of rock around (30,5,30)
		for (int x = 29; x <= 31; x++)
			for (int y = 4; y <= 6; y++)
				for (int z = 29; z <= 31; z++)
					if (x != 30 || y != 5 || z != 30) Put(x, y, z, Blocks.rock);
		// Light is recomputed here because the blocks were placed after generation.
		MapManager.instance.ComputeLight();

		// The sun ray of column (12,12) stops at 21, the cell just above the slab.
		Assert.Equal(21, SunLightmap.instance.GetRay(12, 12).ray);
		Assert.Equal(15, Light(12, 21, 12));
		// The values fit a loss of one level per step sideways: (12,19,12) is three steps from the
		// sunlit column x 9, so 15 - 3 = 12, while (10,19,10) is one step away, giving 14.
		Assert.Equal(12, Light(12, 19, 12));
		Assert.Equal(14, Light(10, 19, 10));
		// The cell at (30,5,30) is walled by rock on all 26 sides, so no light reaches it.
		Assert.Equal(0, Light(30, 5, 30));
	}

	[Fact]
	public void Trees_EachOfTheFiveGrowsWoodAndLeavesAtABlock()
	{
		Host.Reset();
		Load("Game");
		// The generator carries exactly five tree types, and each is grown here once.
		VoxelTree[] trees = UnityEngine.Object.FindObjectOfType<FlatMapGenerator>().trees;
		Assert.Equal(5, trees.Length);
		for (int i = 0; i < trees.Length; i++)
		{
			// The bases are 40 apart (x 40, 80, ... 200), wider than the ±15 leaf scan, so one
			// tree's leaves are never counted for another.
			int x = 40 + 40 * i;
			// A dirt block under each base, since a tree is grown from the cell above a block.
			Put(x, 40, 40, Blocks.dirt);
			trees[i].Generate(V(x, 41, 40));
			// Wood and leaf are read through reflection from each concrete tree type's public
			// fields with those names.
			Block wood = (Block)trees[i].GetType().GetField("wood").GetValue(trees[i]);
			Block leaf = (Block)trees[i].GetType().GetField("leaf").GetValue(trees[i]);
			// Each trunk must fill at least y 41 to 44.
			for (int y = 41; y < 45; y++)
				Assert.Equal(wood.name, At(x, y, 40));
			int leaves = 0;
			for (int dx = -15; dx <= 15; dx++)
				for (int y = 41; y < 80; y++)
					for (int dz = -15; dz <= 15; dz++)
						if (At(x + dx, y, 40 + dz) == leaf.name) leaves++;
			Assert.True(leaves > 5, trees[i].GetType().Name + " has " + leaves + " leaves");
		}
	}

	[Fact]
	public void IslandStart_LoadOfflineGeneratesTheIslandAndKeepsItForGame()
	{
		Host.Reset();
		Load("Craft");
		// Seventy frames give the Craft lobby time to show its buttons before Offline is clicked.
		Host.Run(70);
		GameObject mapObject = Map.instance.gameObject;
		Assert.True(Host.Click("Offline"));
		Assert.True(Host.RunUntil(() => Host.Lines.Contains("[scene] Game"), 200));
		Host.Run(3);

		// The map object made in the Craft scene is the one the Game scene uses, so the island
		// survives the scene change.
		Assert.Same(mapObject, Map.instance.gameObject);
		Assert.True(Count(b => b.name == Blocks.water) > 1000);
		Assert.True(Count(b => b.name == Blocks.sand) > 100);
		Assert.True(Count(b => b.name == Blocks.grass) > 100);
		Assert.Equal(Blocks.water, At(0, 16, 0));
	}

	static void UseDataDir()
	{
		Application.dataPath = DataDir;
		Directory.CreateDirectory(DataDir);
	}

	/// <summary>
	/// Polls up to 300 times at 100 ms, about 30 seconds, and reports whether the folder is gone.
	/// The save tests treat the folder's removal as the end of the save.
	/// </summary>
	static bool WaitGone(string folder)
	{
		for (int i = 0; i < 300 && Directory.Exists(folder); i++)
			System.Threading.Thread.Sleep(100);
		return !Directory.Exists(folder);
	}

	[Fact]
	public void SaveAndLoad_RoundTripGivesTheSameMapBlockByBlock()
	{
		Host.Reset();
		UseDataDir();
		// A 32 by 32 world keeps the save small; the frame run after it lets the map build.
		Load("Game", 32);
		Host.Run(1);
		// The lower and upper halves of an open door, so door data bytes go through the round
		// trip.
		Put(5, 60, 5, Blocks.door, DoorBlock.OPEN);
		Put(5, 61, 5, Blocks.door, DoorBlock.UPPER | DoorBlock.OPEN);
		// A copy of each chunk's cells, keyed by chunk index, taken before export.
		var before = new Dictionary<int, DataBlock[]>();
		foreach (Chunk c in Map.instance.chunks)
			if (c != null) before[c.index] = (DataBlock[])c.blocks.Clone();

		string path = SaveUtils.GetNewSavePath();
		MapSaver.Export(path, MapManager.instance.blockSets, Map.instance);
		Assert.True(WaitGone(SaveUtils.GetMapFolder(path)));
		// The new save must be listed among the saves.
		Assert.Contains(path, SaveUtils.GetSaves());

		MapLoader.Import(path);
		// The folder unpacked for the import is removed again afterwards.
		Assert.False(Directory.Exists(SaveUtils.GetMapFolder(path)));
		foreach (var kv in before)
		{
			Chunk c = Map.instance.GetChunk(kv.Key);
			// Chunks that were all empty are skipped, since the load is not required to bring them
			// back.
			if (kv.Value.All(d => d.IsEmpty())) continue;
			Assert.NotNull(c);
			for (int i = 0; i < kv.Value.Length; i++)
				if (kv.Value[i].blockID != c.blocks[i].blockID || kv.Value[i].data != c.blocks[i].data)
					Assert.Fail("cell " + i + " of chunk " + kv.Key + " differs");
		}
		Assert.Equal(BlockDirection.Right, DoorBlock.GetFinalBlockDirection(Map.instance.GetBlock(V(5, 61, 5))));
	}

	[Fact]
	public void BlockSetImport_RemapsIDsWhenTheCatalogueChanged()
	{
		Host.Reset();
		Load("Game");
		// Two two-block sets, registered under BlockSets/ names and written out to a memory
		// stream.
		BlockSet a = VoxelScenes.MakeBlockSet("TestSetA", new[] { "CubeBlock Red", "CubeBlock Green" });
		BlockSet b = VoxelScenes.MakeBlockSet("TestSetB", new[] { "CubeBlock Blue", "CubeBlock Black" });
		Resources.Register("BlockSets/TestSetA", a);
		Resources.Register("BlockSets/TestSetB", b);
		var stream = new MemoryStream();
		BlockSetExporter.WriteBlockSet(new BinaryWriter(stream), new[] { a, b });

		// since the save, set A gained a block and changed its order
		Resources.Register("BlockSets/TestSetA", VoxelScenes.MakeBlockSet("TestSetA", new[] { "CubeBlock Yellow", "CubeBlock Green", "CubeBlock Red" }));
		stream.Position = 0;
		BlockSet[] sets = BlockSetImporter.ReadBlockSet(new BinaryReader(stream));
		MapManager.instance.SetBlockSet(sets);

		// The IDs as written: 0 empty, 1 Red and 2 Green from set A, 3 Blue and 4 Black from set
		// B. newIndices maps each saved ID to an ID in the current catalogue, so every saved ID
		// must still name the same block even though Red moved from first to third in A.
		string[] saved = { null, "Red", "Green", "Blue", "Black" };
		for (int id = 1; id < saved.Length; id++)
			Assert.Equal(saved[id], MapManager.GetBlock((byte)BlockSetImporter.newIndices[id]).name);
	}

	[Fact]
	public void BlockSetImport_UnknownSetLogsAndMapsItsBlocksToEmpty()
	{
		Host.Reset();
		Load("Game");
		var stream = new MemoryStream();
		BlockSetExporter.WriteBlockSet(new BinaryWriter(stream), new[] { VoxelScenes.MakeBlockSet("NoSuchSet", new[] { "CubeBlock Red" }), VoxelScenes.Catalogue() });
		stream.Position = 0;

		BlockSet[] sets = BlockSetImporter.ReadBlockSet(new BinaryReader(stream));

		// A set that cannot be found comes back as a null entry in the array.
		Assert.Null(sets[0]);
		Assert.Contains("[log] Error: BlockSet NoSuchSet is not found.", Host.Lines);
		// Saved ID 1 (Red, from the missing set) maps to 0, the empty block, while saved ID 2, the
		// catalogue's first block, maps to 1.
		Assert.Equal(0, BlockSetImporter.newIndices[1]);
		Assert.Equal(1, BlockSetImporter.newIndices[2]);
	}

	[Fact]
	public void SaveUtils_FirstSaveWithoutSavesFolderIsNumberOne()
	{
		Host.Reset();
		UseDataDir();
		string saves = Path.Combine(DataDir, "Saves");
		// Removing the Saves folder makes this the first save, so its number is 1.
		if (Directory.Exists(saves)) Directory.Delete(saves, true);

		// GetFullPath evens out the path form before comparing.
		Assert.Equal(Path.Combine(saves, "1.7z"), Path.GetFullPath(SaveUtils.GetNewSavePath()));
	}

	[Fact]
	public void MapLoader_UnknownBlockSetVersionLeavesAnEmptyMap()
	{
		Host.Reset();
		UseDataDir();
		Load("Game");
		Put(1, 1, 1, Blocks.rock);
		string path = SaveUtils.GetNewSavePath();
		string folder = SaveUtils.GetMapFolder(path);
		Directory.CreateDirectory(folder);
		// BlockSet.bytes holds only the four bytes of the integer 2, a version the loader does not
		// know, while Map.bytes is a real map.
		File.WriteAllBytes(Path.Combine(folder, "BlockSet.bytes"), BitConverter.GetBytes(2));
		using (var w = new BinaryWriter(File.Create(Path.Combine(folder, "Map.bytes"))))
			MapExporter.WriteMap(w, Map.instance);
		bool done = false;
		// Compression reports its end through the callback, and the loop waits up to about 30
		// seconds for it.
		SaveUtils.Compress(folder, path, (s, e) => done = true);
		for (int i = 0; i < 300 && !done; i++) System.Threading.Thread.Sleep(100);
		// With the folder deleted, the import has to unpack the archive itself.
		Directory.Delete(folder, true);

		MapLoader.Import(path);

		// No chunk may be left, not even the one holding the rock placed at (1,1,1).
		Assert.Empty(Map.instance.chunks.Where(c => c != null));
		Assert.False(Directory.Exists(folder));
	}

	[Fact]
	public void Indices_WorldPositionRoundTripsAndStepsStopAtTheWorldEdge()
	{
		Host.Reset();
		// The corners (0,0,0) and (1023,255,1023) are valid positions and round-trip like the
		// inner points.
		foreach (Vector3i p in new[] { V(0, 0, 0), V(1023, 255, 1023), V(33, 40, 990), V(31, 31, 31) })
		{
			ChunkBlockIndex i = WorldPosition.ToChunkAndBlockIndex(p);
			Assert.Equal(p, WorldPosition.ToWorldPosition(ChunkIndex.ToPosition(i.chunk), BlockIndex.ToPosition(i.block)));
		}
		ChunkBlockIndex top = WorldPosition.ToChunkAndBlockIndex(5, 255, 5);
		// Stepping up from y 255 gives an index that fails Check.
		Assert.False(ChunkBlockIndex.AddY(top).Check());
		ChunkBlockIndex edge = ChunkBlockIndex.AddX(WorldPosition.ToChunkAndBlockIndex(31, 7, 9));
		// Stepping +x from x 31 gives the same chunk and block as converting x 32 directly.
		Assert.Equal(WorldPosition.ToChunkAndBlockIndex(32, 7, 9).chunk, edge.chunk);
		Assert.Equal(WorldPosition.ToChunkAndBlockIndex(32, 7, 9).block, edge.block);
		Assert.False(ChunkBlockIndex.SubX(WorldPosition.ToChunkAndBlockIndex(0, 7, 9)).Check());
	}

	// ---- collision, raycast, creatures, lobby, HUD ----

	static CharacterCollider Capsule(string name, Vector3 position, string tag = "Player")
	{
		// A capsule 1.8 high with radius 0.4; the Player tag is the default, and the wild ones use
		// Pokemon.
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = position;
		CharacterCollider c = go.AddComponent<CharacterCollider>();
		c.height = 1.8f;
		c.radius = 0.4f;
		return c;
	}

	[Fact]
	public void Collision_FallingCapsuleLandsOnTheFloor()
	{
		Host.Reset();
		Load("Game");
		Floor(10, 0, 4, 0, 4);
		CharacterCollider c = Capsule("Capsule", new Vector3(2.5f, 13f, 2.5f));

		for (int i = 0; i < 20; i++)
			c.Move(new Vector3(0, -0.3f, 0));

		// Twenty steps of 0.3 would drop it 6 units, from 13 to 7, but it stops at 11, the top of
		// the floor blocks at y 10.
		Assert.Equal(11f, c.transform.position.y, 3);
		Assert.True(c.IsGrounded());
	}

	[Fact]
	public void Collision_StepsUpAStairButNotAFullBlock()
	{
		Host.Reset();
		Load("Game");
		Floor(10, 0, 9, 0, 9);
		// A stair facing Left with rock behind it at x 5, so climbing the stair leads onto the
		// rock at height 12. The plain rock at (4,11,6) is the wall for the second capsule.
		Put(4, 11, 2, Blocks.stonestairs, (byte)BlockDirection.Left);
		Put(5, 11, 2, Blocks.rock);
		Put(4, 11, 6, Blocks.rock);
		CharacterCollider onStair = Capsule("A", new Vector3(3f, 11f, 2.5f));
		CharacterCollider atWall = Capsule("B", new Vector3(3f, 11f, 6.5f));

		// Fifty moves of 0.05 in x add up to 2.5 units; the small downward part keeps both
		// capsules pressed onto the floor.
		for (int i = 0; i < 50; i++)
		{
			onStair.Move(new Vector3(0.05f, -0.05f, 0));
			atWall.Move(new Vector3(0.05f, -0.05f, 0));
		}

		Assert.Equal(12f, onStair.transform.position.y, 2);
		Assert.True(onStair.transform.position.x > 5f);
		Assert.Equal(11f, atWall.transform.position.y, 2);
		// The wall face is at x 4, so the capsule's centre stops at 4 - 0.4 = 3.6.
		Assert.InRange(atWall.transform.position.x, 3.5f, 3.61f);
	}

	[Fact]
	public void Raycast_HitsTheFirstSolidBlockAndTheCellBefore()
	{
		Host.Reset();
		Load("Game");
		Put(10, 10, 10, Blocks.rock);
		Put(10, 5, 10, Blocks.dirt);
		Vector3i pos, prev;

		// A 20-unit ray down from 20.5 meets the rock at y 10 before the dirt at y 5. The out
		// value after it is the empty cell the ray crossed last, (10,11,10).
		DataBlock hit = MapRayIntersection.Raycast(Map.instance, new Ray(new Vector3(10.5f, 20.5f, 10.5f), Vector3.down), 20, out pos, out prev, true);
		Assert.Equal(Blocks.rock, hit.block.name);
		Assert.Equal(V(10, 10, 10), pos);
		Assert.Equal(V(10, 11, 10), prev);

		// At range 5 the ray ends at 15.5, above the rock, so nothing is hit.
		hit = MapRayIntersection.Raycast(Map.instance, new Ray(new Vector3(10.5f, 20.5f, 10.5f), Vector3.down), 5, out pos, out prev, true);
		Assert.True(hit.IsEmpty());

		// Going left from x 0.5 leaves the world before hitting anything.
		hit = MapRayIntersection.Raycast(Map.instance, new Ray(new Vector3(0.5f, 10.5f, 10.5f), Vector3.left), 50, out pos, out prev, true);
		Assert.True(hit.IsEmpty());
	}

	[Fact]
	public void Raycast_ShapedBlocksAreHitOnlyWhereTheirShapeIs()
	{
		Host.Reset();
		Load("Game");
		Vector3i pos = default(Vector3i), prev = default(Vector3i);
		Func<Vector3, Vector3, DataBlock> cast = (o, d) => MapRayIntersection.Raycast(Map.instance, new Ray(o, d), 30, out pos, out prev, true);
		Put(4, 11, 2, Blocks.stonestairs, (byte)BlockDirection.Left);  // upper half over x 4.5..5
		Put(4, 11, 5, Blocks.rock);
		Put(24, 11, 8, Blocks.fence);
		Put(14, 11, 12, Blocks.door, (byte)BlockDirection.Forward);          // leaf over z 12..12.19
		Put(14, 12, 12, Blocks.door, (byte)BlockDirection.Forward | DoorBlock.UPPER);
		Put(16, 11, 12, Blocks.door, (byte)BlockDirection.Forward | DoorBlock.OPEN);

		Assert.Equal(Blocks.stonestairs, cast(new Vector3(0.5f, 11.75f, 2.5f), Vector3.right).block.name);
		Assert.Equal(V(4, 11, 2), pos);
		Assert.Equal(V(3, 11, 2), prev);
		// At x 4.25 the ray passes through the stair cell where the upper half is absent and
		// reaches the rock at z 5.
		Assert.Equal(Blocks.rock, cast(new Vector3(4.25f, 11.75f, 0.5f), Vector3.forward).block.name);
		Assert.Equal(Blocks.fence, cast(new Vector3(24.5f, 11.5f, 0.5f), Vector3.forward).block.name);
		// The fence is hit through its centre at x 24.5 but missed at 24.1, so only its thin post
		// counts.
		Assert.True(cast(new Vector3(24.1f, 11.5f, 0.5f), Vector3.forward).IsEmpty());
		Assert.Equal(Blocks.door, cast(new Vector3(14.5f, 12.5f, 10.5f), Vector3.forward).block.name);
		Assert.Equal(V(14, 12, 12), pos);
		// The open door's leaf is out of this ray's path, so nothing is hit.
		Assert.True(cast(new Vector3(16.5f, 11.5f, 10.5f), Vector3.forward).IsEmpty());
	}

	[Fact]
	public void Collision_WildCreatureStepsUpRockButNotDarkwood()
	{
		Host.Reset();
		Load("Game");
		// The generator is switched off after loading, so only the blocks placed below matter.
		UnityEngine.Object.FindObjectOfType<FlatMapGenerator>().enabled = false;
		Floor(10, 0, 9, 0, 9);
		Put(5, 11, 2, Blocks.darkwood);
		Put(5, 11, 6, Blocks.rock);
		CharacterCollider[] wild = { Capsule("WildA", new Vector3(3.5f, 11f, 2.5f), "Pokemon"), Capsule("WildB", new Vector3(3.5f, 11f, 6.5f), "Pokemon") };
		foreach (CharacterCollider c in wild)
		{
			c.gameObject.AddComponent<CharacterMotor>();
			// Yaw 90 turns both creatures to face +x, the direction they are moved.
			c.transform.rotation = Quaternion.Euler(0, 90, 0);
		}
		Host.Run(1);

		// 90 moves of 0.05 carry each creature 4.5 units toward x 5. A frame runs after each move
		// so the CharacterMotor takes part.
		for (int i = 0; i < 90; i++)
		{
			foreach (CharacterCollider c in wild)
				c.Move(new Vector3(0.05f, 0, 0));
			Host.Frame();
		}

		Assert.Equal(11f, wild[0].transform.position.y, 2);
		Assert.True(wild[1].transform.position.y >= 12f);
	}

	static VoxelPlayer SmallWorld(bool spawning = true)
	{
		Load("Game", 32);
		// No flora, and the player sits above the middle of the 32 by 32 world; spawning runs only
		// when asked for.
		UnityEngine.Object.FindObjectOfType<FlatMapGenerator>().flora = new RandomBlock[0];
		VoxelPlayer vp = UnityEngine.Object.FindObjectOfType<VoxelPlayer>();
		vp.transform.position = new Vector3(16, 50, 16);
		UnityEngine.Object.FindObjectOfType<SpawningArea>().enabled = spawning;
		return vp;
	}

	[Fact]
	public void Creatures_SpawnAroundThePlayerUpToMaxAndLandOnTheGround()
	{
		Host.Reset();
		VoxelPlayer vp = SmallWorld();

		Host.RunSeconds(12);

		GameObject[] wild = GameObject.FindGameObjectsWithTag("Pokemon");
		// Both the scene and the player's counter must be at the limit.
		Assert.Equal(vp.maxPokemon, wild.Length);
		Assert.Equal(vp.maxPokemon, vp.currentPokemonAmt);
		foreach (GameObject w in wild)
		{
			Assert.Equal(w.name.Replace("(Clone)", ""), w.GetComponent<PokemonMovement>().thisName);
			float y = w.transform.position.y;
			// A whole-number height below 100 means the creature is standing on top of a block.
			Assert.True(y < 100 && y == Mathf.Round(y), w.name + " at " + w.transform.position);
		}
		Host.RunSeconds(3);
		// After 3 more seconds there are still no more than the limit.
		Assert.Equal(vp.maxPokemon, GameObject.FindGameObjectsWithTag("Pokemon").Length);
	}

	[Fact]
	public void RaycastCollider_LiftsItselfOverTheCreatureItHits()
	{
		Host.Reset();
		SmallWorld(false);
		Host.Run(1);
		GameObject wild = new GameObject("Wild");
		// The probe starts 0.2 above the box with CharacterMotor, overlapping it, and has no
		// gravity.
		wild.transform.position = new Vector3(16.5f, 55f, 16.5f);
		wild.AddComponent<BoxCollider>();
		wild.AddComponent<CharacterMotor>();
		GameObject probe = new GameObject("Probe");
		probe.transform.position = new Vector3(16.5f, 55.2f, 16.5f);
		probe.AddComponent<BoxCollider>();
		probe.AddComponent<Rigidbody>().useGravity = false;
		probe.AddComponent<RaycastCollider>();

		Host.Run(3);

		// After three frames the probe sits exactly at 56, lifted clear, and the log names the
		// object it moved.
		Assert.Equal(new Vector3(16.5f, 56f, 16.5f), probe.transform.position);
		Assert.Contains("[log] moved Wildby raycoll", Host.Lines);
	}

	[Fact]
	public void Creatures_WanderThenExpireAndLowerTheCount()
	{
		Host.Reset();
		VoxelPlayer vp = SmallWorld(false);
		Host.Run(1);
		GameObject wild = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Bulbasaur"), new Vector3(10, 50, 10), Quaternion.identity);
		wild.GetComponent<PokemonMovement>().timer = 5;
		// With spawning off, the counter is set by hand so the despawn has something to lower.
		vp.currentPokemonAmt = 1;

		Host.RunSeconds(2);
		Assert.True(Vector3.Distance(new Vector3(10, 50, 10), wild.transform.position) > 1);
		Assert.True(wild.GetComponent<Animator>().GetBool("Walk"));

		Host.RunSeconds(3.5f);
		// After 5.5 seconds in all the timer of 5 has run out: the object is destroyed (compares
		// equal to null) and the count is back to 0.
		Assert.True(wild == null);
		Assert.Equal(0, vp.currentPokemonAmt);
	}

	[Fact]
	public void Capture_ABallRollsOnceByTheCreaturesTier()
	{
		Host.Reset();
		SmallWorld(false);
		Host.Run(1);
		var pairs = new List<KeyValuePair<GameObject, GameObject>>();
		for (int i = 0; i < 40; i++)
		{
			// Forty creatures spaced 4 apart at x 300 to 456, well outside the 32-wide world, each
			// with a ball placed right on it.
			Vector3 at = new Vector3(300 + 4 * i, 90, 300);
			GameObject wild = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Charmander"), at, Quaternion.identity);
			wild.GetComponent<PokemonMovement>().thisName = "Charmander";
			GameObject ball = new GameObject("Pixelball");
			ball.transform.position = at;
			ball.AddComponent<SphereCollider>();
			ball.AddComponent<Rigidbody>().useGravity = false;
			GameObject particles = new GameObject("Particles");
			particles.transform.SetParent(ball.transform, false);
			particles.SetActive(false);
			ball.AddComponent<Pixelball>().ParticlePrefab = particles;
			pairs.Add(new KeyValuePair<GameObject, GameObject>(wild, ball));
		}

		Host.RunSeconds(4);

		// a Pixelball on a rare creature catches when a roll of 0..119 is at most 30
		int caught = pairs.Count(p => !p.Key.activeSelf);
		// With a roll of 0 to 119 catching at 30 or below, each ball succeeds 31 times in 120,
		// about 10 of 40 on average; 4 to 20 allows for chance.
		Assert.InRange(caught, 4, 20);
		foreach (var p in pairs)
			Assert.Equal(!p.Key.activeSelf, p.Value != null);
	}

	[Fact]
	public void WalkAndLook_JoystickMovesThePlayerAndTheMouseTurnsTheView()
	{
		Host.Reset();
		SmallWorld(false);
		Host.Run(1);
		GameObject player = Host.Find("Player");
		Transform cam = Host.Find("Main Camera").transform;
		Vector3 start = player.transform.position;

		// The Movement stick is held forward and the mouse X axis is set to 1 for one second, then
		// the stick is let go.
		UltimateJoystick.SetPosition("Movement", new Vector2(0, 1));
		Program.Run("axis Mouse X 1");
		Host.RunSeconds(1);
		UltimateJoystick.ReleaseAll();

		Assert.True(player.transform.position.z > start.z + 1);
		Assert.True(player.GetComponent<Animator>().GetBool("Walk"));
		Assert.True(cam.localEulerAngles.y > 10);
	}

	[Fact]
	public void HUD_PauseScreenWhileTimeIsFrozenAndResumeButton()
	{
		Host.Reset();
		SmallWorld(false);
		Host.Run(1);
		GameObject gui = Host.Find("GUI");
		Assert.True(gui.GetComponent<GameGUI>().enabled);

		// After one frame the pause GUI replaces the game GUI; one more frame draws its text.
		GameState.IsPause = true;
		Host.Run(1);
		Assert.False(gui.GetComponent<GameGUI>().enabled);
		Assert.True(gui.GetComponent<PauseGUI>().enabled);
		Host.Run(1);
		Assert.Contains("[text] GUI: Paused", Host.Lines);

		// PressNext queues a click on the Resume button for the next GUI pass; resuming brings
		// timeScale back to 1.
		GUI.PressNext("Resume");
		Host.Run(1);
		Assert.True(gui.GetComponent<GameGUI>().enabled);
		Assert.False(gui.GetComponent<PauseGUI>().enabled);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Props_FireworksShowThreeRocketsInTurnAndTheExplosionPushes()
	{
		Host.Reset();
		SmallWorld(false);
		Host.Run(1);
		Transform fireworks = Host.Find("Fireworks").transform;
		Func<int> shown = () => Enumerable.Range(0, fireworks.childCount).Count(i => fireworks.GetChild(i).gameObject.activeSelf);

		// One rocket shown at first, two after 1.6 s, three after 3.1 s, and two again after 4.6
		// s, when the explosion has pushed the debris upward.
		Assert.Equal(1, shown());
		Host.RunSeconds(1.6f);
		Assert.Equal(2, shown());
		Host.RunSeconds(1.5f);
		Assert.Equal(3, shown());
		Host.RunSeconds(1.5f);
		Assert.Equal(2, shown());
		Assert.True(Host.Find("Debris").GetComponent<Rigidbody>().velocity.y > 0);
	}

	[Fact]
	public void MeshBuildUtils_AppendsTurnedFacesToTheBuilder()
	{
		Host.Reset();
		// A builder with two index lists; faces go to list 1 and list 0 stays empty.
		ChunkMeshBuilder b = new ChunkMeshBuilder(2);
		Vector3[] top = { new Vector3(0, 1, 0), new Vector3(0, 1, 1), new Vector3(1, 1, 1), new Vector3(1, 1, 0) };
		Rect tile = new Rect(0, 0, 0.5f, 0.5f);

		// Each AddFaceIndices(1) call before a face adds the six indices of two triangles,
		// starting at the current vertex count: 0..3 for the first face, 4..7 for the second. The
		// last call, with -1, leaves both lists as they were.
		b.AddFaceIndices(1);
		b.AddVertices(top, new Vector3(3, 4, 5), BlockDirection.Right);
		b.AddFaceNormal(Vector3.up);
		b.AddYFaceTexCoords(tile, BlockDirection.Left);
		b.AddFaceIndices(1);
		b.AddVertices(top, Vector3.zero);
		b.AddNormals(new[] { Vector3.forward, Vector3.forward, Vector3.forward, Vector3.forward }, BlockDirection.Backward);
		b.AddFaceTexCoords(tile);
		b.AddFaceIndices(-1);

		Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 4, 5, 6, 4, 6, 7 }, b.indices[1]);
		Assert.Empty(b.indices[0]);
		Assert.Equal(8, b.normals.Count);
		Assert.Equal(8, b.texCoords.Count);
		// The corner (0,1,0) turned Right becomes (0,1,1), and the offset (3,4,5) moves it to
		// (3,5,6).
		Assert.Equal(new Vector3(3, 5, 6), b.vertices[0]);
		Assert.Equal(new Vector2(0, 0.5f), b.texCoords[0]);
		// The forward normals turned Backward come out as Vector3.back.
		Assert.Equal(Vector3.back, b.normals[4]);
	}

	static PhotonRelay Online()
	{
		// The relay starts on port 0 and the client is pointed at whatever port it reports. The
		// host is reset after that, so the test runs against this relay.
		TestSupport.FreshSave();
		PhotonRelay relay = PhotonRelay.Start(0);
		PhotonNetwork.RelayPort = relay.Port;
		Host.Reset();
		return relay;
	}

	static void LobbyToMulticraft()
	{
		Load("Craft");
		// Just over a second lets the lobby come up, then Connect, wait for the multiplayer panel,
		// and JoinRandom up to the Multicraft scene.
		Host.RunSeconds(1.1f);
		Assert.True(Host.Click("Connect"));
		Assert.True(Host.RunUntil(() => Host.Find("MultiplayerButtonPanel").activeSelf, 300));
		Assert.True(Host.Click("JoinRandom"));
		Assert.True(Host.RunUntil(() => Host.Lines.Contains("[scene] Multicraft"), 600));
		Host.Run(3);
	}

	[Fact]
	public void CraftLobby_OnlineUnpaidThenConnectJoinRandomCreatesTheRoomAndPublishesTreeSpots()
	{
		Host.Reset();
		PhotonRelay relay = Online();
		try
		{
			Load("Craft");
			Host.RunSeconds(1.1f);
			Assert.True(Host.Click("Online"));
			// The Online button alone leaves the client neither connected nor connecting.
			Host.Run(10);
			Assert.False(PhotonNetwork.connected || PhotonNetwork.connecting);

			LobbyToMulticraft();
			// No room exists yet, so joining at random creates one and this client is its master.
			Assert.True(PhotonNetwork.inRoom && PhotonNetwork.isMasterClient);

			PhotonTestPeer other = new PhotonTestPeer();
			Assert.True(other.Connect("1"));
			Assert.True(other.JoinRandomRoom());
			// TotalOccurances counts the published tree spots. The key that is the count's string
			// holds a Vector3 spot, and "T" plus that spot's text holds an int.
			int total = (int)other.RoomProperties["TotalOccurances"];
			Assert.True(total > 5);
			Vector3 spot = (Vector3)other.RoomProperties[total.ToString()];
			Assert.True(other.RoomProperties["T" + spot.ToString()] is int);
			other.Dispose();
		}
		finally
		{
			// The host is reset before the relay stops, whether the test passed or failed.
			Host.Reset();
			relay.Stop();
		}
	}

	[Fact]
	public void Multicraft_OtherPlayerGrowsOnlyTheMastersTreesOnDirt()
	{
		Host.Reset();
		PhotonRelay relay = Online();
		try
		{
			PhotonTestPeer master = new PhotonTestPeer();
			Assert.True(master.Connect("1"));
			Assert.True(master.CreateRoom("Craft room"));
			// The master publishes two tree spots: one at (44,49,44), which the name places on
			// dirt, and one in the air at (80,60,80).
			Vector3 onDirt = new Vector3(44, 49, 44), inAir = new Vector3(80, 60, 80);
			var props = new ExitGames.Client.Photon.Hashtable();
			props["curScn"] = "Multicraft";
			props["TotalOccurances"] = 2;
			props["1"] = onDirt;
			props["T" + onDirt.ToString()] = 1;
			props["2"] = inAir;
			props["T" + inAir.ToString()] = 1;
			master.SetRoomProperties(props);

			LobbyToMulticraft();

			Assert.False(PhotonNetwork.isMasterClient);
			// A tree grows at the spot on dirt (wood one cell above it), but nothing appears above
			// the one in the air.
			Assert.Equal(Blocks.wood, At(44, 50, 44));
			Assert.Null(At(80, 61, 80));
			master.Dispose();
		}
		finally
		{
			Host.Reset();
			relay.Stop();
		}
	}

	[Fact]
	public void CraftLobby_RoomListShowsTheRoomsAndJoinsTheChosenOne()
	{
		Host.Reset();
		PhotonRelay relay = Online();
		try
		{
			PhotonTestPeer other = new PhotonTestPeer();
			Assert.True(other.Connect("1"));
			Assert.True(other.CreateRoom("Alpha", 4));
			Load("Craft");
			Host.RunSeconds(1.1f);
			Host.Click("Connect");
			Assert.True(Host.RunUntil(() => Host.Find("MultiplayerButtonPanel").activeSelf, 300));
			// Thirty frames let the room list reach the lobby before the list is opened.
			Host.Run(30);

			Assert.True(Host.Click("JoinRooms"));
			Transform rooms = Host.Find("Rooms").transform;
			Assert.Equal(1, rooms.childCount);
			Assert.Equal("Alpha", rooms.GetChild(0).Find("Room").GetComponent<UnityEngine.UI.Text>().text);
			// The row shows the name and the players over the size: one player in a room of 4.
			Assert.Equal("1/4", rooms.GetChild(0).Find("AMT").GetComponent<UnityEngine.UI.Text>().text);
			Assert.True(Host.Click("RoomButton(Clone)"));
			Assert.True(Host.Find("Joining").activeSelf);
			Assert.True(Host.RunUntil(() => PhotonNetwork.inRoom && PhotonNetwork.room.name == "Alpha", 300));
			other.Dispose();
		}
		finally
		{
			Host.Reset();
			relay.Stop();
		}
	}

	[Fact]
	public void CraftLobby_CreateMakesTheNamedRoomOfTheChosenSize()
	{
		Host.Reset();
		PhotonRelay relay = Online();
		try
		{
			Load("Craft");
			Host.RunSeconds(1.1f);
			Host.Click("Connect");
			Assert.True(Host.RunUntil(() => Host.Find("MultiplayerButtonPanel").activeSelf, 300));
			Host.Click("More");
			Host.Click("More");
			Host.Click("Less");
			// Two More clicks and one Less leave the room size at 11.
			Assert.Contains("[text] MaxAmount: 11", Host.Lines);
			// The room name is entered by calling the field's end-of-edit handler directly.
			Host.Find("RoomName").GetComponent<UnityEngine.UI.InputField>().onEndEdit.Invoke("Beta");

			Assert.True(Host.Click("Create"));
			Assert.True(Host.RunUntil(() => Host.Lines.Contains("[scene] Multicraft"), 600));
			Assert.Equal("Beta", PhotonNetwork.room.name);
			Assert.Equal(11, PhotonNetwork.room.maxPlayers);
		}
		finally
		{
			Host.Reset();
			relay.Stop();
		}
	}

	[Fact]
	public void Creatures_AFollowerWalksUpToThePlayerAndWaits()
	{
		Host.Reset();
		VoxelPlayer vp = SmallWorld(false);
		Host.Run(1);
		// The creature starts 12 units in front of the player at (16,50,16).
		GameObject wild = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Pikachu"), new Vector3(16, 50, 28), Quaternion.identity);
		wild.GetComponent<PokemonMovement>().follow = true;

		Host.RunSeconds(15);

		// After 15 s it stands 2.5 to 3.1 units away and is idle, so it stopped short of the
		// player.
		Assert.InRange(Vector3.Distance(wild.transform.position, vp.transform.position), 2.5f, 3.1f);
		Assert.True(wild.GetComponent<Animator>().GetBool("Idle"));
	}
}
