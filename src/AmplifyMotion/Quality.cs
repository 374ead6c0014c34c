/*
 * Motion quality tiers. Mobile is zero, so it is the enum default.
 */
namespace AmplifyMotion
{
	public enum Quality
	{
		Mobile,
		Standard,
		Standard_SM3,
		SoftEdge_SM3
	}
}
