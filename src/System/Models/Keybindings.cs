/*
 * Holds input binding names as string constants and gathers all thirteen into Controls for code
 * that must go through every binding.
 */
namespace Assets.Scripts.System.Models
{
    public static class Keybindings
    {
        public const string Horizontal = "Horizontal";
        public const string Vertical = "Vertical";

        public const string FireProjectile = "FireProjectile";
        public const string FireConsumable = "FireConsumable";

        public const string CycleConsumable = "CycleConsumable";

        public const string Dash = "Dash";

        public const string Submit = "Submit";
        public const string Cancel = "Cancel";
        public const string StartMenu = "StartMenu";

        public const string Up = "Up";
        public const string Down = "Down";
        public const string Left = "Left";
        public const string Right = "Right";

        /// <summary>
        /// Lists each constant above once, directional names first. A new constant appears here
        /// only if it is added to this array as well.
        /// </summary>
        public static readonly string[] Controls =
    {
        Up, 
        Down,
        Left,
        Right,
        Horizontal,
        Vertical,
        FireProjectile,
        FireConsumable,
        CycleConsumable,
        Dash,
        Submit,
        Cancel,
        StartMenu
    };
    }
}
