using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The lists a chunk mesh is built into (see MeshBuildUtils): one normal and one texture coordinate
/// per vertex, and a triangle index list per material.
/// </summary>
public class ChunkMeshBuilder {

	public readonly List<Vector3> vertices = new List<Vector3>();
	public readonly List<Vector3> normals = new List<Vector3>();
	public readonly List<Vector2> texCoords = new List<Vector2>();
	public readonly List<int>[] indices;

	public ChunkMeshBuilder(int materialCount) {
		indices = new List<int>[materialCount];
		for (int i = 0; i < materialCount; i++) {
			indices[i] = new List<int>();
		}
	}

}
