/*
 * Acts as a level exit trigger. When the player enters it, the screen fades to black, encounters
 * stop, and after one second it saves the target level and starts a loading screen for that
 * level's scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndScene : MonoBehaviour {

  private UIHolder ui;

  public int LevelToLoad;
  public GameObject LoadGO;

  private BoxCollider bxc;

  // Use this for initialization
  void Start() {
    ui = FindObjectOfType<UIHolder>();
    bxc = GetComponent<BoxCollider>();

    // The trigger starts off and WaitEnable turns it on 3 seconds later, so it cannot fire in the
    // first seconds of the scene.
    if (bxc.enabled) { bxc.enabled = false; }

    StartCoroutine(WaitEnable());
  }

  void OnTriggerEnter(Collider c) {
    if (c.tag == "Player") {
      // Fades the black overlay to full alpha over 1 second and stops the player from starting
      // encounters during the transition.
      ui.blk.CrossFadeAlpha(1, 1, false);
      c.GetComponent<Player_Story>().canEncounter = false;
      StartCoroutine(ShowLoadingScreen());
    }
  }

  IEnumerator ShowLoadingScreen() {
    // The 1 second wait matches the length of the fade.
    yield return new WaitForSeconds(1);
    PlayerPrefs.SetInt("Scene", LevelToLoad);
    LoadGO.SetActive(true);

    // Levels 1 to 4 map to the Outside scenes. Any other value leaves the LoadingScreen's
    // sceneName as it was.
    switch (LevelToLoad) {
      case 1:
        LoadGO.GetComponent<LoadingScreen>().sceneName = "Outside";
        break;
      case 2:
        LoadGO.GetComponent<LoadingScreen>().sceneName = "Outside2";
        break;
      case 3:
        LoadGO.GetComponent<LoadingScreen>().sceneName = "Outside3";
        break;
      case 4:
        LoadGO.GetComponent<LoadingScreen>().sceneName = "Outside4";
        break;
    }
  }

  IEnumerator WaitEnable() {
    yield return new WaitForSeconds(3f);
    bxc.enabled = true;
  }

}
