/*
 * Swarm of 67 deserted debris from the wide right side at spawning rate 0.3.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class HorizontalRightDebrisSwarmFormation : HorizontalDebrisSwarmFormationBase
    {
        /// <summary>
        /// PerpendicularTo is Vector2.up. Unlike the minion swarms, no firing configuration is
        /// given, and -1 is passed as the base's first argument.
        /// </summary>
        public HorizontalRightDebrisSwarmFormation() :
            base(-1,
                new DebrisSwarmFormationConfiguration
                {
                    NumberOfMinionsPerArea = 67,
                    SpawningRate = 0.3f,
                    SpawningAreas = new[] { SpawningAreas.WideRightSide },
                    EnemySubModel = EnemySubModel.DesertedDebris,
                    PerpendicularTo = Vector2.up
                })
        { }
    }
}
