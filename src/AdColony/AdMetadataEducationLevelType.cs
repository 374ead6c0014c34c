/*
 * Education levels for ad metadata. Unknown is zero, so it is the enum default.
 */
namespace AdColony
{
	public enum AdMetadataEducationLevelType
	{
		Unknown,
		GradeSchool,
		SomeHighSchool,
		HighSchool,
		SomeCollege,
		AssociateDegree,
		BachelorDegree,
		GraduateDegree
	}
}
