using UnityEngine;

/// <summary>
/// Swaps the renderers' materials for the capture glow and puts the originals back.
/// </summary>
public class MaterialChange : MonoBehaviour {

	public Renderer[] renderers;
	public Material captureMaterial;

	Material[] originals;

	void Awake () {
		if (renderers == null || renderers.Length == 0)
			renderers = GetComponentsInChildren<Renderer> (true);
		originals = new Material[renderers.Length];
		for (int i = 0; i < renderers.Length; i++)
			originals [i] = renderers [i].material;
	}

	public void ChangeMaterials () {
		for (int i = 0; i < renderers.Length; i++)
			renderers [i].material = captureMaterial;
	}

	public void RevertMaterials () {
		for (int i = 0; i < renderers.Length; i++)
			renderers [i].material = originals [i];
	}
}
