/*
 * Sets up the hard aiming-turret and repeller-edge aggregator. It passes 6 with one attracter pair
 * offset 4.5 along x, an attracter radius of 3, and 4 TurretHex3 turrets; the base class holds all
 * behavior.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class Aiming2Cannon2TurretsOnRightAndRepellerInEdgesAggregatorHard : Aiming2Cannon2TurretsOnRightAndRepellerInEdgesAggregatorBase
    {
        public Aiming2Cannon2TurretsOnRightAndRepellerInEdgesAggregatorHard() : base(6, new TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration
        {
            AttracterOffset = new Vector2(4.5f, 0f),
            AttracterRadius = 3f,
            NumberOfAttracterPairs = 1,
            NumberOfTurrets = 4,
            Turret = TurretName.TurretHex3
        })
        {
        }
    }
}
