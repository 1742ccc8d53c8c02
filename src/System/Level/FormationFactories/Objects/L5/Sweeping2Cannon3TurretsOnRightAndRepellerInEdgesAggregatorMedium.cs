/*
 * Sets up the medium sweeping-turret and repeller-edge aggregator. It passes 5 with one attracter
 * pair offset 4.5 along x, an attracter radius of 4, and 4 turrets of type TurretHex2.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class
        Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorMedium : Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorBase
    {
        public Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorMedium() : base(5,
            new TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration
            {
                AttracterOffset = new Vector2(4.5f, 0f),
                AttracterRadius = 4f,
                NumberOfAttracterPairs = 1,
                NumberOfTurrets = 4,
                Turret = TurretName.TurretHex2
            })
        {
        }
    }
}
