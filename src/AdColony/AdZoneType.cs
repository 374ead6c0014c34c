/*
 * Ad zone kinds. Interstitial is zero and therefore the enum default.
 */
namespace AdColony
{
	public enum AdZoneType
	{
		AdColonyZoneTypeInterstitial,
		AdColonyZoneTypeBanner,
		AdColonyZoneTypeNative
	}
}
