/*
 * Destroys any object that collides with it unless that object is named Player. For the player it
 * requests an AdColony interstitial instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SIS;

using AdColony;

public class Destroyer : MonoBehaviour {

  public string scene = "Menu";

  // Use this for initialization
  void Start() {

  }

  void OnCollisionEnter(Collision col) {
    // The check uses the object's name, not its tag.
    if (col.transform.name != "Player") {
      Destroy(col.gameObject);
    }
    else {
      AdColony.AdOptions ad_options = new AdColony.AdOptions ();
      // Both AdColony popups are turned off for this request.
      ad_options.ShowPrePopup = false;
      ad_options.ShowPostPopup = false;
      AdColony.Ads.RequestInterstitialAd (Constants.InterstitialZoneID, ad_options);
    }
  }
}
