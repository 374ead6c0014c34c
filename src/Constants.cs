/*
 * Holds AdColony app and zone identifier strings as static fields that other scripts read
 * directly, such as Destroyer passing InterstitialZoneID when it requests an interstitial.
 */
using UnityEngine;

public class Constants : MonoBehaviour {

  public static string AppID = "YOUR_ADCOLONY_APP_ID";
  public static string InterstitialZoneID = "YOUR_ADCOLONY_INTERSTITIAL_ZONE_ID";
  public static string InterstitialStory = "YOUR_ADCOLONY_INTERSTITIAL_ZONE_ID";
  public static string Interstitial3 = "YOUR_ADCOLONY_INTERSTITIAL_ZONE_ID_3";
  public static string DIAMONDV4VCID = "YOUR_ADCOLONY_REWARDED_ZONE_ID";
  public static string GOLDV4VCID = "YOUR_ADCOLONY_REWARDED_ZONE_ID";
}
