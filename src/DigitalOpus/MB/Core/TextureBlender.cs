/*
 * Shader-specific hooks over Unity Materials and Colors: a shader-name test, per-pixel color
 * blending, and comparing and copying non-texture properties.
 */
using UnityEngine;

namespace DigitalOpus.MB.Core
{
	public interface TextureBlender
	{
		bool DoesShaderNameMatch(string shaderName);

		void OnBeforeTintTexture(Material sourceMat, string shaderTexturePropertyName);

		Color OnBlendTexturePixel(string shaderPropertyName, Color pixelColor);

		bool NonTexturePropertiesAreEqual(Material a, Material b);

		void SetNonTexturePropertyValuesOnResultMaterial(Material resultMaterial);

		/// <summary>
		/// Takes a ShaderTextureProperty rather than a plain property-name string.
		/// </summary>
		Color GetColorIfNoTexture(Material m, ShaderTextureProperty texPropertyName);
	}
}
