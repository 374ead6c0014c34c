/*
 * Moves a joystick-driven player and switches its Idle and Walk animator flags. Each physics step,
 * FixedUpdate reads the named joystick and translates the transform directly, not through the
 * Rigidbody. Collisions with Ground-tagged objects track whether a jump is allowed, and PlayerJump
 * then sets the vertical velocity. Stop disables the component, and OnEnable lets it walk again
 * when it is re-enabled.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class FirstPersonController : MonoBehaviour
{

    public string moveJoystickName = "Movement";
    Transform myTransform;
    Rigidbody myRigidbody;

    public float Speed = .1f;
    [HideInInspector]
    public float jumpHeight = 5;
    RotateCamera rc;
	bool isGrounded;
	public bool running;
	public bool canWalk;
	public Animator anim;
	void Start()
    {

		myTransform = this.GetComponent<Transform>();
        myRigidbody = this.GetComponent<Rigidbody>();
		rc = GetComponent<RotateCamera> ();
		running = false;
		// Needs an object named Water with a BoxCollider in the scene, and lets the player pass
		// through it.
		Physics.IgnoreCollision (GameObject.Find ("Water").GetComponent<BoxCollider> (), GetComponent<CapsuleCollider> ());
	}
	void OnEnable()
	{
		canWalk = true;
	}
    void FixedUpdate()
    {

        Vector2 moveVector = UltimateJoystick.GetPosition(moveJoystickName);
        if (moveVector != Vector2.zero)
        {
			if (canWalk) {
				Vector3 v = new Vector3 (moveVector.x, 0, moveVector.y);

				Vector2 absV = new Vector2 (Mathf.Abs (moveVector.x), Mathf.Abs (moveVector.y));
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", true);
				// Scales the step by the larger stick axis. With Speed 0.1 and stick (0.3, -0.8),
				// the step is (0.024, 0, -0.064).
				if (absV.y > absV.x) {
					if (moveVector.y > 0) {
						v *= Speed * absV.y;
					} else {
						v *= Speed * absV.y;
					}
				} else {
					v *= Speed * absV.x;
				}
				myTransform.Translate (v);
			}
        }
		else {
			anim.SetBool ("Idle", true);
			anim.SetBool ("Walk", false);
		}
    }

	void OnCollisionEnter(Collision c)
	{
		if (c.transform.tag == "Ground") {
			isGrounded = true;
		}
	}

	void OnCollisionExit(Collision c)
	{
		if (c.transform.tag == "Ground") {
			isGrounded = false;
		}
	}
	public void Stop()
	{
		canWalk = false;
		anim.SetBool ("Idle", true);
		anim.SetBool ("Walk", false);
		this.enabled = false;
	}
	public void Run()
	{
		// Toggles between 0.2 and 0.11, and the first call switches to running.
		running = !running;
		if (running) {
			Speed = 0.2f;
		} else {
			Speed = 0.11f;
		}
	}

	public void Bike()
	{
		running = false;
	}

	public void OnSliderChange(float f)
	{
		rc.RotationSpeed = f;
	}

	public void PlayerJump()
	{
		if (isGrounded) {
			Vector3 v = new Vector3 (0, jumpHeight, 0);
			myRigidbody.velocity = v;
		}
	}
}
