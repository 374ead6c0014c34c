// Stand-in for Unity's UnityEngine.Transform and RectTransform (host engine, not rebuilt).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World = 0, Self = 1 }

	public class Transform : Component, IEnumerable
	{
		internal Vector3 m_LocalPosition = new Vector3(0f, 0f, 0f);
		internal Quaternion m_LocalRotation = QMath.Identity;
		internal Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();

		internal Transform() { }

		/// <summary>
		/// Only this transform's own local setters set this flag. Unity also sets it when a parent
		/// moves, so children here are not flagged.
		/// </summary>
		public bool hasChanged { get; set; }

		// ---- hierarchy ----
		public Transform parent { get { return m_Parent; } set { SetParent(value, true); } }
		public void SetParent(Transform parent) { SetParent(parent, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == this || (p != null && p.IsChildOf(this)) || p == m_Parent) return;
			Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
			bool was = m_GameObject.activeInHierarchy;
			if (m_Parent != null) m_Parent.m_Children.Remove(this);
			m_Parent = p;
			if (p != null) p.m_Children.Add(this);
			if (worldPositionStays)
			{
				position = pos; rotation = rot;
				Vector3 ps = p != null ? p.lossyScale : new Vector3(1f, 1f, 1f);
				m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			bool now = m_GameObject.activeInHierarchy;
			if (now != was) Engine.ActivityChanged(m_GameObject, now);
		}
		public Transform root { get { Transform t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }
		public int childCount { get { return m_Children.Count; } }
		public Transform GetChild(int index) { return m_Children[index]; }
		public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }
		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; t != null; t = t.m_Parent) if (t == (object)parent) return true;
			return false;
		}
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				if (part == "") continue;
				if (part == "..") { t = t.m_Parent; if (t == null) return null; continue; }
				Transform found = null;
				foreach (Transform c in t.m_Children) if (c.m_GameObject.m_Name == part) { found = c; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}
		List<Transform> Siblings { get { return m_Parent != null ? m_Parent.m_Children : null; } }
		public int GetSiblingIndex()
		{
			if (m_Parent != null) return m_Parent.m_Children.IndexOf(this);
			int i = 0;
			foreach (GameObject go in Engine.SceneObjects()) { if (go == (object)m_GameObject) return i; if (go.m_Transform.m_Parent == null) i++; }
			return 0;
		}
		public void SetSiblingIndex(int index)
		{
			List<Transform> s = Siblings;
			// A root transform keeps its place, unlike Unity, which reorders root objects in the
			// scene; this returns without change.
			if (s == null) return;
			s.Remove(this);
			s.Insert(Math.Max(0, Math.Min(index, s.Count)), this);
		}
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
		public void DetachChildren() { foreach (Transform c in m_Children.ToArray()) c.SetParent(null, true); }

		// ---- local and world values ----
		public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; hasChanged = true; } }
		public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = QMath.Normalize(value); hasChanged = true; } }
		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; hasChanged = true; } }
		public Vector3 localEulerAngles { get { return QMath.ToEuler(m_LocalRotation); } set { localRotation = QMath.Euler(value.x, value.y, value.z); } }
		public Vector3 position
		{
			get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : QMath.Mul(m_Parent.rotation, m_LocalRotation); }
			set { localRotation = m_Parent == null ? value : QMath.Mul(QMath.Inverse(m_Parent.rotation), value); }
		}
		public Vector3 eulerAngles { get { return QMath.ToEuler(rotation); } set { rotation = QMath.Euler(value.x, value.y, value.z); } }
		/// <summary>
		/// This is the component-wise product of the scales down the chain. Unity derives it from
		/// the full matrix, so results differ under a rotated, non-uniformly scaled parent.
		/// </summary>
		public Vector3 lossyScale { get { return m_Parent == null ? m_LocalScale : QMath.Scale(m_Parent.lossyScale, m_LocalScale); } }
		public Vector3 forward { get { return QMath.Rotate(rotation, new Vector3(0f, 0f, 1f)); } set { rotation = QMath.LookRotation(value, new Vector3(0f, 1f, 0f)); } }
		public Vector3 right { get { return QMath.Rotate(rotation, new Vector3(1f, 0f, 0f)); } set { rotation = QMath.FromTo(new Vector3(1f, 0f, 0f), value); } }
		public Vector3 up { get { return QMath.Rotate(rotation, new Vector3(0f, 1f, 0f)); } set { rotation = QMath.FromTo(new Vector3(0f, 1f, 0f), value); } }

		public void SetPositionAndRotation(Vector3 position, Quaternion rotation) { this.position = position; this.rotation = rotation; }

		public Vector3 TransformPoint(Vector3 position)
		{
			Vector3 v = m_LocalPosition + QMath.Rotate(m_LocalRotation, QMath.Scale(m_LocalScale, position));
			return m_Parent == null ? v : m_Parent.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 v = m_Parent == null ? position : m_Parent.InverseTransformPoint(position);
			v = QMath.Rotate(QMath.Inverse(m_LocalRotation), v - m_LocalPosition);
			return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
		}
		public Vector3 TransformDirection(Vector3 direction) { return QMath.Rotate(rotation, direction); }
		public Vector3 InverseTransformDirection(Vector3 direction) { return QMath.Rotate(QMath.Inverse(rotation), direction); }
		public Vector3 TransformVector(Vector3 vector) { return QMath.Rotate(rotation, QMath.Scale(lossyScale, vector)); }
		public Vector3 InverseTransformVector(Vector3 vector)
		{
			Vector3 v = QMath.Rotate(QMath.Inverse(rotation), vector), s = lossyScale;
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}
		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		// ---- movement ----
		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.World ? translation : TransformDirection(translation));
		}
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
		public void Translate(Vector3 translation, Transform relativeTo)
		{
			position = position + (relativeTo != null ? relativeTo.TransformDirection(translation) : translation);
		}
		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			Quaternion q = QMath.Euler(eulers.x, eulers.y, eulers.z);
			if (relativeTo == Space.Self) localRotation = QMath.Mul(m_LocalRotation, q);
			else rotation = QMath.Mul(q, rotation);
		}
		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self); }
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) { Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) axis = TransformDirection(axis);
			rotation = QMath.Mul(QMath.AngleAxis(angle, axis), rotation);
		}
		public void LookAt(Transform target) { LookAt(target.position, new Vector3(0f, 1f, 0f)); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, new Vector3(0f, 1f, 0f)); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (QMath.Dot(d, d) > 1e-12f) rotation = QMath.LookRotation(d, worldUp);
		}
	}

	public sealed class RectTransform : Transform
	{
		public RectTransform() { }
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
		public Vector2 anchoredPosition
		{
			// This is read straight from localPosition. Anchors and pivot are stored but never
			// used, while Unity measures this from the anchor reference point.
			get { return new Vector2(m_LocalPosition.x, m_LocalPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, m_LocalPosition.z); }
		}
		public Vector3 anchoredPosition3D { get { return m_LocalPosition; } set { localPosition = value; } }
		internal void CopyTo(RectTransform t)
		{
			t.anchorMin = anchorMin; t.anchorMax = anchorMax; t.pivot = pivot; t.sizeDelta = sizeDelta;
		}
	}

	// Rotation math on the Quaternion's x, y, z, w (Unity's conventions: left-handed, Euler applied Z, X, then Y).
	internal static class QMath
	{
		internal static Quaternion Identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }
		internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		internal static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		internal static Vector3 Norm(Vector3 v)
		{
			float m = (float)Math.Sqrt(Dot(v, v));
			return m > 1e-6f ? new Vector3(v.x / m, v.y / m, v.z / m) : new Vector3(0f, 0f, 0f);
		}
		internal static Quaternion Normalize(Quaternion q)
		{
			float m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return m < 1e-6f ? Identity : new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
		}
		internal static Quaternion Mul(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		internal static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			if (n < 1e-12f) return Identity;
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}
		internal static Vector3 Rotate(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v); t = new Vector3(t.x * 2f, t.y * 2f, t.z * 2f);
			Vector3 c = Cross(u, t);
			return new Vector3(v.x + q.w * t.x + c.x, v.y + q.w * t.y + c.y, v.z + q.w * t.z + c.z);
		}
		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 n = Norm(axis);
			double h = angle * Math.PI / 360.0;
			float s = (float)Math.Sin(h);
			return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(h));
		}
		internal static Quaternion Euler(float x, float y, float z)
		{
			return Mul(Mul(AngleAxis(y, new Vector3(0f, 1f, 0f)), AngleAxis(x, new Vector3(1f, 0f, 0f))), AngleAxis(z, new Vector3(0f, 0f, 1f)));
		}
		internal static Vector3 ToEuler(Quaternion q)
		{
			double sx = 2.0 * (q.w * q.x - q.y * q.z), x, y, z;
			if (Math.Abs(sx) < 0.99999)
			{
				x = Math.Asin(sx);
				y = Math.Atan2(2.0 * (q.x * q.z + q.w * q.y), 1.0 - 2.0 * (q.x * q.x + q.y * q.y));
				z = Math.Atan2(2.0 * (q.x * q.y + q.w * q.z), 1.0 - 2.0 * (q.x * q.x + q.z * q.z));
			}
			else
			{
				x = Math.PI / 2 * Math.Sign(sx);
				y = Math.Atan2(-2.0 * (q.x * q.z - q.w * q.y), 1.0 - 2.0 * (q.y * q.y + q.z * q.z));
				z = 0;
			}
			return new Vector3(Deg(x), Deg(y), Deg(z));
		}
		static float Deg(double r)
		{
			double d = r * 180.0 / Math.PI % 360.0;
			if (d < 0) d += 360.0;
			if (d > 359.9999) d = 0;
			return (float)d;
		}
		internal static Quaternion LookRotation(Vector3 forward, Vector3 up)
		{
			Vector3 f = Norm(forward);
			if (Dot(f, f) == 0f) return Identity;
			Vector3 r = Norm(Cross(up, f));
			if (Dot(r, r) == 0f) r = Norm(Cross(Math.Abs(f.y) < 0.9f ? new Vector3(0f, 1f, 0f) : new Vector3(0f, 0f, -1f), f));
			Vector3 u = Cross(f, r);
			return FromBasis(r, u, f);
		}
		static Quaternion FromBasis(Vector3 r, Vector3 u, Vector3 f)
		{
			float m00 = r.x, m10 = r.y, m20 = r.z, m01 = u.x, m11 = u.y, m21 = u.z, m02 = f.x, m12 = f.y, m22 = f.z;
			float tr = m00 + m11 + m22, s;
			if (tr > 0f) { s = (float)Math.Sqrt(tr + 1f) * 2f; return Normalize(new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, 0.25f * s)); }
			if (m00 > m11 && m00 > m22) { s = (float)Math.Sqrt(1f + m00 - m11 - m22) * 2f; return Normalize(new Quaternion(0.25f * s, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s)); }
			if (m11 > m22) { s = (float)Math.Sqrt(1f + m11 - m00 - m22) * 2f; return Normalize(new Quaternion((m01 + m10) / s, 0.25f * s, (m12 + m21) / s, (m02 - m20) / s)); }
			s = (float)Math.Sqrt(1f + m22 - m00 - m11) * 2f;
			return Normalize(new Quaternion((m02 + m20) / s, (m12 + m21) / s, 0.25f * s, (m10 - m01) / s));
		}
		internal static Quaternion FromTo(Vector3 from, Vector3 to)
		{
			Vector3 a = Norm(from), b = Norm(to);
			float d = Dot(a, b);
			if (d > 0.999999f) return Identity;
			if (d < -0.999999f)
			{
				Vector3 axis = Cross(new Vector3(1f, 0f, 0f), a);
				if (Dot(axis, axis) < 1e-6f) axis = Cross(new Vector3(0f, 1f, 0f), a);
				return AngleAxis(180f, axis);
			}
			Vector3 c = Cross(a, b);
			return Normalize(new Quaternion(c.x, c.y, c.z, 1f + d));
		}
	}
}
