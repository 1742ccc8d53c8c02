// Stand-in for the UnityEngine API: EventSystem, which holds the UI selection and runs its input
// module once per frame.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour
	{
		// Enabled event systems, the most recently enabled last.
		private static readonly List<EventSystem> s_Enabled = new List<EventSystem>();

		private GameObject _currentSelected;
		private bool _selectionGuard;

		public EventSystem()
		{
			sendNavigationEvents = true;
		}

		/// <summary>The most recently enabled event system, or null.</summary>
		public static EventSystem current
		{
			get
			{
				for (var i = s_Enabled.Count - 1; i >= 0; i--)
				{
					if (s_Enabled[i])
						return s_Enabled[i];
					s_Enabled.RemoveAt(i);
				}
				return null;
			}
		}

		public bool sendNavigationEvents { get; set; }

		public GameObject currentSelectedGameObject
		{
			get { return _currentSelected; }
		}

		/// <summary>
		/// Sends Deselect to the old selection, sets the new one, then sends it Select. Selecting the
		/// current selection does nothing; a call from inside a handler is refused.
		/// </summary>
		public void SetSelectedGameObject(GameObject selected)
		{
			if (_selectionGuard)
			{
				Debug.LogError("Attempting to select " + (selected == null ? "null" : selected.name) + " while already selecting an object.");
				return;
			}
			if (selected == _currentSelected && ReferenceEquals(selected, _currentSelected))
				return;
			_selectionGuard = true;
			try
			{
				var data = new BaseEventData(this);
				ExecuteEvents.Execute(_currentSelected, data, ExecuteEvents.deselectHandler);
				_currentSelected = selected;
				ExecuteEvents.Execute(_currentSelected, data, ExecuteEvents.selectHandler);
			}
			finally
			{
				_selectionGuard = false;
			}
		}

		internal override void EngineEnable()
		{
			base.EngineEnable();
			s_Enabled.Remove(this);
			s_Enabled.Add(this);
		}

		internal override void EngineDisable()
		{
			base.EngineDisable();
			s_Enabled.Remove(this);
		}

		internal override void EngineDestroy()
		{
			base.EngineDestroy();
			s_Enabled.Remove(this);
		}

		/// <summary>The Update phase's last step: the current event system processes its first enabled input module.</summary>
		internal static void ProcessCurrent()
		{
			var system = current;
			if (system is null)
				return;
			foreach (var module in system.GetComponents<BaseInputModule>())
			{
				if (module.IsActiveAndEnabled())
				{
					module.Process();
					return;
				}
			}
		}

		/// <summary>Forgets every event system (the host's reset).</summary>
		internal static void ResetAll()
		{
			s_Enabled.Clear();
		}
	}
}
