/*
 * Configures the inherited aiming-turret and repeller aggregator for level five. It uses three
 * TurretHex2 turrets and one attracter pair with offset (4.5, 0) and radius 5, one unit wider than
 * the level-four sweeping variant's radius of 4.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class Aiming2Cannon2TurretsOnRightAndRepellerInEdgesAggregatorMedium
        : Aiming2Cannon2TurretsOnRightAndRepellerInEdgesAggregatorBase
    {
        public Aiming2Cannon2TurretsOnRightAndRepellerInEdgesAggregatorMedium() :
            base(Constants.LevelFiveIndex, new TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration
            {
                AttracterOffset = new Vector2(4.5f, 0f),
                AttracterRadius = 5f,
                NumberOfAttracterPairs = 1,
                NumberOfTurrets = 3,
                Turret = TurretName.TurretHex2
            })
        { }
    }
}
