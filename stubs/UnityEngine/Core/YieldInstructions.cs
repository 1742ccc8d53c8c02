// Stand-in for the UnityEngine API: the values a coroutine yields.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
		public YieldInstruction()
		{
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal enum WaitKind
		{
			Running,
			NextFrame,
			Seconds,
			FixedStep,
			Coroutine,
			Async
		}

		internal readonly MonoBehaviour _owner;
		internal readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
		internal readonly List<Coroutine> _waiters = new List<Coroutine>();
		internal bool _stopped;
		internal bool _finished;
		internal WaitKind _wait;
		internal int _waitFrame;
		internal long _waitStep;
		internal double _resumeAt;
		internal AsyncOperation _operation;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			_owner = owner;
			_stack.Push(routine);
		}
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
		public WaitForFixedUpdate()
		{
		}
	}

	/// <summary>
	/// Only isDone here; Unity's AsyncOperation also has progress, priority, allowSceneActivation
	/// and a completed event.
	/// </summary>
	public class AsyncOperation : YieldInstruction
	{
		internal bool _isDone;

		internal AsyncOperation()
		{
		}

		public bool isDone
		{
			get { return _isDone; }
		}
	}
}
