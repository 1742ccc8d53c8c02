/*
 * Kinds of level: None is 0, Regular is pinned to 1, and the rest count up to Unknown at 6.
 */
namespace Assets.Scripts.System.Models.Levels
{
    public enum LevelType
    {
        None,
        Regular = 1,
        Boss, 
        FinalBoss,
        Merchant,
        ShipUnlock, 
        Unknown
    }
}
