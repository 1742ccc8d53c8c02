/*
 * Input state for gameplay and menus: movement axes, fire, dash, consumable and menu buttons, plus
 * hold controllers for the menu axes; IsEnabled and IsDashing are the only writable members.
 */
using Assets.Scripts.Unity.Services;

namespace Assets.Scripts.System.Services
{
    public interface IInputManager
    {
        bool IsEnabled { get; set; }
        bool IsDashing { get; set; }
        float MoveHorizontal { get; }
        float MoveVertical { get; }
        bool FireSimple { get; }
        bool FireSimpleUp { get; }
        bool FireSimpleDown { get; }
        bool Dash { get; }
        bool EscapePressed { get; }
        bool StartMenuPressed { get; }
        bool ConsumableActivate { get; }
        bool ConsumableCycleRight { get; }
        bool ConsumableCycleLeft { get; }

        //---- menu inputs
        bool Ok { get;} //X on keyboard or A on controller
        /// <summary>
        /// Menu axes are exposed as AxisHoldController objects rather than as floats like
        /// MoveHorizontal.
        /// </summary>
        AxisHoldController VerticalAxis { get; }
        AxisHoldController HorizontalAxis { get; }

    }
}
