/*
 * Logical game actions and menu directions, with None at zero.
 */
namespace Assets.Scripts.System.Input
{
    public enum GameKey
    {
        None,
        Move,
        FireProjectile,
        FireConsumable,
        CycleConsumable,
        Dash,
        Submit,
        StartMenu,
        Up,
        Down,
        Left,
        Right,
        Cancel
    }
}
