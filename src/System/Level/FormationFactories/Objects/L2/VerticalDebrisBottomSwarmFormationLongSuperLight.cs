/*
 * Configures a DesertedDebris swarm from one WideLowerSide area through
 * HorizontalDebrisSwarmFormationBase, perpendicular to Vector2.right.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class VerticalDebrisBottomSwarmFormationLongSuperLight : HorizontalDebrisSwarmFormationBase
    {
        public VerticalDebrisBottomSwarmFormationLongSuperLight()
            : base(-1,
                new DebrisSwarmFormationConfiguration
                {
                    NumberOfMinionsPerArea = 91,
                    SpawningRate = 0.22f,
                    SpawningAreas = new[]
                    {
                        SpawningAreas.WideLowerSide
                    },
                    EnemySubModel = EnemySubModel.DesertedDebris,
                    PerpendicularTo = Vector2.right
                })
        {
        }
    }
}
