/*
 * Keeps a networked character's transform and its animator bools in step across clients. The owner
 * writes them on each serialization; other clients store the pose, apply the bools and ease toward
 * the pose in FixedUpdate. TriggerHash plays the one-off animator triggers sent by
 * NetworkPlayer.Hash.
 */
using UnityEngine;

public class Observer : Photon.MonoBehaviour {

    public Animator anim;
    public bool Flyer;
    Vector3 realPosition = Vector3.zero;
    Quaternion realRotation = Quaternion.identity;
	void Start () {
        // If anim is not set in the Inspector, this searches the children first and then this
        // object.
        if(anim == null)
        {
            print("no anim");
           anim = GetComponentInChildren<Animator>();

            if(anim == null)
            {
                anim = GetComponent<Animator>();
            }
        }
	    
	}
	
    void FixedUpdate()
    {
        if (photonView.isMine)
        {
        }
        else
        {
            // Each step closes 10% of the remaining gap, e.g. 10 units away becomes 9, then 8.1.
            transform.position = Vector3.Lerp(transform.position, realPosition, 0.1f);
            transform.rotation = Quaternion.Lerp(transform.rotation, realRotation, 0.1f);
        }
    }
    public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        if (stream.isWriting)
        {
            stream.SendNext(transform.position);
            stream.SendNext(transform.rotation);
            stream.SendNext(anim.GetBool("Walk"));
            stream.SendNext(anim.GetBool("Idle"));
            stream.SendNext(anim.GetBool("Fly"));
        }
        else
        {
            // Values must be read in the order they were written: position, rotation, then Walk,
            // Idle and Fly.
            realPosition = (Vector3)stream.ReceiveNext();
            realRotation = (Quaternion)stream.ReceiveNext();
            anim.SetBool("Walk", (bool)stream.ReceiveNext());
            anim.SetBool("Idle", (bool)stream.ReceiveNext());
            anim.SetBool("Fly", (bool)stream.ReceiveNext());
        }
    }

    [PunRPC]
    public void TriggerHash(int hash)
    {
        anim.SetTrigger(hash);
    }
}
