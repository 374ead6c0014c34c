/*
 * Red tree component: each Generate call builds a new LSystem from the wood and leaf blocks and
 * runs this axiom and its rules at pos.
 */
using UnityEngine;

public class RedTree : VoxelTree
{
    public Block wood;
    public Block leaf;

    string axiom = "1111 AAAA";
    string[] rules = new string[] { "YY[blockX 1F 1F AA]", "" };
    float[] probs = new float[] { 1f, 0.80f };

    public override void Generate(Vector3i pos)
    {
        LSystem builder = new LSystem(wood, leaf);
        builder.Generate(pos, axiom, rules, probs, base_angle: 4, base_count: 40);
    }
}
