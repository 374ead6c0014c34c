using UnityEngine;

public class OnlineDeadTrigger : Photon.MonoBehaviour {

	void Start () {
	
	}

    void OnTriggerEnter(Collider cp)
    {
        // Removes the networked player on contact and leaves the room, which then loads the menu
        // through RoomManager.OnLeftRoom.
        if (cp.tag == "Player")
        {
            PhotonNetwork.Destroy(cp.gameObject);
            FindObjectOfType<RoomManager>().Leave();
        }
    }
}
