/*
 * Removes the local player who enters this trigger from the network and leaves the room; each
 * client acts only on its own player.
 */
using UnityEngine;

public class OnlineDeadTrigger : Photon.MonoBehaviour {

	void Start () {
	
	}

    void OnTriggerEnter(Collider cp)
    {
        PhotonView pv = cp.GetComponent<PhotonView>();
        if (cp.tag == "Player" && pv != null && pv.isMine)
        {
            PhotonNetwork.Destroy(cp.gameObject);
            FindObjectOfType<RoomManager>().Leave();
        }
    }
}
