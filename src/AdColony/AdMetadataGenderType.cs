/*
 * Gender values for ad metadata. Unknown is zero, the enum default.
 */
namespace AdColony
{
	public enum AdMetadataGenderType
	{
		Unknown,
		Male,
		Female
	}
}
