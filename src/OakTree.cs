/*
 * Oak tree component: each Generate call builds a new LSystem from the wood and leaf blocks and
 * grows this axiom and its two rules at pos.
 */
using UnityEngine;

public class OakTree : VoxelTree
{
    public Block wood;
    public Block leaf;

    string axiom = "FFFFFFA";
    string[] rules = new string[] { "[XFFFA] yyyy [XFFFA] yyyy [XFFFA]", "[X222A]yyyy[X222A]yyyy[X222A]" };
    float[] probs = new float[] { 1f, 0.80f };

    public override void Generate(Vector3i pos)
    {
        LSystem builder = new LSystem(wood, leaf);
        builder.Generate(pos, axiom, rules, probs, base_angle: 4, base_count: 40);
    }
}
