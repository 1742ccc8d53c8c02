/*
 * Configures a short DesertedDebris swarm that draws from both a lower and an upper wide area,
 * through HorizontalDebrisSwarmFormationBase, perpendicular to Vector2.right.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L2
{
    public class VerticalDebrisSwarmFormationLightShort : HorizontalDebrisSwarmFormationBase
    {
        public VerticalDebrisSwarmFormationLightShort()
            : base(-1,
                new DebrisSwarmFormationConfiguration
                {
                    NumberOfMinionsPerArea = 12,
                    SpawningRate = 0.45f,
                    SpawningAreas = new[]
                    {
                        SpawningAreas.WideLowerSide,
                        SpawningAreas.WideUpperSide
                    },
                    EnemySubModel = EnemySubModel.DesertedDebris,
                    PerpendicularTo = Vector2.right
                })
        {
        }
    }
}
