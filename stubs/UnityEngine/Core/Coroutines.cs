// Stand-in for the UnityEngine API: the coroutine scheduler behind MonoBehaviour.StartCoroutine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Coroutines
	{
		private static readonly List<Coroutine> s_running = new List<Coroutine>();
		internal static long s_fixedStep;

		internal static void Reset()
		{
			foreach (Coroutine co in s_running)
				co._stopped = true;
			s_running.Clear();
			s_fixedStep = 0;
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			GameObject go = owner._gameObject;
			if (go is null || owner._destroyed || go._isAsset || !owner._live || !go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine(owner, routine);
			s_running.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopOwnedBy(MonoBehaviour owner)
		{
			foreach (Coroutine co in s_running)
			{
				if (ReferenceEquals(co._owner, owner))
					co._stopped = true;
			}
		}

		private static void Advance(Coroutine co)
		{
			co._wait = Coroutine.WaitKind.Running;
			while (!co._stopped)
			{
				IEnumerator top = co._stack.Peek();
				bool moved;
				object current;
				try
				{
					moved = top.MoveNext();
					current = moved ? top.Current : null;
				}
				catch (Exception e)
				{
					co._stopped = true;
					co._finished = true;
					Messages.Report(e);
					return;
				}
				if (co._stopped)
					return;
				if (!moved)
				{
					co._stack.Pop();
					if (co._stack.Count == 0)
					{
						Finish(co);
						return;
					}
					continue;
				}
				if (current is IEnumerator nested)
				{
					co._stack.Push(nested);
					continue;
				}
				SetWait(co, current);
				return;
			}
		}

		private static void SetWait(Coroutine co, object value)
		{
			co._waitFrame = Time.frameCount;
			if (value is WaitForSeconds seconds && seconds.m_Seconds > 0f)
			{
				co._wait = Coroutine.WaitKind.Seconds;
				co._resumeAt = Time.CurrentTime + seconds.m_Seconds;
			}
			else if (value is WaitForFixedUpdate)
			{
				co._wait = Coroutine.WaitKind.FixedStep;
				co._waitStep = s_fixedStep;
			}
			else if (value is Coroutine other && !other._finished)
			{
				co._wait = Coroutine.WaitKind.Coroutine;
				other._waiters.Add(co);
			}
			else if (value is AsyncOperation op)
			{
				co._wait = Coroutine.WaitKind.Async;
				co._operation = op;
			}
			else
			{
				// Everything not matched above, null included, resumes in the next frame's
				// coroutine phase; Unity instead resumes a yielded WaitForEndOfFrame at the end of
				// the current frame, so such a value, if it reaches this branch, waits one frame
				// longer here.
				co._wait = Coroutine.WaitKind.NextFrame;
			}
		}

		private static void Finish(Coroutine co)
		{
			co._finished = true;
			co._stopped = true;
			foreach (Coroutine waiter in co._waiters.ToArray())
			{
				if (!waiter._stopped && waiter._wait == Coroutine.WaitKind.Coroutine)
					Advance(waiter);
			}
			co._waiters.Clear();
		}

		// The coroutine phase of a frame, after Update.
		internal static void RunFramePhase()
		{
			foreach (Coroutine co in s_running.ToArray())
			{
				if (co._stopped || Time.frameCount <= co._waitFrame)
					continue;
				bool ready;
				switch (co._wait)
				{
					case Coroutine.WaitKind.NextFrame:
						ready = true;
						break;
					case Coroutine.WaitKind.Seconds:
						ready = Time.s_time >= co._resumeAt - 1e-5;
						break;
					case Coroutine.WaitKind.Async:
						ready = co._operation.isDone;
						break;
					default:
						ready = false;
						break;
				}
				if (ready)
					Advance(co);
			}
			s_running.RemoveAll(c => c._stopped);
		}

		// The WaitForFixedUpdate resumptions, after a fixed step's physics.
		internal static void RunFixedPhase()
		{
			foreach (Coroutine co in s_running.ToArray())
			{
				if (!co._stopped && co._wait == Coroutine.WaitKind.FixedStep && s_fixedStep > co._waitStep)
					Advance(co);
			}
		}
	}
}
