namespace Assets.Scripts.IOToolkit.Input.Interfaces
{
    public enum PS4Key
    {
        Square,
        X,
        Circle,
        Triangle,
        L1,
        R1,
        L2,
        R2,
        Share,
        Options,
        L3,
        R3,
        PS,
        PadPress,
        /// <summary>
        /// Members from LeftStickX onward name axes rather than buttons.
        /// </summary>
        LeftStickX,
        LeftStickY,
        DPadX,
        DPadY
    }
}
