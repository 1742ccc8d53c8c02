/*
 * Two enums: an area type with a single member, and path shapes such as Bezier, Z, static and
 * strafing.
 */
namespace Assets.Scripts.System.Pathing
{
    public enum AreaType
    {
        simpleEnemy
    }

    public enum PathType
    {
        Bezier,
        LinearHorizontal,
        TopLeftToBottomRight,
        Z,
        Static,
        HorizontalTransient,
        VerticalStrafing
    }
}
