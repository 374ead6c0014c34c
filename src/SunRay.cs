/// <summary>
/// Value type holding two bytes, ray and rayInFluid, each ranging from 0 to 255.
/// </summary>
public struct SunRay
{
	public byte ray;

	public byte rayInFluid;
}
