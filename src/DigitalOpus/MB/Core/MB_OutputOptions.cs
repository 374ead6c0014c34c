/*
 * Values differ from MB2_OutputOptions: bakeIntoPrefab is 0 here but 2 there, so casting between
 * the two enums mismatches.
 */
namespace DigitalOpus.MB.Core
{
	public enum MB_OutputOptions
	{
		bakeIntoPrefab,
		bakeMeshsInPlace,
		bakeTextureAtlasesOnly,
		bakeIntoSceneObject
	}
}
