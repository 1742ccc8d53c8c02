using UnityEngine;

namespace Assets.Scripts.IOToolkit.Views
{
	/// <summary>
	/// A view component that removes itself, never its GameObject, Lifetime seconds after Start.
	/// </summary>
	public abstract class LifetimeAwareViewBase : ViewBase
	{
		protected LifetimeAwareViewBase()
		{
			Lifetime = -1;
		}

		/// <summary>
		/// In seconds of game time; -1 means no limit. Read at Start.
		/// </summary>
		public float Lifetime { get; set; }

		protected float CurrentTime
		{
			get { return Time.time; }
		}

		protected override void Start()
		{
			base.Start();

			if (Lifetime >= 0)
				Destroy(this, Lifetime);
		}
	}
}
