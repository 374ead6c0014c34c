/*
 * Fills a 32×32×32 array with 3D noise by sampling PerlinNoise3D only on a coarse lattice and
 * filling the cells in between by linear interpolation. Compute samples every fourth coordinate
 * plus 31 on each axis. It then interpolates along Y in the sampled columns, along X in the
 * sampled planes, and finally along Z everywhere, and each pass needs the values the one before it
 * wrote. Get and Get01 read the result by coordinates or by flat index.
 */
using UnityEngine;

public class PerlinNoiseChunk3D
{

    private const int STEP = 4;

    public readonly float[] array = new float[32768];
    public readonly PerlinNoise3D noise = new PerlinNoise3D(1);

    public PerlinNoiseChunk3D(float scale)
    {
        noise.scale = scale;
    }

    public void Compute(float offsetX, float offsetY, float offsetZ)
    {
        // Both public overloads scale the offset by noise.scale before they fill the array.
        noise.offset = new Vector3(offsetX, offsetY, offsetZ) * noise.scale;
        Compute();
    }

    public void Compute(Vector3 offset)
    {
        noise.offset = offset * noise.scale;
        Compute();
    }

    private void Compute()
    {
        // Sample coordinates on each axis are 0, 4, …, 28 and then 31: 32 lies outside the array,
        // so it is replaced by 31, and the next step of 4 ends the loop.
        for (int z = 0; z <= 32; z += STEP)
        {
            if (z == 32)
            {
                z--;
            }
            for (int x = 0; x <= 32; x += STEP)
            {
                if (x == 32)
                {
                    x--;
                }
                int i = BlockPosition.ToIndex(x, 0, z);
                for (int y = 0; y <= 32; y += STEP)
                {
                    if (y == 32)
                    {
                        y--;
                        // Moves i back one Y step so that it points at y = 31 rather than y = 32.
                        i -= BlockIndex.DY;
                    }
                    array[i] = noise.Noise(x, y, z);
                    i += BlockIndex.DY * STEP;
                }
            }
        }

        for (int z = 0; z <= 32; z += STEP)
        {
            if (z == 32)
            {
                z--;
            }
            for (int x = 0; x <= 32; x += STEP)
            {
                if (x == 32)
                {
                    x--;
                }
                LerpY(x, z);
            }
        }

        for (int z = 0; z <= 32; z += STEP)
        {
            if (z == 32)
            {
                z--;
            }
            for (int y = 0; y < 32; y++)
            {
                LerpX(y, z);
            }
        }

        for (int y = 0; y < 32; y++)
        {
            for (int x = 0; x < 32; x++)
            {
                LerpZ(x, y);
            }
        }
    }

    private void LerpX(int y, int z)
    {
        int index = BlockPosition.ToIndex(0, y, z);
        for (int x = 0; x < 32; x += STEP)
        {
            Lerp(ref index, BlockIndex.DX, x + STEP == 32);
        }
    }

    private void LerpY(int x, int z)
    {
        int index = BlockPosition.ToIndex(x, 0, z);
        for (int y = 0; y < 32; y += STEP)
        {
            Lerp(ref index, BlockIndex.DY, y + STEP == 32);
        }
    }

    private void LerpZ(int x, int y)
    {
        int index = BlockPosition.ToIndex(x, y, 0);
        for (int z = 0; z < 32; z += STEP)
        {
            Lerp(ref index, BlockIndex.DZ, z + STEP == 32);
        }
    }

    /// <summary>
    /// Fills the cells between two samples along delta and moves index on to the next sample. A
    /// normal segment has samples 4 apart; for example, 0 and 8 give 2, 4, 6. The last segment runs
    /// from 28 to 31, so it fills two cells in thirds; for example, 0 and 3 give 1, 2.
    /// </summary>
    private void Lerp(ref int index, int delta, bool last)
    {
        if (!last)
        {
            float value1 = array[index];
            float value2 = array[index + delta * STEP];
            float delta_div = (value2 - value1) / STEP;

            array[index += delta] = value1 += delta_div;
            array[index += delta] = value1 += delta_div;
            array[index += delta] = value1 += delta_div;
            index += delta;
        }
        else
        {
            float value1 = array[index];
            float value2 = array[index + delta * (STEP - 1)];
            float delta_div = (value2 - value1) / (STEP - 1);
            array[index += delta] = value1 += delta_div;
            array[index += delta] = value1 += delta_div;
        }
    }

    public float Get(int x, int y, int z)
    {
        return array[BlockPosition.ToIndex(x, y, z)];
    }

    public float Get(int i)
    {
        return array[i];
    }

    public float Get01(int x, int y, int z)
    {
        return array[BlockPosition.ToIndex(x, y, z)] + 0.5f;
    }

    public float Get01(int i)
    {
        return array[i] + 0.5f;
    }

}
