/*
 * Boots the game with the input objects added, then reads IInputManager from the current context
 * while keys, axes and joystick names change. The first test drives the game from the keyboard,
 * then from a connected pad. It checks that the connection reaches the analytics server and that
 * input falls back to the keyboard when the pad goes. The second test checks how pad names pick a
 * layout, and the third checks how menu steps gate and repeat a stick push.
 */
using System;
using System.Linq;
using System.Text.Json;
using Assets.Scripts.IOToolkit.Input;
using Assets.Scripts.System.Input;
using Assets.Scripts.System.Services;
using Assembly_CSharp.Tests.Menus;
using PlayerHost;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Input
{
    public class InputInterfaceTests
    {
        /// <summary>
        /// Boots, adds the input objects, runs one step so they start, then takes the input manager
        /// from the binder.
        /// </summary>
        private static IInputManager Boot()
        {
            GameBoot.Start();
            SceneParts.AddInput();
            Engine.Step();
            return GameBoot.Get<IInputManager>();
        }

        [Fact]
        public void KeyboardThenAConnectedPadDriveTheGameAndThePadIsReported()
        {
            var input = Boot();
            StandInInput.Hold(KeyCode.X);
            StandInInput.Hold(KeyCode.D);
            StandInInput.Hold(KeyCode.Escape);
            // StartMenuPressed is true on the first step and false 0.2 seconds later with the same
            // keys still held, while FireSimple stays true for as long as fire is held.
            Engine.Step();

            Assert.True(input.FireSimple);
            Assert.True(input.StartMenuPressed);
            Assert.True(input.EscapePressed);
            Engine.RunFor(0.2f);
            Assert.False(input.StartMenuPressed);
            Assert.True(input.FireSimple);
            Assert.Equal(1f, input.MoveHorizontal);

            StandInInput.ReleaseAll();
            var server = GameHost.AnalyticsServer;
            // Connect events already received are counted first, so the wait below only counts new
            // ones.
            var reported = server.Events.Count(e => IsConnected(e));
            // The engine keeps an empty name for an unplugged joystick slot.
            StandInInput.SetJoystickNames("", "Wireless Controller");
            Engine.RunFor(0.2f);
            StandInInput.Hold("joystick button 7");
            StandInInput.Hold("joystick button 1");
            StandInInput.SetAxis("AxisX", -0.5f);
            Engine.Step();

            // The pad named Wireless Controller is given the PS4 layout, and its buttons and axis
            // drive the same inputs as the keyboard.
            Assert.Equal("PS4 Controller", InputController.ActiveInterfaceDescriptor.PrettyName);
            Assert.True(input.FireSimple);
            Assert.True(input.Dash);
            Assert.True(input.Ok);
            Assert.Equal(-0.5f, input.MoveHorizontal);
            // Analytics requests arrive off the frame loop, so this waits in real time for at
            // least two more connect events.
            Assert.True(GameBoot.WaitFor(() => server.Events.Count(e => IsConnected(e)) >= reported + 2));

            // With no joystick names left, input returns to the keyboard and the pad's held button
            // no longer fires.
            StandInInput.SetJoystickNames();
            Engine.Step();
            Assert.Equal("Keyboard", InputController.ActiveInterfaceDescriptor.PrettyName);
            Assert.False(input.FireSimple);
        }

        [Fact]
        public void PadsMatchByNameThenByKeywordInAnyCaseElseTheGenericLayout()
        {
            var input = Boot();

            // Sony DS4 Pad matches by a keyword in a different case rather than by exact name, and
            // Acme Gamepad matches nothing, so it gets the generic layout.
            foreach (var pad in new[]
                     {
                         ("Controller (XBOX 360 For Windows)", "XBox 360 Controller"),
                         ("Sony DS4 Pad", "PS4 Controller"),
                         ("Acme Gamepad", "Generic Controller")
                     })
            {
                StandInInput.SetJoystickNames(pad.Item1);
                Engine.Step();
                Assert.Equal(pad.Item2, InputController.ActiveInterfaceDescriptor.PrettyName);
            }

            // On the generic layout, button 5 opens the start menu.
            StandInInput.Hold("joystick button 5");
            Engine.Step();
            Assert.True(input.StartMenuPressed);
        }

        [Fact]
        public void MenuStepsWaitForAFirmStickPushThenRepeatAtTheHoldRate()
        {
            var input = Boot();
            StandInInput.SetJoystickNames("Wireless Controller");
            Engine.Step();

            // A push of 0.3 is too weak to give a step.
            StandInInput.SetAxis("AxisX", 0.3f);
            Engine.Step();
            Assert.Equal(0f, input.HorizontalAxis.GetAxis(2));

            // A push of 0.9 gives one step, 0 on the next step while still held, and a repeat
            // after half a second of holding.
            StandInInput.SetAxis("AxisX", 0.9f);
            Engine.Step();
            Assert.Equal(0.9f, input.HorizontalAxis.GetAxis(2));
            Engine.Step();
            Assert.Equal(0f, input.HorizontalAxis.GetAxis(2));
            Engine.RunFor(0.5f);
            Assert.Equal(0.9f, input.HorizontalAxis.GetAxis(2));
        }

        /// <summary>
        /// Picks out this pad's connect events by their event_id.
        /// </summary>
        private static bool IsConnected(JsonElement e)
        {
            return e.TryGetProperty("event_id", out var id) && id.ToString() == "Meta:PS4ControllerDefaultInterface:wireless controller";
        }
    }
}
