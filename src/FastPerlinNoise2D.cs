using UnityEngine;

/// <summary>
/// 2D value noise in 12-bit fixed point (4096 = 1.0): random lattice values in -4096..4095,
/// smoothstep interpolation, octaves that double the frequency and halve the amplitude. Thread
/// safe; the same inputs give the same values everywhere.
/// </summary>
public class FastPerlinNoise2D {

	public const int MAX_RANDOM = 4096;

	public float scale;
	public Vector2 offset;
	public readonly int octaves;
	/// <summary>
	/// 4096 * 4096 divided by the largest octave sum, so that (sum * FP_invMaxValue) &gt;&gt; 12 is
	/// back in -4096..4096.
	/// </summary>
	public readonly int FP_invMaxValue;

	public FastPerlinNoise2D(float scale, int octaves) {
		this.scale = scale;
		this.octaves = octaves;
		int maxValue = 0;
		for (int amp = 0; amp < octaves; amp++) {
			maxValue += MAX_RANDOM >> amp;
		}
		FP_invMaxValue = (MAX_RANDOM * MAX_RANDOM) / Mathf.Max(maxValue, 1);
	}

	/// <summary>
	/// The lattice value at (x, y), in -4096..4095.
	/// </summary>
	public static int Random(int x, int y) {
		unchecked {
			uint h = (uint)x * 374761393u + (uint)y * 668265263u;
			h = (h ^ (h >> 13)) * 1274126177u;
			h ^= h >> 16;
			return (int)(h & 8191) - MAX_RANDOM;
		}
	}

	/// <summary>
	/// t²(3 - 2t) for t in 0..4096.
	/// </summary>
	public static int SmoothStep(int t) {
		return (((t * t) >> 12) * (3 * 4096 - 2 * t)) >> 12;
	}

	public static int Lerp(int a, int b, int t) {
		return a + (((b - a) * t) >> 12);
	}

	/// <summary>
	/// Noise at (x * scale + offset.x, z * scale + offset.y) with every octave, as an int in 0..max.
	/// </summary>
	public int Noise01(float x, float z, int max) {
		int sum = 0;
		for (int amp = 0; amp < octaves; amp++) {
			int freq = 1 << amp;
			float nx = (x * scale + offset.x) * freq;
			float nz = (z * scale + offset.y) * freq;
			int ix = Mathf.FloorToInt(nx);
			int iz = Mathf.FloorToInt(nz);
			int tx = SmoothStep((int)((nx - ix) * 4096));
			int tz = SmoothStep((int)((nz - iz) * 4096));
			int a = Lerp(Random(ix, iz) >> amp, Random(ix + 1, iz) >> amp, tx);
			int b = Lerp(Random(ix, iz + 1) >> amp, Random(ix + 1, iz + 1) >> amp, tx);
			sum += Lerp(a, b, tz);
		}
		int value = (sum * FP_invMaxValue) >> 12;
		return Mathf.Clamp(((value + MAX_RANDOM) * max) >> 13, 0, max);
	}

}
