// Stand-in for the UnityEngine API: the event data passed to UI handlers.
namespace UnityEngine.EventSystems
{
	public enum MoveDirection
	{
		Left,
		Up,
		Right,
		Down,
		None
	}

	public abstract class AbstractEventData
	{
		private bool _used;

		public virtual bool used
		{
			get { return _used; }
		}

		public virtual void Use()
		{
			_used = true;
		}

		public virtual void Reset()
		{
			_used = false;
		}
	}

	public class BaseEventData : AbstractEventData
	{
		private readonly EventSystem _eventSystem;

		public BaseEventData(EventSystem eventSystem)
		{
			_eventSystem = eventSystem;
		}

		internal EventSystem EventSystemRef
		{
			get { return _eventSystem; }
		}

		/// <summary>The event system's current selection: the leaving object during Deselect, the arriving one during Select.</summary>
		public GameObject selectedObject
		{
			get { return _eventSystem == null ? null : _eventSystem.currentSelectedGameObject; }
			set
			{
				if (_eventSystem != null)
					_eventSystem.SetSelectedGameObject(value);
			}
		}
	}

	public class AxisEventData : BaseEventData
	{
		public AxisEventData(EventSystem eventSystem)
			: base(eventSystem)
		{
			moveVector = Vector2.zero;
			moveDir = MoveDirection.None;
		}

		public Vector2 moveVector { get; set; }

		public MoveDirection moveDir { get; set; }
	}
}
