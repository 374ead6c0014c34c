/*
 * Keeps the steepest upward-facing contact while falling as the ground, and for objects not named
 * Player, removes a child Cube and snaps onto that point.
 */
using UnityEngine;

public class Touch : MonoBehaviour {

    CharacterCollider c;

    internal Vector3 groundPoint;
    internal Vector3 groundNormal;
    internal Vector3 velocity;

    // Use this for initialization
    void Start () {
        c = GetComponent<CharacterCollider> ();
    }

    public void OnCollision (Vector3 point, Vector3 normal, Vector3i blockPos) {
        print ("OnCollision from touch : " + transform.name);
        Debug.DrawRay (point, normal / 2, Color.blue);
        // Needs downward velocity and an upward normal flatter than the stored one, so normal.y
        // 0.9 replaces 0.5.
        if (velocity.y < 0 && normal.y > 0.001f && normal.y > groundNormal.y) {
            groundPoint = point;
            groundNormal = normal;
        }
        if (transform.name != "Player") {
            Transform cube = transform.Find ("Cube");
            if (cube != null) {
                Destroy (cube.gameObject);
            }
            transform.position = groundPoint;
        }
    }
}
