// Stand-in for Unity's physics (Physics, Colliders, Rigidbody, CharacterController; host engine, not rebuilt): box bounds, gravity, trigger/collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}
	public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }
	public enum CollisionDetectionMode { Discrete = 0, Continuous = 1, ContinuousDynamic = 2, ContinuousSpeculative = 3 }
	[Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public float contactOffset { get; set; } = 0.01f;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.m_Parent)
					foreach (Component c in t.m_GameObject.m_Components) if (c is Rigidbody && !c.m_Destroyed) return (Rigidbody)c;
				return null;
			}
		}
		internal virtual void LocalBox(out Vector3 center, out Vector3 size) { center = new Vector3(0f, 0f, 0f); size = new Vector3(1f, 1f, 1f); }
		/// <summary>
		/// Gives the world axis-aligned box around the eight transformed corners. A rotated
		/// collider therefore acts as a larger unrotated box for overlaps, push-out, ClosestPoint
		/// and box raycasts in this stub, unlike Unity, which tests the oriented shape.
		/// </summary>
		internal virtual void WorldBox(out Vector3 min, out Vector3 max)
		{
			Vector3 c, s;
			LocalBox(out c, out s);
			Transform t = transform;
			min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
			for (int i = 0; i < 8; i++)
			{
				Vector3 p = t.TransformPoint(new Vector3(c.x + s.x * ((i & 1) == 0 ? -0.5f : 0.5f), c.y + s.y * ((i & 2) == 0 ? -0.5f : 0.5f), c.z + s.z * ((i & 4) == 0 ? -0.5f : 0.5f)));
				min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
				max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
			}
		}
		public Bounds bounds
		{
			get
			{
				Vector3 min, max;
				WorldBox(out min, out max);
				return new Bounds((min + max) * 0.5f, max - min);
			}
		}
		public Vector3 ClosestPoint(Vector3 position)
		{
			Vector3 min, max;
			WorldBox(out min, out max);
			return new Vector3(Math.Max(min.x, Math.Min(max.x, position.x)), Math.Max(min.y, Math.Min(max.y, position.y)), Math.Max(min.z, Math.Min(max.z, position.z)));
		}
		public Vector3 ClosestPointOnBounds(Vector3 position) { return ClosestPoint(position); }
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			float d; Vector3 n;
			if (!Physics.Hit(this, ray.origin, QMath.Norm(ray.direction), out d, out n) || d > maxDistance) return false;
			hitInfo = Physics.MakeHit(this, ray.origin + QMath.Norm(ray.direction) * d, n, d);
			return true;
		}
		internal bool Live { get { return enabled && !m_Destroyed && m_GameObject != null && m_GameObject.activeInHierarchy; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = new Vector3(0f, 0f, 0f);
		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
		internal override void LocalBox(out Vector3 c, out Vector3 s) { c = center; s = size; }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; } = new Vector3(0f, 0f, 0f);
		public float radius { get; set; } = 0.5f;
		internal float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
		/// <summary>
		/// For overlaps and push-out, spheres act as the cube around them in this stub, unlike
		/// Unity's true sphere tests. Only raycasts treat them as spheres.
		/// </summary>
		internal override void WorldBox(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.TransformPoint(center);
			float r = WorldRadius;
			min = new Vector3(c.x - r, c.y - r, c.z - r); max = new Vector3(c.x + r, c.y + r, c.z + r);
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; } = new Vector3(0f, 0f, 0f);
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public int direction { get; set; } = 1;
		/// <summary>
		/// Capsules become a box of the capsule's extent along direction, so their rounded ends are
		/// ignored here, unlike Unity.
		/// </summary>
		internal override void LocalBox(out Vector3 c, out Vector3 s)
		{
			c = center;
			float d = 2f * radius, h = Math.Max(height, d);
			s = new Vector3(direction == 0 ? h : d, direction == 1 ? h : d, direction == 2 ? h : d);
		}
	}

	/// <summary>
	/// MeshCollider keeps the default unit box because it does not override LocalBox. In this stub
	/// its sharedMesh and convex flag never shape the collider, unlike Unity, which collides
	/// against the mesh.
	/// </summary>
	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		public bool convex { get; set; }
	}

	public class CharacterController : Collider
	{
		float m_Fall;
		public Vector3 center { get; set; } = new Vector3(0f, 0f, 0f);
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public float slopeLimit { get; set; } = 45f;
		public float stepOffset { get; set; } = 0.3f;
		public float skinWidth { get; set; } = 0.08f;
		public float minMoveDistance { get; set; } = 0.001f;
		public bool detectCollisions { get; set; } = true;
		public bool isGrounded { get; private set; }
		public Vector3 velocity { get; private set; }
		public CollisionFlags collisionFlags { get; private set; }
		internal override void LocalBox(out Vector3 c, out Vector3 s)
		{
			c = center;
			float d = 2f * radius;
			s = new Vector3(d, Math.Max(height, d), d);
		}

		// Moves by motion, pushed back out of solid colliders; Below when standing on one.
		public CollisionFlags Move(Vector3 motion)
		{
			// In this stub the controller jumps by the full motion and then pushes out of
			// overlapping boxes. slopeLimit, stepOffset, skinWidth and minMoveDistance have no
			// effect, and no OnControllerColliderHit is sent. Unity instead sweeps the capsule,
			// climbs steps and slopes, and reports hits.
			Transform t = transform;
			Vector3 start = t.position;
			t.position = start + motion;
			CollisionFlags flags = CollisionFlags.None;
			foreach (Collider o in Physics.Solids(this))
			{
				Vector3 push = Physics.PushOut(this, o);
				if (QMath.Dot(push, push) == 0f) continue;
				t.position = t.position + push;
				flags |= push.y > 0f ? CollisionFlags.Below : push.y < 0f ? CollisionFlags.Above : CollisionFlags.Sides;
			}
			collisionFlags = flags;
			isGrounded = (flags & CollisionFlags.Below) != 0;
			float dt = Time.deltaTime;
			velocity = dt > 0f ? (t.position - start) * (1f / dt) : new Vector3(0f, 0f, 0f);
			return flags;
		}
		public bool SimpleMove(Vector3 speed)
		{
			float dt = Time.deltaTime;
			m_Fall = isGrounded ? 0f : m_Fall + Physics.gravity.y * dt;
			Move(new Vector3(speed.x * dt, m_Fall * dt, speed.z * dt));
			return isGrounded;
		}
	}

	public class Rigidbody : Component
	{
		[NonSerialized] Vector3 m_Velocity, m_Angular;
		[NonSerialized] internal bool m_HasMove, m_HasTurn;
		[NonSerialized] internal Vector3 m_MoveTo;
		[NonSerialized] internal Quaternion m_TurnTo;
		public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
		public Vector3 angularVelocity { get { return m_Angular; } set { m_Angular = value; } }
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public bool detectCollisions { get; set; } = true;
		public float maxAngularVelocity { get; set; } = 7f;
		public Vector3 centerOfMass { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		/// <summary>
		/// interpolation, collisionDetectionMode and centerOfMass are stored but never read by this
		/// stub's stepping, so setting them changes nothing, unlike Unity.
		/// </summary>
		public RigidbodyInterpolation interpolation { get; set; }
		public CollisionDetectionMode collisionDetectionMode { get; set; }
		public bool freezeRotation
		{
			get { return (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation; }
			set { constraints = value ? constraints | RigidbodyConstraints.FreezeRotation : constraints & ~RigidbodyConstraints.FreezeRotation; }
		}
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		/// <summary>
		/// Bodies never sleep in this stub: IsSleeping always returns false and Sleep and WakeUp do
		/// nothing, whereas Unity lets resting bodies sleep.
		/// </summary>
		public bool IsSleeping() { return false; }
		public void Sleep() { }
		public void WakeUp() { }

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
		public void AddForce(Vector3 force, ForceMode mode) { if (!isKinematic) m_Velocity = m_Velocity + Change(force, mode); }
		public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force), ForceMode.Force); }
		public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }
		public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }
		public void AddTorque(Vector3 torque, ForceMode mode) { if (!isKinematic) m_Angular = m_Angular + Change(torque, mode); }
		public void AddRelativeTorque(Vector3 torque) { AddTorque(transform.TransformDirection(torque), ForceMode.Force); }
		public void AddRelativeTorque(Vector3 torque, ForceMode mode) { AddTorque(transform.TransformDirection(torque), mode); }
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius) { AddExplosionForce(explosionForce, explosionPosition, explosionRadius, 0f, ForceMode.Force); }
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier) { AddExplosionForce(explosionForce, explosionPosition, explosionRadius, upwardsModifier, ForceMode.Force); }
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
		{
			Vector3 pos = position;
			Vector3 from = explosionPosition - new Vector3(0f, upwardsModifier, 0f);
			Vector3 d = pos - from;
			float dist = (pos - explosionPosition).magnitude;
			if (explosionRadius > 0f && dist > explosionRadius) return;
			float scale = explosionRadius > 0f ? 1f - dist / explosionRadius : 1f;
			AddForce(QMath.Norm(d) * (explosionForce * scale), mode);
		}
		Vector3 Change(Vector3 f, ForceMode mode)
		{
			float m = mass > 0f ? mass : 1f, dt = Time.fixedDeltaTime;
			switch (mode)
			{
				case ForceMode.Impulse: return f * (1f / m);
				case ForceMode.VelocityChange: return f;
				case ForceMode.Acceleration: return f * dt;
				default: return f * (dt / m);
			}
		}
		public void MovePosition(Vector3 position) { m_MoveTo = position; m_HasMove = true; }
		public void MoveRotation(Quaternion rot) { m_TurnTo = rot; m_HasTurn = true; }

		internal void Integrate(float dt)
		{
			Transform t = transform;
			if (m_HasMove) { t.position = m_MoveTo; m_HasMove = false; }
			if (m_HasTurn) { t.rotation = m_TurnTo; m_HasTurn = false; }
			if (isKinematic) return;
			if (useGravity) m_Velocity = m_Velocity + Physics.gravity * dt;
			if (drag > 0f) m_Velocity = m_Velocity * Math.Max(0f, 1f - drag * dt);
			RigidbodyConstraints k = constraints;
			m_Velocity = new Vector3((k & RigidbodyConstraints.FreezePositionX) != 0 ? 0f : m_Velocity.x,
				(k & RigidbodyConstraints.FreezePositionY) != 0 ? 0f : m_Velocity.y, (k & RigidbodyConstraints.FreezePositionZ) != 0 ? 0f : m_Velocity.z);
			t.position = t.position + m_Velocity * dt;
			if (angularDrag > 0f) m_Angular = m_Angular * Math.Max(0f, 1f - angularDrag * dt);
			m_Angular = new Vector3((k & RigidbodyConstraints.FreezeRotationX) != 0 ? 0f : m_Angular.x,
				(k & RigidbodyConstraints.FreezeRotationY) != 0 ? 0f : m_Angular.y, (k & RigidbodyConstraints.FreezeRotationZ) != 0 ? 0f : m_Angular.z);
			float w = m_Angular.magnitude;
			if (w > maxAngularVelocity) { m_Angular = m_Angular * (maxAngularVelocity / w); w = maxAngularVelocity; }
			if (w > 1e-6f) t.rotation = QMath.Mul(QMath.AngleAxis(w * dt * 57.29578f, m_Angular), t.rotation);
		}
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Collider thisCollider { get; internal set; }
		public Collider otherCollider { get; internal set; }
		public float separation { get; internal set; }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody { get; internal set; }
		public GameObject gameObject { get { Rigidbody r = rigidbody; return r != null ? r.gameObject : collider.gameObject; } }
		public Transform transform { get { return gameObject.transform; } }
		public Vector3 relativeVelocity { get; internal set; }
		/// <summary>
		/// This stub never sets impulse, so it stays zero, unlike Unity, which reports the impulse
		/// used to resolve the contact.
		/// </summary>
		public Vector3 impulse { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
		public int contactCount { get { return contacts.Length; } }
		public ContactPoint GetContact(int index) { return contacts[index]; }
		public int GetContacts(ContactPoint[] contacts) { int n = Math.Min(contacts.Length, this.contacts.Length); Array.Copy(this.contacts, contacts, n); return n; }
	}

	public static class Physics
	{
		public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = -5, AllLayers = -1;
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
		public static bool queriesHitTriggers { get; set; } = true;
		public static bool autoSimulation { get; set; } = true;
		static readonly HashSet<(Collider, Collider)> s_Ignored = new HashSet<(Collider, Collider)>();
		static Dictionary<(Collider, Collider), bool> s_Contacts = new Dictionary<(Collider, Collider), bool>();
		const float Eps = 1e-3f;

		internal static void ResetState()
		{
			s_Ignored.Clear(); s_Contacts.Clear();
			gravity = new Vector3(0f, -9.81f, 0f); queriesHitTriggers = true;
		}

		static (Collider, Collider) Key(Collider a, Collider b) { return a.m_InstanceId < b.m_InstanceId ? (a, b) : (b, a); }
		public static void IgnoreCollision(Collider collider1, Collider collider2) { IgnoreCollision(collider1, collider2, true); }
		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
		{
			if (collider1 == null || collider2 == null) return;
			if (ignore) s_Ignored.Add(Key(collider1, collider2)); else s_Ignored.Remove(Key(collider1, collider2));
		}
		public static bool GetIgnoreCollision(Collider collider1, Collider collider2) { return s_Ignored.Contains(Key(collider1, collider2)); }
		static bool Ignored(Collider a, Collider b)
		{
			return s_Ignored.Contains(Key(a, b));
		}

		// ---- stepping ----
		static bool Overlap(Collider a, Collider b, float eps)
		{
			Vector3 amin, amax, bmin, bmax;
			a.WorldBox(out amin, out amax); b.WorldBox(out bmin, out bmax);
			return amin.x <= bmax.x + eps && bmin.x <= amax.x + eps && amin.y <= bmax.y + eps && bmin.y <= amax.y + eps && amin.z <= bmax.z + eps && bmin.z <= amax.z + eps;
		}

		// The smallest move of a out of b (zero if they do not overlap).
		internal static Vector3 PushOut(Collider a, Collider b)
		{
			Vector3 amin, amax, bmin, bmax;
			a.WorldBox(out amin, out amax); b.WorldBox(out bmin, out bmax);
			float[] pos = { bmax.x - amin.x, bmax.y - amin.y, bmax.z - amin.z };
			float[] neg = { amax.x - bmin.x, amax.y - bmin.y, amax.z - bmin.z };
			int axis = -1; float best = float.MaxValue, sign = 1f;
			for (int i = 0; i < 3; i++)
			{
				if (pos[i] <= 0f || neg[i] <= 0f) return new Vector3(0f, 0f, 0f);
				if (pos[i] < best) { best = pos[i]; axis = i; sign = 1f; }
				if (neg[i] < best) { best = neg[i]; axis = i; sign = -1f; }
			}
			float m = best * sign;
			return new Vector3(axis == 0 ? m : 0f, axis == 1 ? m : 0f, axis == 2 ? m : 0f);
		}

		internal static IEnumerable<Collider> Solids(Collider self)
		{
			Rigidbody own = self.attachedRigidbody;
			foreach (Collider o in Engine.colliders.ToArray())
			{
				if (o == (object)self || o.isTrigger || !o.Live || Ignored(self, o)) continue;
				if (own != null && o.attachedRigidbody == (object)own) continue;
				if (o.m_GameObject == (object)self.m_GameObject) continue;
				yield return o;
			}
		}

		static bool Dynamic(Collider c) { return c is CharacterController || c.attachedRigidbody != null; }
		static bool Moving(Collider c) { Rigidbody r = c.attachedRigidbody; return r != null && !r.isKinematic; }

		/// <summary>
		/// Stepping here ignores layers: any two live colliders on different objects can touch or
		/// trigger each other, unlike Unity, where the layer collision matrix can turn pairs off.
		/// </summary>
		internal static void Step(float dt)
		{
			if (!autoSimulation) return;
			foreach (Rigidbody rb in Engine.bodies.ToArray())
				if (!rb.m_Destroyed && rb.m_GameObject.activeInHierarchy) rb.Integrate(dt);

			List<Collider> live = new List<Collider>();
			foreach (Collider c in Engine.colliders) if (c.Live) live.Add(c);

			// keep moving bodies out of solid colliders
			foreach (Collider a in live)
			{
				if (a.isTrigger || !Moving(a)) continue;
				Rigidbody rb = a.attachedRigidbody;
				if (!rb.detectCollisions) continue;
				foreach (Collider b in Solids(a))
				{
					Vector3 push = PushOut(a, b);
					if (QMath.Dot(push, push) == 0f) continue;
					if (Moving(b)) push = push * 0.5f;
					rb.transform.position = rb.transform.position + push;
					Vector3 v = rb.velocity, n = QMath.Norm(push);
					float into = QMath.Dot(v, n);
					if (into < 0f) rb.velocity = v - n * into;
				}
			}

			Dictionary<(Collider, Collider), bool> now = new Dictionary<(Collider, Collider), bool>();
			List<KeyValuePair<(Collider, Collider), bool>> events = new List<KeyValuePair<(Collider, Collider), bool>>();
			for (int i = 0; i < live.Count; i++)
			{
				Collider a = live[i];
				if (!Dynamic(a)) continue;
				for (int j = 0; j < live.Count; j++)
				{
					Collider b = live[j];
					if (j == i || (Dynamic(b) && j < i)) continue;
					if (a.m_GameObject == (object)b.m_GameObject) continue;
					Rigidbody ra = a.attachedRigidbody, rbb = b.attachedRigidbody;
					if (ra != null && ra == (object)rbb) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (!trigger && !Moving(a) && !Moving(b)) continue;
					if (Ignored(a, b)) continue;
					if (!Overlap(a, b, trigger ? 0f : Eps)) continue;
					(Collider, Collider) key = Key(a, b);
					if (now.ContainsKey(key)) continue;
					now[key] = trigger;
				}
			}
			Dictionary<(Collider, Collider), bool> before = s_Contacts;
			s_Contacts = now;
			foreach (KeyValuePair<(Collider, Collider), bool> kv in now)
			{
				bool was = before.ContainsKey(kv.Key);
				Send(kv.Key.Item1, kv.Key.Item2, kv.Value, was ? 1 : 0);
			}
			foreach (KeyValuePair<(Collider, Collider), bool> kv in before)
				if (!now.ContainsKey(kv.Key) && kv.Key.Item1.Live && kv.Key.Item2.Live)
					Send(kv.Key.Item1, kv.Key.Item2, kv.Value, 2);
		}

		static readonly string[] s_Trigger = { "OnTriggerEnter", "OnTriggerStay", "OnTriggerExit" };
		static readonly string[] s_Collision = { "OnCollisionEnter", "OnCollisionStay", "OnCollisionExit" };
		static void Send(Collider a, Collider b, bool trigger, int phase)
		{
			if (trigger)
			{
				SendTo(a, s_Trigger[phase], b);
				SendTo(b, s_Trigger[phase], a);
			}
			else
			{
				SendTo(a, s_Collision[phase], MakeCollision(a, b, phase != 2));
				SendTo(b, s_Collision[phase], MakeCollision(b, a, phase != 2));
			}
		}
		static void SendTo(Collider self, string message, object arg)
		{
			if (!self.Live) return;
			Engine.SendToObject(self.m_GameObject, message, arg);
			Rigidbody rb = self.attachedRigidbody;
			if (rb != null && rb.m_GameObject != (object)self.m_GameObject && rb.m_GameObject.activeInHierarchy) Engine.SendToObject(rb.m_GameObject, message, arg);
		}
		static Collision MakeCollision(Collider self, Collider other, bool touching)
		{
			Rigidbody rs = self.attachedRigidbody, ro = other.attachedRigidbody;
			Vector3 vs = rs != null ? rs.velocity : new Vector3(0f, 0f, 0f), vo = ro != null ? ro.velocity : new Vector3(0f, 0f, 0f);
			Collision c = new Collision { collider = other, rigidbody = ro, relativeVelocity = vs - vo, contacts = new ContactPoint[0] };
			if (touching)
			{
				Vector3 sc = self.bounds.center, p = other.ClosestPoint(sc);
				c.contacts = new[] { new ContactPoint { point = p, normal = QMath.Norm(sc - p), thisCollider = self, otherCollider = other } };
			}
			return c;
		}

		// ---- queries ----
		internal static RaycastHit MakeHit(Collider c, Vector3 point, Vector3 normal, float distance)
		{
			RaycastHit h = new RaycastHit();
			h.collider = c; h.point = point; h.normal = normal; h.distance = distance;
			return h;
		}

		// Ray (normalized dir) against a collider's bounds (a sphere for SphereCollider); a ray starting inside does not hit.
		internal static bool Hit(Collider c, Vector3 o, Vector3 d, out float dist, out Vector3 normal)
		{
			dist = 0f; normal = new Vector3(0f, 0f, 0f);
			SphereCollider sc = c as SphereCollider;
			if (sc != null)
			{
				Vector3 center = sc.transform.TransformPoint(sc.center), m = o - center;
				float r = sc.WorldRadius, b = QMath.Dot(m, d), cc = QMath.Dot(m, m) - r * r;
				if (cc <= 0f) return false;
				float disc = b * b - cc;
				if (b > 0f || disc < 0f) return false;
				dist = -b - (float)Math.Sqrt(disc);
				normal = QMath.Norm(o + d * dist - center);
				return true;
			}
			Vector3 min, max;
			c.WorldBox(out min, out max);
			float tmin = float.MinValue, tmax = float.MaxValue; int axis = -1; float nsign = 0f;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) return false;
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				float near = Math.Min(t1, t2), far = Math.Max(t1, t2);
				if (near > tmin) { tmin = near; axis = i; nsign = ds[i] > 0 ? -1f : 1f; }
				if (far < tmax) tmax = far;
				if (tmin > tmax) return false;
			}
			if (axis < 0 || tmin < 0f || tmax < 0f) return false;
			dist = tmin;
			normal = new Vector3(axis == 0 ? nsign : 0f, axis == 1 ? nsign : 0f, axis == 2 ? nsign : 0f);
			return true;
		}

		static bool Hits(Collider c, int layerMask)
		{
			if (!c.Live || (layerMask & (1 << c.m_GameObject.layer)) == 0) return false;
			if (c.isTrigger && !queriesHitTriggers) return false;
			return true;
		}

		static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			Vector3 d = QMath.Norm(direction);
			if (QMath.Dot(d, d) == 0f) return hits;
			foreach (Collider c in Engine.colliders.ToArray())
			{
				if (!Hits(c, layerMask)) continue;
				float dist; Vector3 n;
				if (Hit(c, origin, d, out dist, out n) && dist <= maxDistance) hits.Add(MakeHit(c, origin + d * dist, n, dist));
			}
			hits.Sort((x, y) => x.distance.CompareTo(y.distance));
			return hits;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			List<RaycastHit> hits = Cast(origin, direction, maxDistance, layerMask);
			hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
			return hits.Count > 0;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Cast(origin, direction, maxDistance, layerMask).Count > 0;
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}
		public static bool Raycast(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(ray.origin, ray.direction, maxDistance, layerMask);
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Cast(origin, direction, maxDistance, layerMask).ToArray();
		}
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return RaycastAll(ray.origin, ray.direction, maxDistance, layerMask);
		}
		/// <summary>
		/// Each collider is tested through its axis-aligned box, so this can return colliders that
		/// Unity's shape-accurate test would not.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
		{
			List<Collider> list = new List<Collider>();
			foreach (Collider c in Engine.colliders.ToArray())
			{
				if (!Hits(c, layerMask)) continue;
				Vector3 p = c.ClosestPoint(position) - position;
				if (QMath.Dot(p, p) <= radius * radius) list.Add(c);
			}
			return list.ToArray();
		}
	}
}
