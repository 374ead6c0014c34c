/*
 * Filter for objects to combine. prefabOnly is zero, the enum default.
 */
namespace DigitalOpus.MB.Core
{
	public enum MB_ObjsToCombineTypes
	{
		prefabOnly,
		sceneObjOnly,
		dontCare
	}
}
