/*
 * Texture packing algorithm choices. UnitysPackTextures is zero, the default.
 */
namespace DigitalOpus.MB.Core
{
	public enum MB2_PackingAlgorithmEnum
	{
		UnitysPackTextures,
		MeshBakerTexturePacker,
		MeshBakerTexturePacker_Fast
	}
}
