// Scene builders for the voxel world: "Game" (offline world), "Craft" (the craft lobby and island start), and the voxel part of "Multicraft".
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The voxel scenes. The block catalogue "Blocks" (the names of Blocks.cs, each with its kind) is an
/// asset registered in Resources under "BlockSets/Blocks"; creature prefabs are registered under
/// their names (PhotonNetwork.Instantiate loads them by name).
/// "Game": object "Map" (Map, MapManager, FlatMapGenerator 128x128 and the five trees, flora),
/// "Player" at (64,50,64) (VoxelPlayer, FirstPersonController on joystick "Movement", child
/// "SpawningArea", "Main Camera" with MouseLook), "Water", "VoxelManager" (creature tiers),
/// "GUI" (GameState, GameGUI, PauseGUI off), "Fireworks" (FireworkAssembly with four rockets),
/// "Debris" (ExplodeForce on a Rigidbody), "VoxelReport" (prints what was built one frame after
/// the generation). A map made by the island start is kept and used as it is (no FlatMapGenerator then).
/// "Craft": "Generator" (IslandGeneratorGUI, TerrainGenerator, IslandGenerator, AudioSource), "Map"
/// (Map, MapManager), a canvas with buttons "Offline", "Online", "Connect", "JoinRandom", "Create",
/// "JoinRooms", "DeleteTabs", "More", "Less", "Menu", the "MultiplayerButtonPanel", "Rooms" list,
/// "Joining", texts "LoadTxt" and "MaxAmount", image "blk".
/// </summary>
public static class VoxelScenes
{
	[Scene("Game")]
	static void Game()
	{
		BuildWorld(false);
		BuildPlayer(new Vector3(64, 50, 64));
		Obj("Water", null, new Vector3(64, 0, 64)).AddComponent<BoxCollider>();

		GameObject gui = Obj("GUI", null, Vector3.zero);
		gui.AddComponent<GameState>();
		gui.AddComponent<GameGUI>();
		gui.AddComponent<PauseGUI>().enabled = false;

		GameObject fireworks = Obj("Fireworks", null, new Vector3(70, 60, 70));
		fireworks.AddComponent<FireworkAssembly>().a = fireworks.AddComponent<AudioSource>();
		for (int i = 1; i <= 4; i++)
			Obj("Rocket" + i, fireworks.transform, new Vector3(i, 0, 0));

		GameObject debris = Obj("Debris", null, new Vector3(66, 51, 64));
		debris.AddComponent<BoxCollider>();
		debris.AddComponent<Rigidbody>().useGravity = false;
		debris.AddComponent<ExplodeForce>();

		Obj("VoxelReport", null, Vector3.zero).AddComponent<VoxelReport>();
	}

	[Scene("Craft")]
	static void Craft()
	{
		GameObject map = Obj("Map", null, Vector3.zero);
		map.AddComponent<Map>();
		map.AddComponent<MapManager>().blockSets = new BlockSet[] { Catalogue() };

		GameObject gen = Obj("Generator", null, Vector3.zero);
		IslandGeneratorGUI gui = gen.AddComponent<IslandGeneratorGUI>();
		Set(gen.AddComponent<TerrainGenerator>(), "curve", AnimationCurve.Linear(0, 0, 1, 1));
		IslandGenerator island = gen.AddComponent<IslandGenerator>();
		island.trees = Trees(gen.transform);
		gen.AddComponent<AudioSource>();
		gui.hit = Clip("hit");

		GameObject canvas = Obj("Canvas", null, Vector3.zero);
		canvas.AddComponent<Canvas>();
		gui.blk = Img("blk", canvas.transform);
		gui.LoadTxt = Txt("LoadTxt", canvas.transform, "");
		gui.MaxAmount = Txt("MaxAmount", canvas.transform, "10");
		Btn("Offline", canvas.transform, gui.LoadOffline);
		Btn("Online", canvas.transform, gui.LoadOnline);
		Btn("Connect", canvas.transform, gui.Connect);
		Btn("Menu", canvas.transform, gui.Menu);

		GameObject panel = Obj("MultiplayerButtonPanel", canvas.transform, Vector3.zero);
		Btn("JoinRandom", panel.transform, gui.JR);
		Btn("Create", panel.transform, gui.Create);
		Btn("JoinRooms", panel.transform, gui.OpenJoinRooms);
		Btn("DeleteTabs", panel.transform, gui.DeleteTabs);
		Btn("More", panel.transform, () => gui.ChangeMax(1));
		Btn("Less", panel.transform, () => gui.ChangeMax(2));
		InputField roomName = Obj("RoomName", panel.transform, Vector3.zero).AddComponent<InputField>();
		roomName.onEndEdit.AddListener(gui.EndEdit);
		gui.rt = Obj("Rooms", panel.transform, Vector3.zero).AddComponent<RectTransform>();
		GameObject joining = Obj("Joining", canvas.transform, Vector3.zero);
		joining.SetActive(false);
		gui.Joining = joining;

		GameObject roomButton = Host.Prefab("RoomButton");
		Btn(roomButton, null);
		Txt("AMT", roomButton.transform, "");
		Txt("Room", roomButton.transform, "");
		gui.RoomButton = roomButton;
	}

	/// <summary>
	/// The voxel part of "Multicraft": the shared world ("Map" with FlatMapGenerator, which takes
	/// its network path in this scene) and the creatures ("VoxelManager", prefabs in Resources).
	/// The Multicraft player gets its creatures with AddVoxelPlayer.
	/// </summary>
	public static void BuildMulticraftWorld()
	{
		BuildWorld(true);
		Obj("VoxelReport", null, Vector3.zero).AddComponent<VoxelReport>();
	}

	/// <summary>
	/// Makes player the voxel player: VoxelPlayer and the child "SpawningArea" that spawns creatures
	/// around it (it uses the PhotonView of player in "Multicraft").
	/// </summary>
	public static VoxelPlayer AddVoxelPlayer(GameObject player)
	{
		VoxelPlayer vp = player.AddComponent<VoxelPlayer>();
		vp.maxPokemon = 5;
		Obj("SpawningArea", player.transform, Vector3.zero).AddComponent<SpawningArea>().RateOfSpawn = 2f;
		return vp;
	}

	/// <summary>Creature prefabs by tier (names as Resources paths).</summary>
	public static readonly string[][] Creatures = {
		new[] { "Bulbasaur", "Rattata", "Pidgey" },
		new[] { "Pikachu", "Oddish" },
		new[] { "Charmander" },
		new[] { "Moltres" },
	};

	static void BuildWorld(bool online)
	{
		GameObject map = Obj("Map", null, Vector3.zero);
		map.AddComponent<MapManager>().blockSets = new BlockSet[] { Catalogue() };
		// A map that came from the island start (kept across the load) is the world, as generated
		// there: the editor's scene for the island has no generator.
		if (Map.instance == null || online)
		{
			map.AddComponent<Map>();
			FlatMapGenerator gen = map.AddComponent<FlatMapGenerator>();
			gen.trees = Trees(map.transform);
			gen.flora = new RandomBlock[] {
				Flora(Blocks.flower, 1f), Flora(Blocks.flower2, 1f), Flora(Blocks.lowgrass, 4f),
				Flora(Blocks.highgrass, 2f), Flora(Blocks.fungus, 0.5f),
			};
		}

		VoxelManager vm = Obj("VoxelManager", null, Vector3.zero).AddComponent<VoxelManager>();
		vm.Commons = Prefabs(Creatures[0]);
		vm.Semi = Prefabs(Creatures[1]);
		vm.Rares = Prefabs(Creatures[2]);
		vm.Legends = Prefabs(Creatures[3]);
	}

	static GameObject BuildPlayer(Vector3 position)
	{
		GameObject player = Obj("Player", null, position);
		player.tag = "Player";
		player.AddComponent<CapsuleCollider>();
		player.AddComponent<Rigidbody>().useGravity = false;
		FirstPersonController fp = player.AddComponent<FirstPersonController>();
		fp.anim = player.AddComponent<Animator>();
		AddVoxelPlayer(player);
		GameObject cam = Obj("Main Camera", player.transform, new Vector3(0, 1.6f, 0));
		cam.AddComponent<Camera>();
		cam.AddComponent<MouseLook>();
		return player;
	}

	static VoxelTree[] Trees(Transform parent)
	{
		GameObject go = Obj("Trees", parent, Vector3.zero);
		BirchTree birch = go.AddComponent<BirchTree>();
		birch.wood = Find(Blocks.birchwood); birch.leaf = Find(Blocks.birchleaf);
		OakTree oak = go.AddComponent<OakTree>();
		oak.wood = Find(Blocks.wood); oak.leaf = Find(Blocks.leaf);
		PineTree pine = go.AddComponent<PineTree>();
		pine.wood = Find(Blocks.sprucewood); pine.leaf = Find(Blocks.spruceleaf);
		RedTree red = go.AddComponent<RedTree>();
		red.wood = Find(Blocks.darkwood); red.leaf = Find(Blocks.redleaf);
		SakuraTree sakura = go.AddComponent<SakuraTree>();
		sakura.wood = Find(Blocks.lightwood); sakura.leaf = Find(Blocks.pinkleaf);
		return new VoxelTree[] { birch, oak, pine, red, sakura };
	}

	static RandomBlock Flora(string name, float probability)
	{
		RandomBlock r = new RandomBlock();
		r.block = Find(name);
		r.probability = probability;
		return r;
	}

	// ---- assets ----

	/// <summary>Kind of every block of the catalogue, in the order of Blocks.cs.</summary>
	static readonly string[] CatalogueData = {
		"GroundBlock Dirt", "GroundBlock Grass", "GroundBlock Grass2", "GroundBlock Snow", "GroundBlock Sand",
		"CubeBlock Rock", "FluidBlock Water", "AlphaBlock Ice", "CrossBlock Fire", "CubeBlock Wood",
		"AlphaBlock Leaf", "CubeBlock Cactus", "CubeBlock Pumpkin", "CrossBlock Flower", "CrossBlock Flower2",
		"CrossBlock Fungus", "CrossBlock Fungus2", "CubeBlock Brick", "CubeBlock TNT", "MeshBlock Fireplace",
		"MeshBlock Skull", "StairBlock StoneStairs", "DoorBlock Door", "MeshBlock Chest", "FenceBlock Fence",
		"CubeBlock LightWood", "CubeBlock Darkwood", "CubeBlock Birchwood", "CubeBlock Sprucewood",
		"AlphaBlock SpruceLeaf", "AlphaBlock YellowLeaf", "AlphaBlock GreenLeaf", "AlphaBlock RedLeaf",
		"AlphaBlock PinkLeaf", "AlphaBlock BirchLeaf", "CrossBlock LowGrass", "CrossBlock HighGrass",
	};

	static BlockSet catalogue;

	/// <summary>The block set "Blocks", made once and registered as "BlockSets/Blocks".</summary>
	public static BlockSet Catalogue()
	{
		if (catalogue != null)
			return catalogue;
		catalogue = MakeBlockSet("Blocks", CatalogueData);
		Resources.Register("BlockSets/Blocks", catalogue);
		return catalogue;
	}

	/// <summary>A block set from lines "Kind Name" (Kind: a Block class, or AlphaBlock for a see-through cube).</summary>
	public static BlockSet MakeBlockSet(string name, string[] lines)
	{
		BlockSet set = ScriptableObject.CreateInstance<BlockSet>();
		set.name = name;
		List<Block> blocks = new List<Block>();
		foreach (string line in lines)
		{
			string[] kv = line.Split(' ');
			Block block;
			if (kv[0] == "AlphaBlock")
			{
				CubeBlock cube = ScriptableObject.CreateInstance<CubeBlock>();
				cube.alpha = true;
				block = cube;
			}
			else
				block = (Block)ScriptableObject.CreateInstance(typeof(Block).Assembly.GetType(kv[0]));
			block.name = kv[1];
			MeshBlock mesh = block as MeshBlock;
			if (mesh != null && kv[1] == Blocks.skull)
				mesh.bounds = new Box(new Vector3(0.25f, 0, 0.25f), new Vector3(0.75f, 0.5f, 0.75f));
			else if (mesh != null && kv[1] == Blocks.chest)
				mesh.bounds = new Box(new Vector3(0.0625f, 0, 0.0625f), new Vector3(0.9375f, 0.875f, 0.9375f));
			blocks.Add(block);
		}
		set.blocks = blocks.ToArray();
		return set;
	}

	static Block Find(string name)
	{
		Block[] blocks = Catalogue().GetBlocks();
		return blocks[BlockSet.FindBlockIndex(blocks, name)];
	}

	static GameObject[] Prefabs(string[] names)
	{
		GameObject[] list = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
			list[i] = Creature(names[i]);
		return list;
	}

	/// <summary>A wild creature prefab: tag "Pokemon", PokemonMovement, the capsule that keeps it on the ground.</summary>
	static GameObject Creature(string name)
	{
		GameObject go = Resources.Load<GameObject>(name);
		if (go != null && go.GetComponent<PokemonMovement>() != null)
			return go;
		go = Host.Prefab(name);
		go.tag = "Pokemon";
		go.AddComponent<BoxCollider>();
		go.AddComponent<Animator>();
		go.AddComponent<CharacterMotor>();
		CharacterCollider cc = go.AddComponent<CharacterCollider>();
		cc.height = 1f;
		cc.radius = 0.4f;
		PokemonMovement pm = go.AddComponent<PokemonMovement>();
		pm.speed = 1f;
		pm.motor = go.GetComponent<CharacterMotor>();
		if (name == "Moltres")
			pm.Legend = PokemonMovement.T.Moltres;
		go.AddComponent<PhotonView>();
		Resources.Register(name, go);
		return go;
	}
}

/// <summary>
/// Prints what the world generation built, one frame after the scene's Start calls: chunks, blocks
/// by kind, trees (wood standing on ground), the lit columns and how far down the sun reaches.
/// </summary>
public class VoxelReport : MonoBehaviour
{
	IEnumerator Start()
	{
		yield return null;
		Map map = Map.instance;
		if (map == null) yield break;
		int chunks = 0, trees = 0, columns = 0, low = 255, high = 0;
		Dictionary<string, int> counts = new Dictionary<string, int>();
		HashSet<int> seen = new HashSet<int>();
		foreach (Chunk chunk in map.chunks)
		{
			if (chunk == null) continue;
			chunks++;
			for (int i = 0; i < chunk.blocks.Length; i++)
			{
				Block b = chunk.blocks[i].block;
				if (b == null) continue;
				int n;
				counts.TryGetValue(b.name, out n);
				counts[b.name] = n + 1;
				if (b is CubeBlock && !(b is GroundBlock) && b.IsOpaque() && b.name != Blocks.rock)
				{
					DataBlock below = map.GetBlock(ChunkBlockIndex.SubY(chunk.index, i));
					if (below.block is GroundBlock) trees++;
				}
			}
			int column = ChunkIndex.ToXZ(chunk.index);
			if (seen.Add(column))
			{
				ChunkPosition cp = chunk.position;
				for (int x = 0; x < 32; x++)
					for (int z = 0; z < 32; z++)
					{
						columns++;
						SunRay ray = SunLightmap.instance.GetRay(cp.x * 32 + x, cp.z * 32 + z);
						low = Mathf.Min(low, ray.ray);
						high = Mathf.Max(high, ray.ray);
					}
			}
		}
		List<string> parts = new List<string>();
		foreach (var kv in counts) parts.Add(kv.Key + " " + kv.Value);
		parts.Sort(StringComparer.Ordinal);
		Debug.Log("World: " + chunks + " chunks; " + trees + " trees; " + columns + " columns lit, the sun reaching down to y " + low + ".." + high);
		Debug.Log("Blocks: " + string.Join(", ", parts));
	}
}
