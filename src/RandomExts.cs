/*
 * Extension methods on System.Random that return a float from min, or 0, toward max, using
 * Mathf.Lerp with NextDouble as the ratio.
 */
using System;
using UnityEngine;

internal static class RandomExts
{

    public static float NextFloat(this System.Random rnd, float min, float max)
    {
        float ratio = (float)rnd.NextDouble();
        return Mathf.Lerp(min, max, ratio);
    }

    public static float NextFloat(this System.Random rnd, float max)
    {
        float ratio = (float)rnd.NextDouble();
        return Mathf.Lerp(0, max, ratio);
    }

}
