using UnityEngine;

/// <summary>
/// Walks the local "Real" avatar. RealMultiplayer enables it only on the avatar this client
/// spawned. The joystick moves it relative to the way its camera origin faces (RotateCamera turns
/// that origin), so pushing up always walks away from the camera.
/// </summary>
public class MoveReal : MonoBehaviour {

    public string moveJoystickName = "Movement";
    public float Speed = 0.1f;
    public Animator anim;

    RotateCamera rc;

    void OnEnable()
    {
        rc = GetComponent<RotateCamera>();
        if (anim == null)
        {
            anim = GetComponentInChildren<Animator>();
        }
    }

    void FixedUpdate()
    {
        Vector2 moveVector = UltimateJoystick.GetPosition(moveJoystickName);
        bool walking = moveVector != Vector2.zero;
        if (walking)
        {
            Transform origin = rc != null && rc.OriginTransform != null ? rc.OriginTransform : transform;
            Vector3 forward = origin.forward;
            forward.y = 0;
            forward.Normalize();
            Vector3 right = new Vector3(forward.z, 0, -forward.x);
            transform.position += (right * moveVector.x + forward * moveVector.y) * Speed;
        }
        if (anim != null)
        {
            anim.SetBool("Walk", walking);
            anim.SetBool("Idle", !walking);
        }
    }
}
