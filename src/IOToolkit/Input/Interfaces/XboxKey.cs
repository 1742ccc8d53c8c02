/*
 * Gamepad inputs in one enum: face buttons, bumpers, menu buttons, stick clicks and D-pad
 * directions come first, followed by analog axes for the sticks, the D-pad and the triggers.
 */
namespace Assets.Scripts.IOToolkit.Input.Interfaces
{
    public enum XboxKey
    {
        A,
        B,
        X,
        Y,
        LeftBumper,
        RightBumper,
        BackButton,
        StartButton,
        LeftStickClick,
        RightStickClick,
        XboxButton,
        DPadUp,
        DPadDown,
        DPadLeft,
        DPadRight,
        LeftStickX,
        LeftStickY,
        RightStickX,
        RightStickY,
        DPadX,
        DPadY,
        Triggers,
        LeftTrigger,
        RightTrigger
    }
}
