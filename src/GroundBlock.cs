using UnityEngine;

/// <summary>
/// A ground cube with its own top, side and bottom faces (dirt, grass, sand, snow).
/// </summary>
public class GroundBlock : CubeBlock {
}
