using UnityEngine;

/// <summary>
/// The player of the voxel world: how many wild creatures are out around it (SpawningArea stops at
/// maxPokemon) and which ball it throws.
/// </summary>
public class VoxelPlayer : MonoBehaviour {

	public int currentPokemonAmt;
	public int maxPokemon = 5;
	public T BallType;

	public enum T { Pixelball, Greatball, Superball, Extremeball }

}
