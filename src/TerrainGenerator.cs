/*
 * Bakes the inspector curve into 1024 entries clamped to 0..1 at Awake, then maps 2D noise through
 * that table. With an entry of 0.5, the integer overload returns 25 for a max of 50.
 */
using UnityEngine;

public class TerrainGenerator : MonoBehaviour {
	[SerializeField] private AnimationCurve curve;
	public readonly FastPerlinNoise2D noise = new FastPerlinNoise2D(0.05f, 5);
	private readonly float[] curveTable = new float[1024];
	
	void Awake() {
		for(int i = 0; i < curveTable.Length; ++i) {
			float x = curve.Evaluate((float) i / curveTable.Length);
			curveTable[i] = Mathf.Clamp01(x);
		}
	}

	public float GetNoise(float x, float z) {
		int index = noise.Noise01(x, z, (curveTable.Length - 1));
		return curveTable[index];
	}

	public int GetNoise(float x, float z, int max) {
		int index = noise.Noise01(x, z, (curveTable.Length - 1));
		float noise01 = curveTable[index];
		return Mathf.Clamp((int) (noise01 * max), 0, max);
	}
}
