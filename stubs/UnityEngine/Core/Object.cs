// Stand-in for the UnityEngine API: Object, the base of every engine object.
using System;

namespace UnityEngine
{
	public class Object
	{
		private string _name = string.Empty;
		internal bool _destroyed;
		internal bool _destroyQueued;

		public Object()
		{
		}

		public string name
		{
			get
			{
				if (this is Component c && !(c._gameObject is null))
					return c._gameObject.name;
				return _name;
			}
			set
			{
				if (this is Component c && !(c._gameObject is null))
					c._gameObject.name = value;
				else
					_name = value ?? string.Empty;
			}
		}

		public static void Destroy(Object obj)
		{
			Lifecycle.QueueDestroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Lifecycle.QueueDestroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			SceneRegistry.KeepOnLoad(target);
		}

		public static Object Instantiate(Object original)
		{
			return Cloner.Instantiate(original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Instantiate(original, new Pose(position, rotation));
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Cloner.Instantiate(original, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Cloner.Instantiate(original, new Pose(position, rotation));
		}

		internal static bool IsAlive(Object o)
		{
			return !(o is null) && !o._destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xAlive = IsAlive(x);
			bool yAlive = IsAlive(y);
			if (!xAlive || !yAlive)
				return !xAlive && !yAlive;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object exists)
		{
			return IsAlive(exists);
		}

		/// <summary>
		/// Reference identity only in this stub; Unity's Equals compares like ==, so there a
		/// destroyed object also equals null.
		/// </summary>
		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}
	}

	internal struct Pose
	{
		public Vector3 Position;
		public Quaternion Rotation;

		public Pose(Vector3 position, Quaternion rotation)
		{
			Position = position;
			Rotation = rotation;
		}
	}
}
