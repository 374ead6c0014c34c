/*
 * On any collision, turns the parent a small step toward a half turn about Y and logs the hit.
 */
using UnityEngine;

public class Detecter : MonoBehaviour {

  // Use this for initialization
  void Start() {

  }

  void OnCollisionEnter() {
    Vector3 turnToThis = transform.parent.eulerAngles + 180 * Vector3.up;
    // The lerp factor is 1 * deltaTime, so each collision moves the parent only a fraction of the
    // 180 degrees.
    transform.parent.eulerAngles = Vector3.Lerp(transform.parent.eulerAngles, turnToThis, 1 * Time.deltaTime);
    print("collide");
  }
}
