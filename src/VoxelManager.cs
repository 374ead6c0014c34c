using UnityEngine;

/// <summary>
/// The creatures of the voxel world by rarity tier (prefabs; their names are what Pixelball matches
/// and what PhotonNetwork.Instantiate loads).
/// </summary>
public class VoxelManager : MonoBehaviour {

	public GameObject[] Commons = new GameObject[0];
	public GameObject[] Semi = new GameObject[0];
	public GameObject[] Rares = new GameObject[0];
	public GameObject[] Legends = new GameObject[0];

	/// <summary>
	/// A creature to spawn: a tier is rolled (common 60 %, semi 25 %, rare 12 %, legend 3 %), then
	/// one of its creatures at random. An empty tier falls back to the first tier that has one.
	/// </summary>
	public GameObject PKM() {
		int roll = Random.Range(0, 100);
		GameObject[] tier = roll < 60 ? Commons : roll < 85 ? Semi : roll < 97 ? Rares : Legends;
		if (tier.Length == 0)
			tier = Commons.Length > 0 ? Commons : Semi.Length > 0 ? Semi : Rares.Length > 0 ? Rares : Legends;
		if (tier.Length == 0)
			return null;
		return tier[Random.Range(0, tier.Length)];
	}

}
