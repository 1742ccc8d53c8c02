// Stand-in for the UnityEngine API: BaseInputModule, PointerInputModule and StandaloneInputModule,
// the keyboard and gamepad part only (no pointer).
namespace UnityEngine.EventSystems
{
	/// <summary>
	/// This stub has no module switching: Unity's BaseInputModule also has IsModuleSupported,
	/// ShouldActivateModule, ActivateModule, DeactivateModule and UpdateModule, through which the
	/// event system picks its current module.
	/// </summary>
	public abstract class BaseInputModule : UIBehaviour
	{
		private EventSystem _eventSystem;
		private BaseEventData _baseEventData;
		private AxisEventData _axisEventData;

		protected BaseInputModule()
		{
		}

		/// <summary>The EventSystem on the module's own GameObject, looked up on first use.</summary>
		protected EventSystem eventSystem
		{
			get
			{
				if (_eventSystem == null && !(gameObject is null))
					_eventSystem = GetComponent<EventSystem>();
				return _eventSystem;
			}
		}

		public abstract void Process();

		protected virtual BaseEventData GetBaseEventData()
		{
			if (_baseEventData == null || !ReferenceEquals(_baseEventData.EventSystemRef, eventSystem))
				_baseEventData = new BaseEventData(eventSystem);
			_baseEventData.Reset();
			return _baseEventData;
		}

		protected virtual AxisEventData GetAxisEventData(float x, float y, float moveDeadZone)
		{
			if (_axisEventData == null || !ReferenceEquals(_axisEventData.EventSystemRef, eventSystem))
				_axisEventData = new AxisEventData(eventSystem);
			_axisEventData.Reset();
			_axisEventData.moveVector = new Vector2(x, y);
			_axisEventData.moveDir = DetermineMoveDirection(x, y, moveDeadZone);
			return _axisEventData;
		}

		private static MoveDirection DetermineMoveDirection(float x, float y, float deadZone)
		{
			if (new Vector2(x, y).sqrMagnitude < deadZone * deadZone)
				return MoveDirection.None;
			if (Mathf.Abs(x) > Mathf.Abs(y))
				return x > 0 ? MoveDirection.Right : MoveDirection.Left;
			return y > 0 ? MoveDirection.Up : MoveDirection.Down;
		}

		internal BaseEventData BaseEventDataForEngine()
		{
			return GetBaseEventData();
		}

		internal AxisEventData AxisEventDataForEngine(float x, float y, float moveDeadZone)
		{
			return GetAxisEventData(x, y, moveDeadZone);
		}

		internal EventSystem EventSystemForEngine()
		{
			return eventSystem;
		}
	}

	public abstract class PointerInputModule : BaseInputModule
	{
		protected PointerInputModule()
		{
		}
	}

	public class StandaloneInputModule : PointerInputModule
	{
		private float _prevActionTime;
		private Vector2 _lastMoveVector;
		private int _consecutiveMoveCount;

		protected StandaloneInputModule()
		{
			horizontalAxis = "Horizontal";
			verticalAxis = "Vertical";
			submitButton = "Submit";
			cancelButton = "Cancel";
			inputActionsPerSecond = 10f;
			repeatDelay = 0.5f;
		}

		public string horizontalAxis { get; set; }

		public string verticalAxis { get; set; }

		public string submitButton { get; set; }

		public string cancelButton { get; set; }

		public float inputActionsPerSecond { get; set; }

		public float repeatDelay { get; set; }

		/// <summary>
		/// Update event to the selection; then, with navigation events on, a move from the raw axes and,
		/// if neither was used, submit or cancel.
		/// </summary>
		public override void Process()
		{
			var system = EventSystemForEngine();
			if (system == null)
				return;
			var used = SendUpdateEvent(system);
			if (system.sendNavigationEvents)
			{
				if (!used)
					used |= SendMoveEvent(system);
				if (!used)
					SendSubmitEvent(system);
			}
		}

		private bool SendUpdateEvent(EventSystem system)
		{
			if (system.currentSelectedGameObject == null)
				return false;
			var data = BaseEventDataForEngine();
			ExecuteEvents.Execute(system.currentSelectedGameObject, data, ExecuteEvents.updateSelectedHandler);
			return data.used;
		}

		private bool SendSubmitEvent(EventSystem system)
		{
			if (system.currentSelectedGameObject == null)
				return false;
			var data = BaseEventDataForEngine();
			if (Input.GetButtonDown(submitButton))
				ExecuteEvents.Execute(system.currentSelectedGameObject, data, ExecuteEvents.submitHandler);
			if (Input.GetButtonDown(cancelButton))
				ExecuteEvents.Execute(system.currentSelectedGameObject, data, ExecuteEvents.cancelHandler);
			return data.used;
		}

		/// <summary>
		/// A move fires at once on a new press, then after repeatDelay while held in a similar
		/// direction, then at inputActionsPerSecond, all on unscaled time.
		/// </summary>
		private bool SendMoveEvent(EventSystem system)
		{
			var time = Time.unscaledTime;
			// The raw axes are used as they are here; Unity's module snaps an axis to -1 or 1 on
			// the frame its button goes down.
			var movement = new Vector2(Input.GetAxisRaw(horizontalAxis), Input.GetAxisRaw(verticalAxis));
			if (Mathf.Approximately(movement.x, 0f) && Mathf.Approximately(movement.y, 0f))
			{
				_consecutiveMoveCount = 0;
				_lastMoveVector = Vector2.zero;
				return false;
			}

			var similarDir = Vector2.Dot(movement, _lastMoveVector) > 0;
			var allow = Input.GetButtonDown(horizontalAxis) || Input.GetButtonDown(verticalAxis) || _consecutiveMoveCount == 0;
			if (!allow)
			{
				if (similarDir && _consecutiveMoveCount == 1)
					allow = time > _prevActionTime + repeatDelay;
				else
					allow = time > _prevActionTime + 1f / inputActionsPerSecond;
			}
			if (!allow)
				return false;

			var data = AxisEventDataForEngine(movement.x, movement.y, 0.6f);
			if (system.currentSelectedGameObject != null)
				ExecuteEvents.Execute(system.currentSelectedGameObject, data, ExecuteEvents.moveHandler);
			if (!similarDir)
				_consecutiveMoveCount = 0;
			_consecutiveMoveCount++;
			_prevActionTime = time;
			_lastMoveVector = movement;
			return data.used;
		}
	}
}
