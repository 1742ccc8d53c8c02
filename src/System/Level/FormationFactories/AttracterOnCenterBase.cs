/*
 * An attracter-row preset with one companion pair. It enters from the far middle-right spawn point
 * and holds at the central static point, with no spawn offset and attraction radius 5.
 */
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class AttracterOnCenterBase : AttractersInRowBase
    {
        public AttracterOnCenterBase()
            : base(new AttractersInRowConfig
            {
                SpawnPoint = ScreenHelpers.MiddleRightFarSpawnPoint,
                StaticPoint = ScreenHelpers.CentralStaticPoint,
                NumberOfCompaionPairs = 1,
                OffsetSpawn = Vector2.zero,
                AttractionRadius = 5
            })
        {
        }
    }
}
