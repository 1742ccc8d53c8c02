/*
 * Settings for the turrets-plus-repellers aggregator. Its CreateFormation reads the turret type
 * and count, plus the attracter pair count, radius and offset; it applies the offset to both spawn
 * and static positions.
 */
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class TurretsOnRightSideAndRepellerInEdgesAggregatorConfiguration : Model.FormationConfiguration
    {
        public int NumberOfTurrets { get; set; }
        public TurretName Turret { get; set; }
        public float AttracterRadius { get; set; }
        public int NumberOfAttracterPairs { get; set; }
        public Vector2 AttracterOffset { get; set; }
        public float MaxY { get; set; }
    }
}
