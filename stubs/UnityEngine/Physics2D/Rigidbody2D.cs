// Stand-in for the UnityEngine API: Rigidbody2D, integrated in the fixed step (PhysicsWorld) with
// no gravity and no contacts.
namespace UnityEngine
{
	public enum ForceMode2D
	{
		Force,
		Impulse
	}

	public sealed class Rigidbody2D : Component
	{
		private Vector2 _force;
		private Vector2 _impulse;
		private float _torque;
		private float _angularImpulse;

		public Rigidbody2D()
		{
			angularDrag = 0.05f;
		}

		public Vector2 velocity { get; set; }

		/// <summary>In degrees per second.</summary>
		public float angularVelocity { get; set; }

		public float drag { get; set; }

		public float angularDrag { get; set; }

		public bool freezeRotation { get; set; }

		public float mass
		{
			get { return 1f; }
		}

		/// <summary>The transform's z angle, in degrees.</summary>
		public float rotation
		{
			get
			{
				var t = transform;
				return t is null ? 0f : t.rotation.eulerAngles.z;
			}
			set
			{
				var t = transform;
				if (t is null)
					return;
				var euler = t.rotation.eulerAngles;
				t.rotation = Quaternion.Euler(euler.x, euler.y, value);
			}
		}

		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			if (mode == ForceMode2D.Impulse)
				_impulse += force;
			else
				_force += force;
		}

		public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force)
		{
			if (mode == ForceMode2D.Impulse)
				_angularImpulse += torque;
			else
				_torque += torque;
		}

		/// <summary>
		/// One physics step: the queued forces and impulses change the velocities (inertia is taken
		/// equal to the mass), drag damps them, then the transform moves and turns.
		/// </summary>
		internal void Integrate(float dt)
		{
			var m = mass;
			velocity += _force / m * dt + _impulse / m;
			angularVelocity += _torque / m * dt + _angularImpulse / m;
			_force = Vector2.zero;
			_impulse = Vector2.zero;
			_torque = 0f;
			_angularImpulse = 0f;

			velocity *= 1f / (1f + drag * dt);
			angularVelocity *= 1f / (1f + angularDrag * dt);

			var t = transform;
			t.position += (Vector3)(velocity * dt);
			if (!freezeRotation && angularVelocity != 0f)
				t.rotation = Quaternion.Euler(0f, 0f, angularVelocity * dt) * t.rotation;
		}

		internal override void EngineCopyFrom(Component original, System.Func<Object, Object> remap)
		{
			var other = (Rigidbody2D)original;
			velocity = other.velocity;
			angularVelocity = other.angularVelocity;
			drag = other.drag;
			angularDrag = other.angularDrag;
			freezeRotation = other.freezeRotation;
		}
	}
}
