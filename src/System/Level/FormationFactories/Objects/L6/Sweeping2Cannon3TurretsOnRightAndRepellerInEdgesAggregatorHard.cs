/*
 * Hard counterpart of the L5 medium sweeping aggregator. It keeps the single attracter pair at
 * offset 4.5 with radius 4 and 4 turrets, but uses TurretHex3 instead of TurretHex2 and passes 6.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class
        Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorHard : Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorBase
    {
        public Sweeping2Cannon3TurretsOnRightAndRepellerInEdgesAggregatorHard() : base(6,
            new TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration
            {
                AttracterOffset = new Vector2(4.5f, 0f),
                AttracterRadius = 4f,
                NumberOfAttracterPairs = 1,
                NumberOfTurrets = 4,
                Turret = TurretName.TurretHex3
            })
        {
        }
    }
}
