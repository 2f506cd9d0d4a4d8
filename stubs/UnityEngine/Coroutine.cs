// Stand-in for the Unity engine: coroutines and the values they yield. A coroutine is a stack of
// iterators (a yielded IEnumerator runs nested); Engine resumes it once a frame when what it waits for is
// over. `null`, numbers, WaitForFixedUpdate and anything else wait one frame; WaitForSeconds waits game
// time; a yielded Coroutine is awaited.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	public class AsyncOperation : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		enum Wait { Frame, Seconds, Routine }

		internal readonly MonoBehaviour m_Owner;
		internal readonly List<IEnumerator> m_Stack = new List<IEnumerator>();
		internal bool m_Done;
		Wait m_Wait;
		int m_YieldFrame;
		double m_ResumeAt;
		Coroutine m_Awaited;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Stack.Add(routine);
		}

		internal void Stop()
		{
			m_Done = true;
			m_Stack.Clear();
		}

		internal bool Ready()
		{
			switch (m_Wait)
			{
				case Wait.Seconds:
					return m_YieldFrame < Engine.m_Frame && Engine.m_Time + 1e-4 >= m_ResumeAt;
				case Wait.Routine:
					return m_Awaited.m_Done;
				default:
					return m_YieldFrame < Engine.m_Frame;
			}
		}

		// Runs until the next yield that waits (or to the end).
		internal void Step()
		{
			while (!m_Done)
			{
				if (m_Stack.Count == 0)
				{
					m_Done = true;
					return;
				}
				IEnumerator top = m_Stack[m_Stack.Count - 1];
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Engine.ReportError(e, (m_Owner is null ? "" : m_Owner.GetType().Name + ".") + "coroutine");
					Stop();
					return;
				}
				if (m_Done) return;
				if (!more)
				{
					m_Stack.RemoveAt(m_Stack.Count - 1);
					continue;
				}
				object value = top.Current;
				m_YieldFrame = Engine.m_Frame;
				IEnumerator nested = value as IEnumerator;
				if (nested != null)
				{
					m_Stack.Add(nested);
					continue;
				}
				Coroutine awaited = value as Coroutine;
				if (awaited != null)
				{
					if (awaited.m_Done) continue;
					m_Wait = Wait.Routine;
					m_Awaited = awaited;
					return;
				}
				WaitForSeconds seconds = value as WaitForSeconds;
				if (seconds != null)
				{
					m_Wait = Wait.Seconds;
					m_ResumeAt = Engine.m_Time + seconds.m_Seconds;
					return;
				}
				m_Wait = Wait.Frame;
				return;
			}
		}
	}
}
