/*
 * Birch tree component: each Generate call builds a new LSystem from the wood and leaf blocks and
 * runs this axiom, its two rules and their probabilities at pos.
 */
using UnityEngine;

public class BirchTree : VoxelTree
{
    public Block wood;
    public Block leaf;

    string axiom = "11111AAA";
    string[] rules = new string[] { "111B", "tyz[XXX-2-2-2-2-2]BB" };
    float[] probs = new float[] { 1f, 0.80f };

    public override void Generate(Vector3i pos)
    {
        LSystem builder = new LSystem(wood, leaf);
        builder.Generate(pos, axiom, rules, probs, base_angle: 4, base_count: 40);
    }
}
