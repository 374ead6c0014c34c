/*
 * Abstract tree component; each subclass builds its tree at a voxel position.
 */
using UnityEngine;

public abstract class VoxelTree : MonoBehaviour
{

    public abstract void Generate(Vector3i pos);

}
