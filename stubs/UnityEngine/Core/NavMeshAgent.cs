// Stand-in for Unity's UnityEngine.AI.NavMeshAgent (host engine, not rebuilt): walks straight to its destination.
using System;
using UnityEngine;

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		Vector3 m_Destination;
		bool m_HasPath;
		public float speed { get; set; } = 3.5f;
		public float angularSpeed { get; set; } = 120f;
		public float acceleration { get; set; } = 8f;
		public float stoppingDistance { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public float baseOffset { get; set; }
		public bool updatePosition { get; set; } = true;
		public bool updateRotation { get; set; } = true;
		public bool autoBraking { get; set; } = true;
		public bool isStopped { get; set; }
		/// <summary>
		/// Fixed values: the agent is always on the mesh and never waits for a path, unlike Unity.
		/// </summary>
		public bool isOnNavMesh { get { return true; } }
		public bool pathPending { get { return false; } }
		public bool hasPath { get { return m_HasPath; } }
		public Vector3 velocity { get; set; }
		public Vector3 nextPosition { get { return transform.position; } set { transform.position = value; } }
		public Vector3 steeringTarget { get { return m_Destination; } }
		public Vector3 destination { get { return m_HasPath ? m_Destination : transform.position; } set { SetDestination(value); } }
		public float remainingDistance { get { return m_HasPath ? (m_Destination - transform.position).magnitude : 0f; } }

		public bool SetDestination(Vector3 target) { m_Destination = target; m_HasPath = true; return true; }
		public void ResetPath() { m_HasPath = false; velocity = new Vector3(0f, 0f, 0f); }
		public bool Warp(Vector3 newPosition) { transform.position = newPosition; ResetPath(); return true; }
		[Obsolete] public void Stop() { isStopped = true; }
		[Obsolete] public void Resume() { isStopped = false; }

		/// <summary>
		/// Moves in a straight line at full speed, ignoring acceleration, angularSpeed and the
		/// NavMesh, so it passes through obstacles; Unity's agent follows a computed path and
		/// speeds up gradually.
		/// </summary>
		internal void Step(float dt)
		{
			if (!m_HasPath || isStopped || dt <= 0f) { velocity = new Vector3(0f, 0f, 0f); return; }
			Vector3 pos = transform.position, to = m_Destination - pos;
			float dist = to.magnitude;
			if (dist <= Math.Max(stoppingDistance, 1e-4f)) { velocity = new Vector3(0f, 0f, 0f); return; }
			float move = Math.Min(speed * dt, dist - stoppingDistance);
			Vector3 dir = to * (1f / dist);
			velocity = dir * speed;
			if (updatePosition) transform.position = pos + dir * move;
			Vector3 flat = new Vector3(dir.x, 0f, dir.z);
			if (updateRotation && QMath.Dot(flat, flat) > 1e-8f) transform.rotation = QMath.LookRotation(flat, new Vector3(0f, 1f, 0f));
		}

		internal static void StepAll(float dt)
		{
			foreach (Component c in Engine.components.ToArray())
			{
				NavMeshAgent a = c as NavMeshAgent;
				if (a != null && !a.m_Destroyed && a.m_Enabled && a.m_GameObject.activeInHierarchy) a.Step(dt);
			}
		}
	}
}
