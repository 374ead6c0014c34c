/*
 * Runs a separate multiplayer mode: it connects, joins a random room or creates one, and spawns
 * the local character with its controls enabled. The master client also starts monster waves, and
 * Update refreshes the status, currency and PlayerPrefs counters. Chat messages go out through an
 * RPC to every client.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RealMultiplayer : Photon.MonoBehaviour {
    public Text Status;
    public Text D;
    public Text G;
    public Text Players;
    public Text PxMount;
    public Text ballMnt;
    public Transform Chat;
    public Button ThrowBttn;
    public AudioSource sfx;


    void Start()
    {
        // Only clients using the same version string "Real" are matched together.
        PhotonNetwork.ConnectUsingSettings("Real");
    }

    void OnJoinedLobby()
    {
        PhotonNetwork.JoinRandomRoom();
    }

    void OnPhotonRandomJoinFailed()
    {
        print("failed");

        // A null name lets the server assign the room name.
        PhotonNetwork.CreateRoom(null);
    }

    void OnJoinedRoom()
    {
            if (PhotonNetwork.isMasterClient)
            {
                // The first wave starts at once and then one starts every 30 s; each wave spans 20
                // s, so waves do not overlap. Only a client that is master when it joins starts
                // the timer.
                InvokeRepeating("SpawnWave", 0f, 30);
            }
        
        Spawn();
    }

    void Spawn()
    {
        GameObject pokemon = PhotonNetwork.Instantiate("Real", new Vector3(0, 2, 0), Quaternion.identity, 0);
        // The camera and movement scripts are enabled only on this client's own copy.
        pokemon.GetComponent<RotateCamera>().enabled = true;
        pokemon.GetComponent<RotateCamera>().OriginTransform.gameObject.SetActive(true);
        pokemon.GetComponent<MoveReal>().enabled = true;

    }

    void SpawnWave()
    {
        StartCoroutine(SpawnMonsters());
    }

    IEnumerator SpawnMonsters()
    {
        //Spawn Orange
        PhotonNetwork.Instantiate("OrangeMonster", new Vector3(0, 2, 0), Quaternion.identity, 0);
        yield return new WaitForSeconds(10);
        //Spawn Blue
        PhotonNetwork.Instantiate("BlueMonster", new Vector3(0, 2, 0), Quaternion.identity, 0);
        yield return new WaitForSeconds(10);
        //Spawn Green
        PhotonNetwork.Instantiate("GreenMonster", new Vector3(0, 2, 0), Quaternion.identity, 0);
    }

    void Update()
    {
        Status.text = "Status : " +PhotonNetwork.connectionStateDetailed.ToString();
        if (PhotonNetwork.inRoom)
        {
            Players.text = "Need more players : " + PhotonNetwork.room.playerCount.ToString();
        }

        D.text = SIS.DBManager.GetFunds("Diamonds").ToString();
        G.text = SIS.DBManager.GetFunds("Gold").ToString();

        PxMount.text = "Pixel Monsters : " + PlayerPrefs.GetInt("PM").ToString();
        ballMnt.text = "Balls : " + PlayerPrefs.GetInt("PX").ToString();

    }

    public void OnEnEdit(string m)
    {
        // Sent to All so the sender also shows its own line.
        photonView.RPC("ChatSend", PhotonTargets.All, m, PhotonNetwork.playerName);
    }


    [PunRPC]
    public void ChatSend(string msg, string nm)
    {
        // Each message becomes a new ChatText instance under Chat, e.g. nm "P1" and msg "hi" give
        // "P1:hi".
        GameObject go = (GameObject)Instantiate(Resources.Load("ChatText"), Vector3.zero, Quaternion.identity);
        go.transform.SetParent(Chat);

        go.GetComponent<Text>().text = nm + ":" + msg;
    }
}
