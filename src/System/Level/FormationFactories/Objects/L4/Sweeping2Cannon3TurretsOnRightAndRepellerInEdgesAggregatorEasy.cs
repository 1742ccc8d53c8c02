/*
 * Configures the inherited turrets-and-repeller aggregator for level four. It uses three
 * TurretHex2 turrets and one attracter pair with offset (4.5, 0) and radius 4. No behaviour is
 * added.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L4
{
    public class Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorEasy
        : Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorBase
    {
        public Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorEasy() :
            base(Constants.LevelFourIndex, new TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration
            {
                AttracterOffset = new UnityEngine.Vector2(4.5f, 0f),
                AttracterRadius = 4f,
                NumberOfAttracterPairs = 1,
                NumberOfTurrets = 3,
                Turret = Models.TurretName.TurretHex2
            })
        { }
    }
}
