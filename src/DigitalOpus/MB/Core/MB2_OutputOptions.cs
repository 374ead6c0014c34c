/*
 * Bake output targets. bakeIntoSceneObject is zero, the default.
 */
namespace DigitalOpus.MB.Core
{
	public enum MB2_OutputOptions
	{
		bakeIntoSceneObject,
		bakeMeshAssetsInPlace,
		bakeIntoPrefab
	}
}
