/*
 * Extension methods that append geometry to a ChunkMeshBuilder's vertex, normal,
 * texture-coordinate and per-material index lists. A face is added as four corners, four matching
 * normals, four texture coordinates and six indices that form two triangles. The index methods
 * offset by the current vertex count, so a face's indices must be added before its vertices, or
 * they will point past them.
 */
using System.Collections.Generic;
using UnityEngine;

public static class MeshBuildUtils {

	public static void AddVertex(this ChunkMeshBuilder builder, Vector3 vertex) {
		builder.vertices.Add(vertex);
	}

	public static void AddVertices(this ChunkMeshBuilder builder, Vector3[] newVertices, Vector3 pos) {
		foreach(Vector3 v in newVertices) {
			builder.vertices.Add(v + pos);
		}
	}

	/// <summary>
	/// Each vertex goes through BlockDirectionUtils for dir first and is only then offset by pos,
	/// so the transform works on block-local coordinates.
	/// </summary>
	public static void AddVertices(this ChunkMeshBuilder builder, Vector3[] newVertices, Vector3 pos, BlockDirection dir) {
		foreach(Vector3 v in newVertices) {
			builder.vertices.Add(BlockDirectionUtils.TransformBlockVertex(v, dir) + pos);
		}
	}

	public static void AddNormals(this ChunkMeshBuilder builder, Vector3[] newNormals) {
		builder.normals.AddRange(newNormals);
	}

	/// <summary>
	/// Normals get the direction transform but no position offset.
	/// </summary>
	public static void AddNormals(this ChunkMeshBuilder builder, Vector3[] newNormals, BlockDirection dir) {
		foreach(Vector3 v in newNormals) {
			builder.normals.Add(BlockDirectionUtils.TransformVector(v, dir));
		}
	}

	/// <summary>
	/// Four copies, one per corner of a quad face, keep the normals in step with the face's four
	/// vertices.
	/// </summary>
	public static void AddFaceNormal(this ChunkMeshBuilder builder, Vector3 normal) {
		builder.normals.Add(normal);
		builder.normals.Add(normal);
		builder.normals.Add(normal);
		builder.normals.Add(normal);
	}

	/// <summary>
	/// Maps uv from 0..1 into rect: with xMin 0.25, xMax 0.5 and uv.x 0.5, the stored x is 0.375.
	/// </summary>
	public static void AddTexCoord(this ChunkMeshBuilder builder, Vector2 uv, Rect rect) {
		uv.x = Lerp(rect.xMin, rect.xMax, uv.x);
		uv.y = Lerp(rect.yMin, rect.yMax, uv.y);
		builder.texCoords.Add(uv);
	}

	public static void AddTexCoords(this ChunkMeshBuilder builder, Vector2[] uvs, Rect rect) {
		float xMin = rect.xMin, xMax = rect.xMax;
		float yMin = rect.yMin, yMax = rect.yMax;
		for(int i = 0; i < uvs.Length; i++) {
			Vector2 uv = uvs[i];
			uv.x = Lerp(xMin, xMax, uv.x);
			uv.y = Lerp(yMin, yMax, uv.y);
			builder.texCoords.Add(uv);
		}
	}

	/// <summary>
	/// The corners go round the rect in order, which matches vertices 0..3 that AddFaceIndices
	/// splits into triangles 0-1-2 and 0-2-3.
	/// </summary>
	public static void AddFaceTexCoords(this ChunkMeshBuilder builder, Rect rect) {
		float xMin = rect.xMin, xMax = rect.xMax;
		float yMin = rect.yMin, yMax = rect.yMax;
		builder.texCoords.Add(new Vector2(xMin, yMin));
		builder.texCoords.Add(new Vector2(xMin, yMax));
		builder.texCoords.Add(new Vector2(xMax, yMax));
		builder.texCoords.Add(new Vector2(xMax, yMin));
	}
	
	/// <summary>
	/// Turns the UV quad a quarter turn per direction by starting from a different corner: Forward
	/// starts at c0, Left at c1, Backward at c2 and Right at c3. Any other direction adds no
	/// coordinates.
	/// </summary>
	public static void AddYFaceTexCoords(this ChunkMeshBuilder builder, Rect rect, BlockDirection dir) {
		Vector2 c0 = rect.min;
		Vector2 c1 = new Vector2(rect.xMin, rect.yMax);
		Vector2 c2 = rect.max;
		Vector2 c3 = new Vector2(rect.xMax, rect.yMin);
		if(dir == BlockDirection.Forward) {
			builder.texCoords.Add(c0);
			builder.texCoords.Add(c1);
			builder.texCoords.Add(c2);
			builder.texCoords.Add(c3);
		} else  if(dir == BlockDirection.Left) {
			builder.texCoords.Add(c1);
			builder.texCoords.Add(c2);
			builder.texCoords.Add(c3);
			builder.texCoords.Add(c0);
		} else  if(dir == BlockDirection.Backward) {
			builder.texCoords.Add(c2);
			builder.texCoords.Add(c3);
			builder.texCoords.Add(c0);
			builder.texCoords.Add(c1);
		} else  if(dir == BlockDirection.Right) {
			builder.texCoords.Add(c3);
			builder.texCoords.Add(c0);
			builder.texCoords.Add(c1);
			builder.texCoords.Add(c2);
		}
	}

	/// <summary>
	/// Does nothing when materialID is -1. The new indices count from the face's first vertex and
	/// are shifted by the vertex count at call time; index 2 with 40 vertices already present
	/// becomes 42.
	/// </summary>
	public static void AddIndices(this ChunkMeshBuilder builder, int[] newIndices, int materialID) {
		if(materialID == -1) {
			return;
		}
		List<int> indices = builder.indices[materialID];
		int offset = builder.vertices.Count;
		foreach(int idx in newIndices) {
			indices.Add(idx + offset);
		}
	}

	/// <summary>
	/// i0 is where the next vertex will land, so this must run before the face's four vertices are
	/// added.
	/// </summary>
	public static void AddFaceIndices(this ChunkMeshBuilder builder, int materialID) {
		if(materialID == -1) {
			return;
		}
		List<int> indices = builder.indices[materialID];
		int i0 = builder.vertices.Count;
		indices.Add(i0 + 0);
		indices.Add(i0 + 1);
		indices.Add(i0 + 2);
		indices.Add(i0 + 0);
		indices.Add(i0 + 2);
		indices.Add(i0 + 3);
	}

	/// <summary>
	/// Not clamped, so a t outside 0..1 gives a result outside a..b.
	/// </summary>
	public static float Lerp(float a, float b, float t) {
		return a + (b - a) * t;
	}
}
