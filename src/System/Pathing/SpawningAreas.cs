/*
 * Screen regions for spawning, covering each side and corner plus wide variants, along with a
 * Custom entry and RandomWide.
 */
namespace Assets.Scripts.System.Pathing
{
    public enum SpawningAreas 
    { 
        RightSide, 
        WideRightSide,
        RightUpperSide,
        RightLowerSide,
        LeftSide,
        WideLeftSide,     
        WideUpperSide,     
        WideLowerSide,

        WideLowerPositiveSide,
        WideLowerNegativeSide,

        UpperRightSide,
        UpperLeftSide,
        LowerRightSide,
        LowerLeftSide,

        Custom, //random area spawn, will return zero on call
        RandomWide
    }
}
