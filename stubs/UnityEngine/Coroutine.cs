// Stands in for Unity's engine: coroutines and the instructions they yield (real: run by EngineLoop each frame).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour m_Owner;
		internal readonly IEnumerator m_Root;
		internal readonly string m_MethodName;
		internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		internal object m_Wait;
		internal float m_WaitUntil;
		internal int m_Frame;
		internal bool m_Done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			m_Owner = owner;
			m_Root = routine;
			m_MethodName = methodName;
			m_Stack.Push(routine);
		}

		internal void Stop()
		{
			m_Done = true;
			m_Stack.Clear();
			m_Wait = null;
		}

		// Runs the routine until its next yield; a yielded IEnumerator runs nested at once.
		internal void Advance()
		{
			while (!m_Done)
			{
				if (m_Stack.Count == 0)
				{
					m_Done = true;
					return;
				}
				IEnumerator top = m_Stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e, m_Owner);
					Stop();
					return;
				}
				if (m_Done) return;
				if (!more)
				{
					m_Stack.Pop();
					continue;
				}
				object y = top.Current;
				IEnumerator nested = y as IEnumerator;
				if (nested != null)
				{
					m_Stack.Push(nested);
					continue;
				}
				m_Wait = y;
				m_Frame = Time.frameCount;
				WaitForSeconds ws = y as WaitForSeconds;
				if (ws != null) m_WaitUntil = Time.time + ws.m_Seconds;
				return;
			}
		}

		internal enum Phase { Update, FixedUpdate, EndOfFrame }

		// Whether the routine may go on in this phase of the frame.
		internal bool Ready(Phase phase)
		{
			if (m_Done) return false;
			object w = m_Wait;
			if (w is WaitForEndOfFrame) return phase == Phase.EndOfFrame;
			if (w is WaitForFixedUpdate) return phase == Phase.FixedUpdate;
			if (phase != Phase.Update) return false;
			if (w is WaitForSeconds) return Time.time >= m_WaitUntil;
			Coroutine c = w as Coroutine;
			if (c != null) return c.m_Done;
			AsyncOperation op = w as AsyncOperation;
			if (op != null) return op.isDone;
			return m_Frame < Time.frameCount;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public enum ThreadPriority
	{
		Low = 0,
		BelowNormal = 1,
		Normal = 2,
		High = 4
	}

	// An operation that finishes later (scene loads, resource loads, web requests); a coroutine waits on it.
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_Done;
		internal float m_Progress;
		public bool isDone { get { return m_Done; } }
		public float progress { get { return m_Done ? 1f : m_Progress; } }
		public int priority { get; set; }
		public event Action<AsyncOperation> completed
		{
			add
			{
				if (m_Done) value(this);
				else m_Completed += value;
			}
			remove { m_Completed -= value; }
		}
		Action<AsyncOperation> m_Completed;

		internal void Complete()
		{
			if (m_Done) return;
			m_Done = true;
			Action<AsyncOperation> a = m_Completed;
			m_Completed = null;
			if (a != null) a(this);
		}
	}
}
