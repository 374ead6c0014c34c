/*
 * Sakura tree component: each Generate call builds a new LSystem from the wood and leaf blocks and
 * runs this axiom and its rules at pos.
 */
using UnityEngine;

public class SakuraTree : VoxelTree
{
    public Block wood;
    public Block leaf;

    string axiom = "11111111 AAAAA";
    string[] rules = new string[] { "YY[B]", "yxx22222B" };
    float[] probs = new float[] { 0.80f, 0.80f };

    public override void Generate(Vector3i pos)
    {
        LSystem builder = new LSystem(wood, leaf);
        builder.Generate(pos, axiom, rules, probs, base_angle: 4, base_count: 40);
    }
}
