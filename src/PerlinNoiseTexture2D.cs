/*
 * Builds a width×height fixed-point noise texture by summing octaves of smoothly interpolated
 * random lattice values. Compute clears the texture, adds one octave per pass at doubled frequency
 * and halved corner values, then rescales each texel by noise.FP_invMaxValue. Values use 12
 * fractional bits, so 4096 stands for 1. Get turns a texel back into a float, and Get(index, max)
 * turns it into a clamped integer.
 */
using System;
using UnityEngine;

public class PerlinNoiseTexture2D
{

    public readonly FastPerlinNoise2D noise;
    public readonly int width, height;
    public readonly int[] texture;

    public PerlinNoiseTexture2D(float scale, int octaves, int width, int height)
    {
        this.noise = new FastPerlinNoise2D(scale, octaves);
        this.width = width;
        this.height = height;
        this.texture = new int[width * height];
    }

    public PerlinNoiseTexture2D(FastPerlinNoise2D noise, int width, int height)
    {
        this.noise = noise;
        this.width = width;
        this.height = height;
        this.texture = new int[width * height];
    }

    public void Compute()
    {
        Array.Clear(texture, 0, texture.Length);
        for (int amp = 0; amp < noise.octaves; amp++)
        {
            int freq = 1 << amp;
            Compute(
                noise.offset * freq,
                noise.scale * freq,
                amp);
        }
        for (int i = 0; i < texture.Length; i++)
        {
            texture[i] = (texture[i] * noise.FP_invMaxValue) >> 12;
        }
    }

    private void Compute(Vector2 offset, float scale, int amp)
    {
        // step is the lattice spacing in texels. For example, offset.x 2.35 and scale 0.25 give
        // step 4, NX 9 and TX 1, so cells start at x = -1 and their left corners fall on lattice
        // point 8, a multiple of step.
        int step = Mathf.CeilToInt(1f / scale);

        int NX = (int)(offset.x * step);
        int NY = (int)(offset.y * step);
        int TX = NX - Mathf.FloorToInt(offset.x) * step;
        int TY = NY - Mathf.FloorToInt(offset.y) * step;

        Action<int, int> func = (from, to) =>
        {
            from = from * step - TY;
            to = to * step - TY;

            for (int y = from; y < to; y += step)
            {
                for (int x = -TX; x < width; x += step)
                {
                    int nx = x + NX;
                    int ny = y + NY;
                    Compute(x, y, nx, ny, step, amp);
                }
            }
        };

        // One task per row of cells, counting the partial row that starts at -TY.
        int tasks = Mathf.CeilToInt((height + TY) / (float)step);
        Tasks.ParallelFor(func, tasks);
    }

    /// <summary>
    /// Clips the cell to the texture, then adds to each texel the four corner values blended by
    /// smoothed weights, first down the left and right edges and then across.
    /// </summary>
    private void Compute(int x, int y, int nx, int ny, int step, int amp)
    {
        int rangeFromX = Mathf.Max(x, 0);
        int rangeToX = Mathf.Min(x + step, width);
        int rangeFromY = Mathf.Max(y, 0);
        int rangeToY = Mathf.Min(y + step, height);

        int a00 = FastPerlinNoise2D.Random(nx, ny) >> amp;
        int a10 = FastPerlinNoise2D.Random(nx + step, ny) >> amp;
        int a01 = FastPerlinNoise2D.Random(nx, ny + step) >> amp;
        int a11 = FastPerlinNoise2D.Random(nx + step, ny + step) >> amp;

        // Per-texel weight in 12-bit fixed point; for example, step 4 gives 1024, so offsets 0 to
        // 3 weigh 0, 1024, 2048 and 3072 before SmoothStep.
        int FP_inv_step = (1 << 12) / step;

        for (int Y = rangeFromY; Y < rangeToY; Y++)
        {
            int FP_smooth_y = FastPerlinNoise2D.SmoothStep((Y - y) * FP_inv_step);
            int value_1D_1 = FastPerlinNoise2D.Lerp(a00, a01, FP_smooth_y);
            int value_1D_2 = FastPerlinNoise2D.Lerp(a10, a11, FP_smooth_y);
            int index = ToIndex(rangeFromX, Y);
            for (int X = rangeFromX; X < rangeToX; X++)
            {
                int FP_smooth_x = FastPerlinNoise2D.SmoothStep((X - x) * FP_inv_step);
                texture[index] += FastPerlinNoise2D.Lerp(value_1D_1, value_1D_2, FP_smooth_x);
                index++;
            }
        }
    }

    public int ToIndex(int x, int y)
    {
        return y * width + x;
    }

    public float Get(int index)
    {
        return texture[index] / 4096f;
    }

    public int Get(int index, int max)
    {
        // For example, texel 2048 with max 10 gives 20480 >> 12 = 5.
        int v = (texture[index] * max) >> 12;
        return Mathf.Clamp(v, -max, max);
    }

}
