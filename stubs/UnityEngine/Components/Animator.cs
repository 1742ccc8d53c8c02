// Stand-in for the UnityEngine API: Animator, a parameter store with no state machine.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum AnimatorUpdateMode
	{
		Normal,
		AnimatePhysics,
		UnscaledTime
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<int, float> _floats = new Dictionary<int, float>();
		private readonly Dictionary<int, int> _integers = new Dictionary<int, int>();
		private readonly Dictionary<int, bool> _bools = new Dictionary<int, bool>();

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }

		public AnimatorUpdateMode updateMode { get; set; }

		/// <summary>None: the stand-in has no controller assets to declare parameters.</summary>
		public AnimatorControllerParameter[] parameters
		{
			get { return new AnimatorControllerParameter[0]; }
		}

		public static int StringToHash(string name)
		{
			// FNV-1a over the UTF-16 code units: stable across runs, unlike string.GetHashCode.
			unchecked
			{
				var hash = (int)2166136261;
				foreach (var c in name ?? string.Empty)
				{
					hash ^= c;
					hash *= 16777619;
				}
				return hash;
			}
		}

		public void SetTrigger(string name)
		{
			_bools[StringToHash(name)] = true;
		}

		public void SetBool(string name, bool value)
		{
			_bools[StringToHash(name)] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return _bools.TryGetValue(StringToHash(name), out value) && value;
		}

		public void SetFloat(string name, float value)
		{
			_floats[StringToHash(name)] = value;
		}

		public void SetInteger(int id, int value)
		{
			_integers[id] = value;
		}

		public int GetInteger(int id)
		{
			int value;
			return _integers.TryGetValue(id, out value) ? value : 0;
		}

		public int GetInteger(string name)
		{
			return GetInteger(StringToHash(name));
		}

		// A clone starts with the controller and update mode but no parameter values, as after loading.
		internal override void EngineCopyFrom(Component original, System.Func<Object, Object> remap)
		{
			var other = (Animator)original;
			runtimeAnimatorController = other.runtimeAnimatorController;
			updateMode = other.updateMode;
		}
	}

	public enum AnimatorControllerParameterType
	{
		Float = 1,
		Int = 3,
		Bool = 4,
		Trigger = 9
	}

	public class AnimatorControllerParameter
	{
		public string name { get; set; }

		public AnimatorControllerParameterType type { get; set; }
	}

	/// <summary>No state machine runs, so a state carries nothing.</summary>
	public struct AnimatorStateInfo
	{
	}

	public class RuntimeAnimatorController : Object
	{
		internal RuntimeAnimatorController()
		{
		}
	}

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}

		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}
}
