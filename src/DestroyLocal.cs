/*
 * Destroys its GameObject after the number of seconds set in the inspector, using Start as a
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyLocal : MonoBehaviour {

  public float seconds;

  IEnumerator Start() {
    yield return new WaitForSeconds(seconds);

    Destroy(gameObject);
  }
}
