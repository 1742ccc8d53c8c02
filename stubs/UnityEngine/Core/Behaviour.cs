// Stand-in for the UnityEngine API: Behaviour, a component that can be enabled and disabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool _enabled = true;

		public Behaviour()
		{
		}

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value)
					return;
				_enabled = value;
				Lifecycle.RefreshEnabled(this);
			}
		}

		internal override bool EnabledFlag
		{
			get { return _enabled; }
		}
	}
}
