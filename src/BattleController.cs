/*
 * Drives a networked player's animation and jump input. Each physics step turns joystick input
 * into the Animator's Idle or Walk bools, while each frame the owning client checks for a Jump
 * press and sends the jump hash by buffered RPC to all clients.
 */
using UnityEngine;
using Photon;

public class BattleController : Photon.MonoBehaviour
{
    private BattleUI ui;
    private Transform myTransform;
    private Rigidbody myRigidbody;
    private bool isGrounded;

    [HideInInspector]public bool running;

    public Animator anim;
    string moveJoystickName = "Movement";

    /// <summary>
    /// Hashed once, so the RPC sends an int instead of the state name.
    /// </summary>
    int jumpHash = Animator.StringToHash("Jump");

    private void Start()
    {
        myTransform = GetComponent<Transform>();
        myRigidbody = GetComponent<Rigidbody>();
        ui = FindObjectOfType<BattleUI>();

        if(anim == null)
        {
            print("no anim");
        }
    }

    private void FixedUpdate()
    {
        Vector3 direction = new Vector3(ControlFreak2.CF2Input.GetAxis("Horizontal"), 0, ControlFreak2.CF2Input.GetAxis("Vertical"));

        // Diagonal input such as (1,0,1) becomes about (0.71,0,0.71).
        direction = Vector3.ClampMagnitude(direction, 1f);

        if(direction != Vector3.zero)
        {
            anim.SetBool("Idle", false);
            anim.SetBool("Walk", true);
        }
        else
        {
            anim.SetBool("Idle", true);
            anim.SetBool("Walk", false);
        }

    }

    private void Update()
    {
        PlayerJumpCheck();
    }

    void PlayerJumpCheck()
    {
        // With isMine, only the owning client sends the RPC, not every copy of this player.
        if(photonView.isMine && ControlFreak2.CF2Input.GetButtonDown("Jump"))
        {
            photonView.RPC("TriggerHash", PhotonTargets.AllBuffered, jumpHash);
        }
    }

    public void PlayerJump()
    {
        if(isGrounded)
        {
            Vector3 jump = new Vector3(0f, 5f, 0f);
            // Replaces the whole velocity, so horizontal speed drops to zero when the jump starts.
            myRigidbody.velocity = jump;
            photonView.RPC("TriggerHash", PhotonTargets.AllBuffered, jumpHash);
        }
    }
}
