/*
 * An attracter-row preset with one companion pair, placed at the bottom-center spawn and static
 * points; other settings keep the config defaults.
 */
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class AttracterOnBottomBase : AttractersInRowBase
    {
        public AttracterOnBottomBase()
            : base(new AttractersInRowConfig
            {
                SpawnPoint = ScreenHelpers.BottomCenterSpawnPoint,
                StaticPoint = ScreenHelpers.BottomCenterStaticPoint,
                NumberOfCompaionPairs = 1
            })
        {
        }
    }
}
