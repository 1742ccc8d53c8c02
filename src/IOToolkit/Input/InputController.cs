/*
 * Unity UI input module that merges two input sources: a default interface, initially a
 * UnityInterfaceDescriptor, and an optional active interface chosen at runtime. Static members
 * forward to the single instance stored in Self during Awake. Button queries are true if either
 * interface reports the button, and axis queries add the two values together. Process drives UI
 * navigation: it runs the stock StandaloneInputModule logic when the default is a
 * UnityInputInterface, and a custom update/move/submit sequence otherwise, then repeats that
 * sequence for the active interface. Disable makes every query return false or 0 and makes Process
 * do nothing.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.Input.Interfaces;
using Assets.Scripts.IOToolkit.Input.Interfaces.Model;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = System.Object;

namespace Assets.Scripts.IOToolkit.Input
{
	public class InputController : StandaloneInputModule
	{
		/// <summary>
		/// Raised by SetDefaultInterface and SetActiveInterface only when the descriptor passed in
		/// is non-null.
		/// </summary>
		public static event Action ActiveInterfaceChanged;

		public const string JoystickButton0 = "joystick button 0";
		public const string JoystickButton1 = "joystick button 1";
		public const string JoystickButton2 = "joystick button 2";
		public const string JoystickButton3 = "joystick button 3";
		public const string JoystickButton4 = "joystick button 4";
		public const string JoystickButton5 = "joystick button 5";
		public const string JoystickButton6 = "joystick button 6";
		public const string JoystickButton7 = "joystick button 7";
		public const string JoystickButton8 = "joystick button 8";
		public const string JoystickButton9 = "joystick button 9";
		public const string JoystickButton10 = "joystick button 10";
		public const string JoystickButton11 = "joystick button 11";
		public const string JoystickButton12 = "joystick button 12";
		public const string JoystickButton13 = "joystick button 13";
		public const string JoystickButton14 = "joystick button 14";
		public const string JoystickButton15 = "joystick button 15";
		public const string JoystickButton16 = "joystick button 16";
		public const string JoystickButton17 = "joystick button 17";
		public const string JoystickButton18 = "joystick button 18";
		public const string JoystickButton19 = "joystick button 19";

		public const string Axis3 = "Axis3";
		public const string Axis4 = "Axis4";
		public const string Axis5 = "Axis5";
		public const string Axis6 = "Axis6";
		public const string Axis7 = "Axis7";
		public const string Axis8 = "Axis8";
		public const string Axis9 = "Axis9";
		public const string Axis10 = "Axis10";

		public const string AxisX = "AxisX";
		public const string AxisY = "AxisY";
		public static InputInterfaceDescriptor ActiveInterfaceDescriptor => Self._activeInterfaceDescriptor ?? Self._defaultInterfaceDescriptor;

		public static Dictionary<string, int> ActionGroups => Self._actionGroups;
		/// <summary>
		/// Maps action names to group numbers. It is only assigned by SetDefaultInterface, which
		/// must run before GetActionGroup or AreOfSameGroup are used.
		/// </summary>
		private Dictionary<string, int> _actionGroups { get; set; }
		public const string Up = "Up";
		public const string Down = "Down";
		public const string Left = "Left";
		public const string Right = "Right";
		public const string HorizontalAxis = "Horizontal";
		public const string VerticalAxis = "Vertical";

		private InputInterfaceDescriptor _defaultInterfaceDescriptor;
		private InputInterfaceDescriptor _activeInterfaceDescriptor;

		public IInputInterface DefaultInterface => _defaultInterfaceDescriptor != null ? _defaultInterfaceDescriptor.Interface : null;
		public IInputInterface ActiveInterface => _activeInterfaceDescriptor != null ? _activeInterfaceDescriptor.Interface : null;

		/// <summary>
		/// Every static member dereferences this, so none can be called before some instance has
		/// run Awake.
		/// </summary>
		private static InputController Self;
		/// <summary>
		/// Group returned for actions missing from the map. It counts as matching every group.
		/// </summary>
		public const int InclusiveGroup = -1;

		private InputController()
		{
			_defaultInterfaceDescriptor = new UnityInterfaceDescriptor();
		}

		private void Awake()
		{
			// The first instance to wake is kept; later instances do not replace it.
			Self = Self ?? this;
		}

		public static void SetDefaultInterface(InputInterfaceDescriptor input, Dictionary<string, int> actionGroup)
		{
			Self._defaultInterfaceDescriptor = input;
			Self._actionGroups = actionGroup;
			if (input != null)
				OnActiveInterfaceChanged();
		}

		/// <summary>
		/// With groups {"Jump":1,"Fire":2}, Jump and Fire give 1 and 2, so the result is false.
		/// Jump and an unmapped "Pause" give 1 and -1, so the result is true.
		/// </summary>
		public static bool AreOfSameGroup(string action1, string action2)
		{
			var group1 = GetActionGroup(action1);
			var group2 = GetActionGroup(action2);

			return group1 == group2 || group1 == InclusiveGroup || group2 == InclusiveGroup;
		}

		public static int GetActionGroup(string action)
		{
			return ActionGroups.ContainsKey(action) ? ActionGroups[action] : InclusiveGroup;
		}

		public static void SetActiveInterface(InputInterfaceDescriptor input)
		{
			Self._activeInterfaceDescriptor = input;
			if (input != null)
				OnActiveInterfaceChanged();
		}

		public static bool GetButtonDown(string button)
		{
			return Self.GetButtonDownInternal(button);
		}

		public static bool GetButtonUp(string button)
		{
			return Self.GetButtonUpInternal(button);
		}

		// Get the value of the axis requested - sum of both interfaces
		public static float GetAxis(string axisName)
		{
			return Self.GetAxisInternal(axisName);
		}

		public static float GetAxisRaw(string axisName)
		{
			return Self.GetAxisRawInternal(axisName);
		}

		/// <summary>
		/// Unlike GetAxisRaw, this does not add the two interfaces. It prefers a non-zero value
		/// from the active interface and reports which source was used.
		/// </summary>
		public static float GetAxisRawAndType(string axisName, out bool isDefaultInterface)
		{
			return Self.GetAxisRawAndTypeInternal(axisName, out isDefaultInterface);
		}

		public static bool GetButton(string button)
		{
			return Self.GetButtonInternal(button);
		}


		private bool GetButtonDownInternal(string button)
		{
			// Each interface is null-checked, and either one reporting the button is enough.
			return _isActive && ((DefaultInterface != null && DefaultInterface.GetButtonDown(button)) ||
			                     (ActiveInterface != null && ActiveInterface.GetButtonDown(button)));
		}

		private bool GetButtonUpInternal(string button)
		{
			return _isActive && ((DefaultInterface != null && DefaultInterface.GetButtonUp(button)) ||
			                     (ActiveInterface != null && ActiveInterface.GetButtonUp(button)));
		}

		private bool GetButtonInternal(string button)
		{
			return _isActive && ((DefaultInterface != null && DefaultInterface.GetButton(button)) || (ActiveInterface != null && ActiveInterface.GetButton(button)));
		}

		private float GetAxisInternal(string axisName)
		{
			if (!_isActive)
				return 0;
			// The values are not clamped. If both interfaces report 1, the result is 2.
			return (DefaultInterface == null ? 0 : DefaultInterface.GetAxis(axisName)) + (ActiveInterface == null ? 0 : ActiveInterface.GetAxis(axisName));
		}

		private float GetAxisRawInternal(string axisName)
		{
			if (!_isActive)
				return 0;
			return (DefaultInterface == null ? 0 : DefaultInterface.GetAxisRaw(axisName)) + (ActiveInterface == null ? 0 : ActiveInterface.GetAxisRaw(axisName));
		}

		private float GetAxisRawAndTypeInternal(string axisName, out bool isDefaultInterface)
		{
			if (!_isActive)
			{
				isDefaultInterface =  false;
				return 0;
			}

			isDefaultInterface = true;

			float result = 0;
			if (ActiveInterface != null)
			{
				result = ActiveInterface.GetAxisRaw(axisName);
				// isDefaultInterface stays true whenever the active interface reads 0, even if the
				// default also reads 0. For example, active 0 and default -1 return -1 with true;
				// active 0.5 returns 0.5 with false.
				isDefaultInterface = result == 0;
			}

			if (result == 0 && DefaultInterface != null)
			{ 
				result = DefaultInterface.GetAxisRaw(axisName);
			} 
			return result;
		}

		public override void Process()
		{
			if (!_isActive)
				return;

			// Only a Unity-backed default uses the base module's pointer and navigation handling;
			// any other default goes through the custom path.
			if (DefaultInterface is UnityInputInterface)
			{
				base.Process();
			}
			else if (DefaultInterface != null)
				ProcessInterface(DefaultInterface);

			if (ActiveInterface != null)
				ProcessInterface(ActiveInterface);
		}

		/// <summary>
		/// Runs three steps in order: update-selected, then move, then submit/cancel. Each later
		/// step runs only if no earlier step marked its event data as used. Move and submit also
		/// require the event system to allow navigation events.
		/// </summary>
		private void ProcessInterface(IInputInterface activeInterface)
		{
			var usedSelectedObject = SendUpdateEventToSelectedObjectCustom(activeInterface);

			if (eventSystem.sendNavigationEvents)
			{
				if (!usedSelectedObject)
					usedSelectedObject |= SendMoveEventToSelectedObjectCustom(activeInterface);

				if (!usedSelectedObject)
					SendSubmitEventToSelectedObjectCustom(activeInterface);
			}
		}

		protected bool SendSubmitEventToSelectedObjectCustom(IInputInterface input)
		{
			if (eventSystem.currentSelectedGameObject == null)
				return false;

			var data = GetBaseEventData();
			// Submit and cancel are both checked and can both fire on the same event data in one
			// frame.
			if (input.GetButtonDown(submitButton))
				ExecuteEvents.Execute(eventSystem.currentSelectedGameObject, data, ExecuteEvents.submitHandler);

			if (input.GetButtonDown(cancelButton))
				ExecuteEvents.Execute(eventSystem.currentSelectedGameObject, data, ExecuteEvents.cancelHandler);
			return data.used;
		}

		protected bool SendUpdateEventToSelectedObjectCustom(IInputInterface input)
		{
			if (eventSystem.currentSelectedGameObject == null)
				return false;

			var data = GetBaseEventData();
			ExecuteEvents.Execute(eventSystem.currentSelectedGameObject, data, ExecuteEvents.updateSelectedHandler);
			return data.used;
		}

		/// <summary>
		/// Calculate and send a move event to the current selected object.
		/// </summary>
		/// <returns>If the move event was used by the selected object.</returns>

		protected bool SendMoveEventToSelectedObjectCustom(IInputInterface input)
		{
			// Unscaled time keeps key repeat working while Time.timeScale is 0.
			float time = Time.unscaledTime;
			Vector2 movement = GetRawMoveVector(input);
			if (Mathf.Approximately(movement.x, 0f) && Mathf.Approximately(movement.y, 0f))
			{
				// Resetting the count means the next non-zero input is treated as a fresh press.
				_consecutiveMoveCount = 0;
				return false;
			}

			// If user pressed key again, always allow event
			bool allow = input.GetButtonDown(horizontalAxis) || input.GetButtonDown(verticalAxis);
			// A positive dot product means the new direction is within 90 degrees of the last one.
			bool similarDir = (Vector2.Dot(movement, _lastMoveVector) > 0);
			if (!allow)
			{
				// Otherwise, user held down key or axis.
				// If direction didn't change at least 90 degrees, wait for delay before allowing consecutive event.
				if (similarDir && _consecutiveMoveCount == 1)
					allow = (time > _prevActionTime + repeatDelay);
				// If direction changed at least 90 degree, or we already had the delay, repeat at repeat rate.
				else
					allow = (time > _prevActionTime + 1f / inputActionsPerSecond);
			}

			if (!allow)
				return false;

			// 0.6 is the dead zone GetAxisEventData uses when turning the vector into a
			// MoveDirection.
			var axisEventData = GetAxisEventData(movement.x, movement.y, 0.6f);
			ExecuteEvents.Execute(eventSystem.currentSelectedGameObject, axisEventData, ExecuteEvents.moveHandler);

			// Holding a direction gives this sequence: the first move sets the count to 1, the
			// next waits repeatDelay (for example 0.5 s), and later moves come every
			// 1/inputActionsPerSecond (for example 0.1 s at 10). Turning by 90 degrees or more
			// restarts the count, so the repeat delay applies again.
			if (!similarDir)
				_consecutiveMoveCount = 0;

			_consecutiveMoveCount++;
			_prevActionTime = time;
			_lastMoveVector = movement;

			return axisEventData.used;
		}

		private Vector2 GetRawMoveVector(IInputInterface input)
		{
			Vector2 move = Vector2.zero;
			move.x = input.GetAxisRaw(horizontalAxis);
			move.y = input.GetAxisRaw(verticalAxis);

			// The snap to -1 or 1 checks button-down on both merged interfaces, not only on input,
			// so a press on either one snaps this interface's value.
			if (GetButtonDownInternal(horizontalAxis))
			{
				if (move.x < 0)
					move.x = -1f;
				if (move.x > 0)
					move.x = 1f;
			}
			if (GetButtonDownInternal(verticalAxis))
			{
				if (move.y < 0)
					move.y = -1f;
				if (move.y > 0)
					move.y = 1f;
			}
			return move;
		}

		private bool _isActive = true;

		public static void Disable()
		{
			Self._isActive = false;
		}

		public static void Enable()
		{
			Self._isActive = true;
		}

		private static void OnActiveInterfaceChanged()
		{
			ActiveInterfaceChanged?.Invoke();
		}

		/// <summary>
		/// This repeat state is shared by the default and active interfaces, since both are
		/// processed in the same Process call.
		/// </summary>
		private int _consecutiveMoveCount;
		private Vector2 _lastMoveVector;
		private float _prevActionTime;
	}
}
