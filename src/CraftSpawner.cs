using UnityEngine;

/// <summary>
/// Puts this client's player into the "Multicraft" world with PhotonNetwork.Instantiate, so every
/// client in the room gets a copy owned by this one. The room is joined in the lobby before the
/// scene loads, so Start spawns at once; a scene entered before joining spawns on OnJoinedRoom.
/// Each actor takes its own spot, and only the local copy gets its BattlePlayer enabled (which in
/// turn enables BattleController), as RoomManager.Play does for the arena creature.
/// </summary>
public class CraftSpawner : Photon.MonoBehaviour {

    public string playerPrefab = "CraftPlayer";
    public Transform[] spawnSpots;
    bool spawned;

    void Start()
    {
        if (PhotonNetwork.inRoom)
        {
            Spawn();
        }
    }

    void OnJoinedRoom()
    {
        if (!spawned)
        {
            Spawn();
        }
    }

    void Spawn()
    {
        spawned = true;
        Transform spot = spawnSpots[(PhotonNetwork.player.ID - 1) % spawnSpots.Length];
        GameObject player = PhotonNetwork.Instantiate(playerPrefab, spot.position, spot.rotation, 0);
        player.GetComponent<BattlePlayer>().enabled = true;
    }
}
