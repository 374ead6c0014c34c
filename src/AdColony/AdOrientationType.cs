/*
 * Ad orientations. Portrait is zero, so it is the value an unset field holds.
 */
namespace AdColony
{
	public enum AdOrientationType
	{
		AdColonyOrientationPortrait,
		AdColonyOrientationLandscape,
		AdColonyOrientationAll
	}
}
