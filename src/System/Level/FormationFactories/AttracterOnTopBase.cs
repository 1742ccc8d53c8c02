/*
 * An attracter-row preset with one companion pair at the top-center spawn and static points; other
 * settings keep the config defaults.
 */
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class AttracterOnTopBase : AttractersInRowBase
    {
        public AttracterOnTopBase()
            : base(new AttractersInRowConfig
            {
                SpawnPoint = ScreenHelpers.TopCenterSpawnPoint,
                StaticPoint = ScreenHelpers.TopCenterStaticPoint,
                NumberOfCompaionPairs = 1
            })
        {
        }
    }
}
