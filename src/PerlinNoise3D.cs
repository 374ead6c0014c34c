/*
 * Makes smooth fractal noise. Noise scales and offsets the point, then sums Gradient over the
 * octaves. Gradient hashes the eight corners of the lattice cell through the shared permutation
 * table and blends their Grad values with Fade weights.
 */
using UnityEngine;

/// <summary>
/// 3D gradient noise with a fixed permutation (the same on every device), about -0.5..0.5.
/// Octaves double the frequency and halve the amplitude.
/// </summary>
public class PerlinNoise3D {

	public float scale = 1;
	/// <summary>
	/// Added after scaling, so it is already in noise space.
	/// </summary>
	public Vector3 offset;
	readonly int octaves;

	static readonly int[] perm = MakePermutation();

	public PerlinNoise3D(int octaves) {
		this.octaves = Mathf.Max(octaves, 1);
	}

	static int[] MakePermutation() {
		// Holds 512 entries, with the shuffled 256 repeated, so corner lookups such as perm[A + 1]
		// or perm[AA + 1] can reach index 511 without wrapping.
		int[] p = new int[512];
		System.Random random = new System.Random(1);
		for (int i = 0; i < 256; i++) {
			p[i] = i;
		}
		for (int i = 255; i > 0; i--) {
			int j = random.Next(i + 1);
			int t = p[i];
			p[i] = p[j];
			p[j] = t;
		}
		for (int i = 0; i < 256; i++) {
			p[i + 256] = p[i];
		}
		return p;
	}

	public float Noise(float x, float y, float z) {
		float sum = 0;
		float amplitude = 1;
		float total = 0;
		for (int i = 0; i < octaves; i++) {
			float freq = 1 << i;
			sum += Gradient((x * scale + offset.x) * freq, (y * scale + offset.y) * freq, (z * scale + offset.z) * freq) * amplitude;
			total += amplitude;
			amplitude /= 2;
		}
		// Dividing by the summed amplitudes keeps the octave count from widening the range. For
		// example, 3 octaves give total 1 + 0.5 + 0.25 = 1.75.
		return sum / total * 0.5f;
	}

	static float Gradient(float x, float y, float z) {
		int X = Mathf.FloorToInt(x) & 255;
		int Y = Mathf.FloorToInt(y) & 255;
		int Z = Mathf.FloorToInt(z) & 255;
		x -= Mathf.Floor(x);
		y -= Mathf.Floor(y);
		z -= Mathf.Floor(z);
		float u = Fade(x), v = Fade(y), w = Fade(z);
		int A = perm[X] + Y, AA = perm[A] + Z, AB = perm[A + 1] + Z;
		int B = perm[X + 1] + Y, BA = perm[B] + Z, BB = perm[B + 1] + Z;
		return Mathf.Lerp(
			Mathf.Lerp(Mathf.Lerp(Grad(perm[AA], x, y, z), Grad(perm[BA], x - 1, y, z), u),
				Mathf.Lerp(Grad(perm[AB], x, y - 1, z), Grad(perm[BB], x - 1, y - 1, z), u), v),
			Mathf.Lerp(Mathf.Lerp(Grad(perm[AA + 1], x, y, z - 1), Grad(perm[BA + 1], x - 1, y, z - 1), u),
				Mathf.Lerp(Grad(perm[AB + 1], x, y - 1, z - 1), Grad(perm[BB + 1], x - 1, y - 1, z - 1), u), v),
			w);
	}

	static float Fade(float t) {
		// This is 6t⁵ - 15t⁴ + 10t³. It maps 0 to 0, 0.5 to 0.5 and 1 to 1, with zero slope at
		// both ends.
		return t * t * t * (t * (t * 6 - 15) + 10);
	}

	static float Grad(int hash, float x, float y, float z) {
		// The low four bits pick a signed sum of two of x, y and z.
		int h = hash & 15;
		float u = h < 8 ? x : y;
		float v = h < 4 ? y : (h == 12 || h == 14 ? x : z);
		return ((h & 1) == 0 ? u : -u) + ((h & 2) == 0 ? v : -v);
	}

}
