/*
 * Picks which input interface descriptor InputController should use, from the names of the
 * joysticks Unity reports. Each Update lowercases every connected name and looks it up in a
 * name-to-descriptor table filled by RegisterInterfaces. The first exact match becomes the active
 * interface. Names with no match are resolved by keyword, or else mapped to the generic
 * descriptor, and then added to the table so later lookups match exactly. When no joystick is
 * connected, the active interface is cleared so InputController falls back to its default.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Input.Interfaces.Model;
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.IOToolkit.Input
{
	public class ControllerInterfaceBroker : ViewBase
	{
		public int CheckForControllersPeriod = 1;

		private float _nextCheckTime;

		private Dictionary<string, InputInterfaceDescriptor> _availableControllers = new Dictionary<string, InputInterfaceDescriptor>();
		private InputInterfaceDescriptor _genericInterface;

		public ControllerInterfaceBroker()
		{
		}

		protected void RegisterGenericInterface(InputInterfaceDescriptor genericInterface)
		{
			_genericInterface = genericInterface;
		}

		/// <summary>
		/// Dictionary.Add throws on a name that is already registered. Lookups use the lowercased
		/// joystick name, so only lowercase entries in Names can ever match exactly.
		/// </summary>
		protected void RegisterInterfaces(params InputInterfaceDescriptor[] inputs)
		{
			foreach (var d in inputs)
			foreach (var n in d.Names)
				_availableControllers.Add(n, d);
		}

		private void Update()
		{
			if (Time.time < _nextCheckTime)
				return;

			var connectedControllers = GetConnectedControllers();
			// Passing null makes InputController.ActiveInterfaceDescriptor return the default
			// descriptor. It does not raise ActiveInterfaceChanged.
			if (connectedControllers.Count == 0)
			{
				InputController.SetActiveInterface(null); // reset interface to default
				return;
			}

			var noInterface = new List<string>();
			foreach (var c in connectedControllers)
			{
				var cLower = c.ToLower();
				if (_availableControllers.ContainsKey(cLower))
				{
					var descriptor = _availableControllers[cLower];

					// ActiveInterfaceDescriptor falls back to the default, so a descriptor equal
					// to the default also counts as active here.
					if (descriptor == InputController.ActiveInterfaceDescriptor) // it's already active
						return;

					InputController.SetActiveInterface(descriptor);
					InterfaceConnected(cLower, descriptor.Interface);
					Debug.Log("Activated " + descriptor.PrettyName);
					// Only the first known name is used. Unknown names seen before it are dropped,
					// so a known controller always wins over unknown ones.
					return;
				}
				noInterface.Add(cLower);
			}

			// Each unknown name activates its own descriptor in turn, so the last one processed
			// ends up active.
			foreach (var c in noInterface)
			{
				FindInterfaceForController(c);
			}
		}

		protected virtual List<string> GetConnectedControllers()
		{
			// Empty entries are removed because Unity reports disconnected joystick slots as empty
			// names.
			return UnityEngine.Input.GetJoystickNames().Where(j => !string.IsNullOrEmpty(j)).ToList();
		}

		private void FindInterfaceForController(string controllerName)
		{
			foreach (var keywordable in _availableControllers.Values)
				if (keywordable.Keywords.Any(controllerName.Contains))
				{
					AddToAvailableControllersAndActivate(controllerName, keywordable);
					Debug.Log("Activated after keyword " + keywordable.PrettyName);
					return;
				}

			AddToAvailableControllersAndActivate(controllerName, _genericInterface);
			Debug.Log("Activated generic " + _genericInterface.PrettyName + " " + controllerName);
		}

		private void AddToAvailableControllersAndActivate(string controllerName, InputInterfaceDescriptor descriptor)
		{
			// The guard keeps Add from throwing if the name was already registered.
			if (!_availableControllers.ContainsKey(controllerName))
				_availableControllers.Add(controllerName, descriptor);

			InputController.SetActiveInterface(descriptor);
			InterfaceConnected(controllerName, descriptor.Interface);
		}

		/// <summary>
		/// Hook for subclasses, called with the lowercased controller name after each activation.
		/// </summary>
		protected virtual void InterfaceConnected(string controllerName, IInputInterface input)
		{
		}
	}
}
