/*
 * Shared vocabulary for the block world: enums for flare polarity, horizontal block directions,
 * axes, cube sides and block mesh topology, an interface for per-block light storage, and string
 * constants naming block kinds. Nothing here holds state, and no method bodies run here; other
 * code picks from these values.
 */
using UnityEngine;

public enum FlareType {
	Negative,
	Positive
}

/// <summary>
/// Backed by byte, so a direction takes a single byte wherever it is stored.
/// </summary>
public enum BlockDirection : byte {
	Forward,
	Backward,
	Right,
	Left
}

[System.Serializable]
internal enum Axis {
	X,
	Y,
	X_AND_Y
}

public enum Axxis {
	X,
	Y,
	XY
}

public enum CubeSide {
	Front,
	Back,
	Right,
	Left,
	Top,
	Bottom
}

/// <summary>
/// The first six values follow CubeSide's order, so an integer cast maps sides directly, for
/// example CubeSide.Top (4) to TopFace (4); Vertex and Model come after the faces.
/// </summary>
public enum BlockTopologyType : byte {
	FrontFace,
	BackFace,
	RightFace,
	LeftFace,
	TopFace,
	BottomFace,
	Vertex,
	Model
}

public interface ILightmap {
	/// <summary>
	/// The light level is passed by ref, so an implementation can change the caller's variable, and
	/// the bool tells the caller the outcome.
	/// </summary>
	bool SetMaxLight (ChunkBlockIndex index, ref byte light);

	bool RemoveLight (ChunkBlockIndex index, ref byte light);

	int GetLight (ChunkBlockIndex index);
}

/// <summary>
/// Constants are inlined into calling code at compile time, so changing a value needs those callers
/// rebuilt.
/// </summary>
public static class Blocks {
	public const string dirt = "Dirt";
	public const string grass = "Grass";
	public const string grass2 = "Grass2";
	public const string snow = "Snow";
	public const string sand = "Sand";
	public const string rock = "Rock";
	public const string water = "Water";
	public const string ice = "Ice";
	public const string fire = "Fire";
	public const string wood = "Wood";
	public const string leaf = "Leaf";
	public const string cactus = "Cactus";
	public const string pumpkin = "Pumpkin";
	public const string flower = "Flower";
	public const string flower2 = "Flower2";
	public const string fungus = "Fungus";
	public const string fungus2 = "Fungus2";
	public const string brick = "Brick";
	public const string TNT = "TNT";
	public const string fireplace = "Fireplace";
	public const string skull = "Skull";
	public const string stonestairs = "StoneStairs";
	public const string door = "Door";
	public const string chest = "Chest";
	public const string fence = "Fence";
	public const string lightwood = "LightWood";
	public const string darkwood = "Darkwood";
	public const string birchwood = "Birchwood";
	public const string sprucewood = "Sprucewood";
	public const string spruceleaf = "SpruceLeaf";
	public const string yellowleaf = "YellowLeaf";
	public const string greenleaf = "GreenLeaf";
	public const string redleaf = "RedLeaf";
	public const string pinkleaf = "PinkLeaf";
	public const string birchleaf = "BirchLeaf";
	public const string lowgrass = "LowGrass";
	public const string highgrass = "HighGrass";
}
