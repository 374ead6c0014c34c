using UnityEngine;

/// <summary>
/// Moves the locally owned arena creature. RoomManager enables it only on the creature this client
/// spawned. The joystick walks it (twice as fast while the run button is held, UI.held), the jump
/// button makes it jump and, for creatures whose Observer is a Flyer, the elevate button lifts it
/// into flight or lands it again. The Walk, Idle and Fly bools it sets are what Observer sends to
/// the other players.
/// </summary>
public class Controller : MonoBehaviour {

    public string moveJoystickName = "Movement";
    public float Speed = 0.1f;
    public float RunSpeed = 0.2f;
    public float JumpHeight = 5f;
    public float ElevateHeight = 3f;
    public Animator anim;

    UI ui;
    Observer ob;
    Rigidbody rb;
    bool flying;

    void OnEnable()
    {
        ui = FindObjectOfType<UI>();
        ob = GetComponent<Observer>();
        rb = GetComponent<Rigidbody>();
        if (anim == null)
        {
            anim = GetComponentInChildren<Animator>();
        }
        ui.JumpBttn.onClick.AddListener(Jump);
        ui.ElevateBttn.onClick.AddListener(Elevate);
        ui.ElevateBttn.gameObject.SetActive(ob != null && ob.Flyer);
    }

    void OnDisable()
    {
        ui.JumpBttn.onClick.RemoveListener(Jump);
        ui.ElevateBttn.onClick.RemoveListener(Elevate);
    }

    void FixedUpdate()
    {
        Vector2 moveVector = UltimateJoystick.GetPosition(moveJoystickName);
        if (moveVector != Vector2.zero)
        {
            anim.SetBool("Idle", false);
            anim.SetBool("Walk", true);
            float s = ui.held ? RunSpeed : Speed;
            transform.Translate(new Vector3(moveVector.x, 0, moveVector.y) * s);
        }
        else
        {
            anim.SetBool("Idle", true);
            anim.SetBool("Walk", false);
        }
    }

    public void Jump()
    {
        if (flying)
        {
            return;
        }
        rb.velocity = new Vector3(rb.velocity.x, JumpHeight, rb.velocity.z);
    }

    /// <summary>
    /// Toggles flight: taking off lifts the creature by ElevateHeight and turns gravity off,
    /// landing turns gravity back on.
    /// </summary>
    public void Elevate()
    {
        if (ob == null || !ob.Flyer)
        {
            return;
        }
        flying = !flying;
        rb.useGravity = !flying;
        if (flying)
        {
            rb.velocity = Vector3.zero;
            transform.Translate(new Vector3(0, ElevateHeight, 0), Space.World);
        }
        anim.SetBool("Fly", flying);
    }
}
