/*
 * Blocks the way with debris that the player can clear by spending 20 Diamonds through a popup.
 * Once paid, a PlayerPrefs flag removes the debris on every later load.
 */
using UnityEngine;
using UnityEngine.UI;
using SIS;

public class DebrisChecker : MonoBehaviour {

  UIHolder ui;
  Manager m;

  void Awake() {
    ui = FindObjectOfType<UIHolder>();
    m = FindObjectOfType<Manager>();

    // The Debris1 flag is set by V, so debris that has already been paid for is removed as soon as
    // it loads.
    if (PlayerPrefs.GetInt("Debris1") > 0) {
      Destroy(gameObject);
    }
  }

  void OnTriggerEnter(Collider col) {
    if (col.tag == "Player") {
      ui.debrisPanel.SetActive(true);
      m.LJoystick.SetActive(false);

      // The Yes button is clickable only when the player has at least 20 Diamonds.
      if (DBManager.GetFunds("Diamonds") >= 20) {
        ui.debrisPanel.transform.Find("Popup").transform.Find("Yes").GetComponent<Button>().interactable = true;
      }
      else {
        ui.debrisPanel.transform.Find("Popup").transform.Find("Yes").GetComponent<Button>().interactable = false;
      }
    }
  }

  /// <summary>
  /// Takes the 20 Diamonds by adding -20, closes the popup, gives back the joystick and sets the
  /// flag before destroying the debris.
  /// </summary>
  public void V() {
    DBManager.IncreaseFunds("Diamonds", -20);
    ui.debrisPanel.SetActive(false);
    m.LJoystick.SetActive(true);
    PlayerPrefs.SetInt("Debris1", 1);
    Destroy(gameObject);
  }
}
