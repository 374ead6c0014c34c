/*
 * Tracks an object's health, makes its body blink when it is hit, and runs a death sequence that
 * drifts it toward DeadSpot and then resets it. Objects flagged mine keep their health in
 * ZPlayerPrefs under their transform name plus "Health", so the value carries across enables.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CurrentHealth : MonoBehaviour {
  [HideInInspector]
  public Vector3 origSpot;

  public float maxHealth;
  public float currentHealth;
  public Transform DeadSpot;
  public GameObject body;
  public GameObject HitPrefab;

  public bool dead;
  public bool OutsideScene;
  public bool mine;

  // Use this for initialization
  void Awake() {
    // Recorded once here so that ReturnToStart can put the object back where it started after each
    // death.
    origSpot = transform.position;
    if (body == null) {
      // With no body assigned, the first child is used as the body, so the object needs at least
      // one child.
      body = transform.GetChild(0).gameObject;
    }
    if (HitPrefab == null) {
      // Spawns the "Attacked" resource at this object's position and keeps it hidden until
      // BodyDamage shows it.
      HitPrefab = (GameObject)Instantiate(Resources.Load("Attacked"), transform.position, transform.rotation);
      HitPrefab.SetActive(false);
    }
    else if (HitPrefab.activeInHierarchy) {
      HitPrefab.SetActive(false);
    }
  }

  void OnEnable() {
    dead = false;

    if (mine) {
      float x = ZPlayerPrefs.GetFloat(transform.name + "Health");
      // A saved 0 is read as full health, so with maxHealth 50 a stored 0 becomes 50. The -100
      // written by Subtract is not 0, so it stays -100.
      if (x == 0) {
        x = maxHealth;
      }
      currentHealth = x;
      ZPlayerPrefs.SetFloat(transform.name + "Health", currentHealth);
    }
    else {
      CheckBodyActive();
    }
  } // END ONENABLE

  /// <summary>
  /// Sets dead after the delay. Update then drifts the object toward DeadSpot until ReturnToStart
  /// resets it.
  /// </summary>
  public IEnumerator W(float seconds) {
    yield return new WaitForSeconds(seconds);

    dead = true;
    StartCoroutine(ReturnToStart());
  }

  IEnumerator ReturnToStart() {
    // Runs 1.9 seconds after dead is set, then clears dead, puts the object back at origSpot and
    // deactivates it.
    yield return new WaitForSeconds(1.9f);

    dead = false;
    transform.position = origSpot;
    transform.gameObject.SetActive(false);
  }

  /// <summary>
  /// After 0.2 s it shows HitPrefab and toggles body off and on three times at 0.1 s steps. It
  /// hides HitPrefab 1 s later, about 1.7 s in all.
  /// </summary>
  public IEnumerator BodyDamage() {
    yield return new WaitForSeconds(0.2f);

    body.SetActive(false);
    HitPrefab.SetActive(true);
    yield return new WaitForSeconds(0.1f);
    body.SetActive(true);
    yield return new WaitForSeconds(0.1f);
    body.SetActive(false);
    yield return new WaitForSeconds(0.1f);
    body.SetActive(true);
    yield return new WaitForSeconds(0.1f);
    body.SetActive(false);
    yield return new WaitForSeconds(0.1f);
    body.SetActive(true);
    yield return new WaitForSeconds(1f);
    HitPrefab.SetActive(false);
  }

  public void Subtract(float amt) {
    // The hit is rounded first, so a hit of 12.6 takes 13 off.
    currentHealth -= Mathf.Round(amt);
    ZPlayerPrefs.SetFloat(transform.name + "Health", currentHealth);
    float savedHealth = ZPlayerPrefs.GetFloat(transform.name + "Health");
    // The stored value is pushed to -100 once it reaches zero or less, while the field keeps the
    // raw result: 3 minus 5 leaves -2 in currentHealth and -100 in storage.
    if (savedHealth <= 0) {
      savedHealth = -100f;
      ZPlayerPrefs.SetFloat(transform.name + "Health", savedHealth);
    }
  }

  void Update() {
    if (dead) {
      // The factor 2 * deltaTime closes a share of the remaining gap each frame, so the object
      // eases in and slows as it nears DeadSpot.
      transform.position = Vector3.Lerp(transform.position, DeadSpot.position, 2f * Time.deltaTime);
    }
  }

  public void CheckBodyActive() {
    if (!body.activeInHierarchy) {
      body.SetActive(true);
    }
  }
}
