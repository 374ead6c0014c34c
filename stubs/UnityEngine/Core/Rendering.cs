// Stand-in for Unity's UnityEngine.Camera, Renderer types and Light (host engine, not rebuilt): nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
	public enum LightShadows { None = 0, Hard = 1, Soft = 2 }

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; }
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public float aspect { get { return (float)pixelWidth / pixelHeight; } }
		/// <summary>
		/// These always give the full screen size and ignore the viewport rect. In Unity,
		/// pixelWidth, pixelHeight and the settable aspect follow the camera's rect.
		/// </summary>
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.SceneObjects())
					if (go.m_Tag == "MainCamera" && go.activeInHierarchy)
						foreach (Component c in go.m_Components) if (c is Camera && ((Camera)c).m_Enabled && !c.m_Destroyed) return (Camera)c;
				return null;
			}
		}
		/// <summary>
		/// Unlike Unity, where this is the camera now rendering, this always gives Camera.main.
		/// </summary>
		public static Camera current { get { return main; } }
		// Screen (pixels, origin bottom left) to a direction in camera space at depth 1.
		Vector3 ViewDir(Vector3 p)
		{
			float nx = p.x / pixelWidth * 2f - 1f, ny = p.y / pixelHeight * 2f - 1f;
			if (orthographic) return new Vector3(0f, 0f, 1f);
			float ty = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			return new Vector3(nx * ty * aspect, ny * ty, 1f);
		}
		Vector3 OrthoOffset(Vector3 p)
		{
			if (!orthographic) return new Vector3(0f, 0f, 0f);
			float nx = p.x / pixelWidth * 2f - 1f, ny = p.y / pixelHeight * 2f - 1f;
			return new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, 0f);
		}
		public Ray ScreenPointToRay(Vector3 pos)
		{
			Transform t = transform;
			Vector3 v = ViewDir(pos);
			Vector3 origin = t.TransformPoint(new Vector3(0f, 0f, 0f)) + t.TransformDirection(OrthoOffset(pos) + v * nearClipPlane);
			return new Ray(origin, t.TransformDirection(v));
		}
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Transform t = transform;
			return t.position + t.TransformDirection(OrthoOffset(position) + ViewDir(position) * position.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 v = t.InverseTransformDirection(position - t.position);
			if (orthographic)
				return new Vector3((v.x / (orthographicSize * aspect) + 1f) * 0.5f * pixelWidth, (v.y / orthographicSize + 1f) * 0.5f * pixelHeight, v.z);
			float ty = (float)Math.Tan(fieldOfView * Math.PI / 360.0), z = v.z == 0f ? 1e-6f : v.z;
			return new Vector3((v.x / (z * ty * aspect) + 1f) * 0.5f * pixelWidth, (v.y / (z * ty) + 1f) * 0.5f * pixelHeight, v.z);
		}
	}

	public class Renderer : Component
	{
		Material[] m_Shared = new Material[0];
		bool m_Instanced;
		public bool enabled { get; set; } = true;
		/// <summary>
		/// In Unity this means seen by some camera; here it only checks that the renderer is
		/// enabled and its object is active.
		/// </summary>
		public bool isVisible { get { return enabled && m_GameObject != null && m_GameObject.activeInHierarchy; } }
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		public bool receiveShadows { get; set; } = true;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingLayerID { get; set; }
		public Material sharedMaterial
		{
			get { return m_Shared.Length > 0 ? m_Shared[0] : null; }
			set { if (m_Shared.Length == 0) m_Shared = new Material[1]; m_Shared[0] = value; m_Instanced = false; }
		}
		public Material[] sharedMaterials { get { return (Material[])m_Shared.Clone(); } set { m_Shared = value == null ? new Material[0] : (Material[])value.Clone(); m_Instanced = false; } }
		// As in Unity: the first access gives this renderer its own copies of the materials.
		public Material material
		{
			get
			{
				if (m_Shared.Length == 0) m_Shared = new[] { new Material("Default-Material") };
				Instance();
				return m_Shared[0];
			}
			set { sharedMaterial = value; m_Instanced = true; }
		}
		public Material[] materials { get { Instance(); return (Material[])m_Shared.Clone(); } set { sharedMaterials = value; m_Instanced = true; } }
		void Instance()
		{
			if (m_Instanced) return;
			m_Instanced = true;
			for (int i = 0; i < m_Shared.Length; i++)
				if (m_Shared[i] != null) { Material m = new Material(m_Shared[i]); m.name = m_Shared[i].name + " (Instance)"; m_Shared[i] = m; }
		}
		public Bounds bounds
		{
			get
			{
				Transform t = transform;
				Vector3 s = t.lossyScale;
				// This is a box sized by the lossy scale around the position, not the mesh's world
				// bounds as in Unity, and rotation is not taken into account.
				return new Bounds(t.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public bool updateWhenOffscreen { get; set; }
	}
	public class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; }
		public float intensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public float spotAngle { get; set; } = 30f;
		public LightShadows shadows { get; set; }
	}
}
