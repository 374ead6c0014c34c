/*
 * Motion object kinds. None is zero, the default for an unset field.
 */
namespace AmplifyMotion
{
	public enum ObjectType
	{
		None,
		Solid,
		Skinned,
		Cloth,
		Particle
	}
}
