// Stand-in for Unity's coroutine scheduler and yield instructions (host engine, not rebuilt).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Root;
		internal string m_MethodName;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal bool m_Done;
		internal int m_Kind, m_Frame;
		internal double m_Until;
		internal object m_WaitOn;
		internal Coroutine() { }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}
	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		double m_Until = -1;
		public float waitTime { get; set; }
		public WaitForSecondsRealtime(float time) { waitTime = time; }
		public override bool keepWaiting
		{
			get
			{
				if (m_Until < 0) m_Until = Time.s_Realtime + waitTime;
				if (Time.s_Realtime + 1e-6 < m_Until) return true;
				m_Until = -1;
				return false;
			}
		}
		public override void Reset() { m_Until = -1; }
	}
	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting { get { return !m_Predicate(); } }
	}
	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting { get { return m_Predicate(); } }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool m_Done;
		public bool isDone { get { return m_Done; } }
		/// <summary>
		/// In this stub the value stays at 0.9 until the operation completes and then becomes 1.
		/// Unity instead reports loading progress that rises from 0.
		/// </summary>
		public float progress { get { return m_Done ? 1f : 0.9f; } }
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
		/// <summary>
		/// In this stub a handler added after Complete has run is never called. Unity calls a
		/// handler registered on an already finished operation at once.
		/// </summary>
		public event Action<AsyncOperation> completed;
		internal void Complete()
		{
			m_Done = true;
			if (completed != null) completed(this);
		}
	}

	internal static class Coroutines
	{
		const int NextFrame = 0, Seconds = 1, EndOfFrame = 2, Fixed = 3, OtherCoroutine = 4, Async = 5;
		internal static readonly List<Coroutine> all = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
			if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { m_Owner = owner, m_Root = routine, m_MethodName = methodName };
			co.m_Stack.Push(routine);
			all.Add(co);
			Step(co);
			return co;
		}

		static void Finish(Coroutine co) { co.m_Done = true; co.m_Stack.Clear(); }

		static void Step(Coroutine co)
		{
			while (!co.m_Done)
			{
				if (co.m_Stack.Count == 0) { Finish(co); return; }
				IEnumerator top = co.m_Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Engine.Report(e, co.m_Owner.GetType().Name + " coroutine"); Finish(co); return; }
				if (co.m_Done) return;
				if (!more) { co.m_Stack.Pop(); continue; }
				object y = top.Current;
				co.m_Frame = Time.frameCount;
				if (y is IEnumerator) { co.m_Stack.Push((IEnumerator)y); continue; }
				Coroutine other = y as Coroutine;
				if (other != null) { if (other.m_Done) continue; co.m_Kind = OtherCoroutine; co.m_WaitOn = other; return; }
				AsyncOperation op = y as AsyncOperation;
				if (op != null) { if (op.isDone) continue; co.m_Kind = Async; co.m_WaitOn = op; return; }
				if (y is WaitForSeconds) { co.m_Kind = Seconds; co.m_Until = Time.s_Time + ((WaitForSeconds)y).m_Seconds; return; }
				co.m_Kind = y is WaitForEndOfFrame ? EndOfFrame : y is WaitForFixedUpdate ? Fixed : NextFrame;
				return;
			}
		}

		static bool Ready(Coroutine co)
		{
			switch (co.m_Kind)
			{
				case NextFrame: return Time.frameCount > co.m_Frame;
				case Seconds: return Time.frameCount > co.m_Frame && Time.s_Time + 1e-6 >= co.m_Until;
				case OtherCoroutine: return ((Coroutine)co.m_WaitOn).m_Done;
				case Async: return ((AsyncOperation)co.m_WaitOn).isDone;
				default: return false;
			}
		}

		// phase: 0 after Update, 1 end of frame, 2 after a fixed step.
		internal static void Resume(int phase)
		{
			if (all.Count == 0) return;
			foreach (Coroutine co in all.ToArray())
			{
				if (co.m_Done) continue;
				bool go = phase == 0 ? Ready(co) : phase == 1 ? co.m_Kind == EndOfFrame : co.m_Kind == Fixed;
				if (go) Step(co);
			}
			all.RemoveAll(c => c.m_Done);
		}

		internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine co in all) if (co.m_Owner == (object)owner && !co.m_Done && match(co)) Finish(co);
		}
		internal static void StopOwner(Component owner)
		{
			foreach (Coroutine co in all) if (co.m_Owner == (object)owner) Finish(co);
		}
		internal static void Clear() { foreach (Coroutine co in all) Finish(co); all.Clear(); }
	}
}
