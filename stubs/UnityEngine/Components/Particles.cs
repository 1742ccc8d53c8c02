// Stand-in for the UnityEngine API: ParticleSystem with its shape module, and the legacy
// ParticleEmitter and Particle. Nothing is simulated; the values are only stored.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		private float _shapeRadius = 1f;

		public ParticleSystem()
		{
			startSpeed = 5f;
			startLifetime = 5f;
		}

		public ShapeModule shape
		{
			get { return new ShapeModule(this); }
		}

		public float startSpeed { get; set; }

		public float startLifetime { get; set; }

		/// <summary>A view onto its system: writes through a copy of the struct reach the system.</summary>
		public struct ShapeModule
		{
			private readonly ParticleSystem _system;

			internal ShapeModule(ParticleSystem system)
			{
				_system = system;
			}

			public float radius
			{
				get { return _system._shapeRadius; }
				set { _system._shapeRadius = value; }
			}
		}
	}

	public struct Particle
	{
		public Vector3 position { get; set; }

		public float energy { get; set; }

		public Color color { get; set; }
	}

	public sealed class ParticleEmitter : Component
	{
		private readonly List<Particle> _particles = new List<Particle>();

		public ParticleEmitter()
		{
			emit = true;
		}

		public bool emit { get; set; }

		/// <summary>Reading returns a copy; assigning replaces them all, and null clears them.</summary>
		public Particle[] particles
		{
			get { return _particles.ToArray(); }
			set
			{
				_particles.Clear();
				if (value != null)
					_particles.AddRange(value);
			}
		}

		public void Emit(int count)
		{
			for (var i = 0; i < count; i++)
				_particles.Add(new Particle { energy = 1f, color = Color.white });
		}
	}
}
