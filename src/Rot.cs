/*
 * Spins this object about its local up axis at 100 degrees per second, advanced once per physics
 * step.
 */
using UnityEngine;

public class Rot : MonoBehaviour {


    void FixedUpdate () {
        transform.Rotate(Vector3.up * 100f * Time.deltaTime);
    }
}
