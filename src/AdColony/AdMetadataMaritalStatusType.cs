/*
 * Marital status values for ad metadata. Unknown is zero, the enum default.
 */
using System;

namespace AdColony
{
	public enum AdMetadataMaritalStatusType
	{
		Unknown,
		Single,
		Married
	}
}
