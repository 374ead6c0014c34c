/*
 * At start, sends a buffered RPC to all clients. Photon serialization streams this transform's
 * position and rotation, storing received values in private fields.
 */
using UnityEngine;

public class UpdateName : MonoBehaviour {

	public TextMesh tm;
	public PhotonView pv;
    void Start ()
	{
		// AllBuffered also delivers this call to players who join later.
		pv.RPC ("I", PhotonTargets.AllBuffered);
	}

	private Vector3 realPosition = Vector3.zero;
	private Quaternion realRotation = Quaternion.identity;

	public void OnPhotonSerializeView (PhotonStream stream, PhotonMessageInfo info)
	{
		if (stream.isWriting) {
			// Reads must follow this same order: position, then rotation.
			stream.SendNext (transform.position);
			stream.SendNext (transform.rotation);
		} else {

				realPosition = (Vector3)stream.ReceiveNext ();
				realRotation = (Quaternion)stream.ReceiveNext ();
			
		}
	}
}
