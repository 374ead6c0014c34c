/*
 * Rotates this object every physics step at speed degrees per second, about the axis chosen in the
 * inspector.
 */
using UnityEngine;

public class RotateAxis : MonoBehaviour
{
    public enum Axix { Up,left,right,down,y,x,z };

    public Axix X;
    
    public float speed;

    void Start()
    {
    }
    void FixedUpdate()
    {
        switch (X)
        {
            case Axix.Up:
                transform.Rotate(Vector3.up * speed * Time.deltaTime);
                break;

            // Up/down and left/right each turn about the same axis, in opposite directions.
            case Axix.down:
                transform.Rotate(Vector3.down * speed * Time.deltaTime);
                break;

            case Axix.left:
                transform.Rotate(Vector3.left * speed * Time.deltaTime);
                break;

            case Axix.right:
                transform.Rotate(Vector3.right * speed * Time.deltaTime);
                break;

            // The y, x and z cases turn positively about one local axis: y matches Up, x matches
            // right, and z has no named counterpart.
            case Axix.y:
                transform.Rotate(0,speed * Time.deltaTime, 0);
                break;

            case Axix.x:
                transform.Rotate(speed * Time.deltaTime, 0, 0);
                break;

            case Axix.z:
                transform.Rotate(0, 0, speed * Time.deltaTime);
                break;
        }
    }
}
