/*
 * Configures the inherited debris swarm for level five with deserted debris from both the wide
 * lower and upper sides: 200 per area at spawning rate 0.1, perpendicular to Vector2.right. With
 * two areas, 200 per area gives 400 pieces in all. Per area, 200 × 0.1 = 20, matching the
 * one-sided bottom and top swarms, whose products are about 20.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris
{
    public class VerticalDebrisSwarmFormation
        : HorizontalDebrisSwarmFormationBase
    {
        public VerticalDebrisSwarmFormation() : base(Constants.LevelFiveIndex,
                                                           new DebrisSwarmFormationConfiguration
                                                           {
                                                               NumberOfMinionsPerArea = 200,
                                                               SpawningRate = 0.1f,
                                                               SpawningAreas = new[]
                                                               {
                                                                   SpawningAreas.WideLowerSide,
                                                                   SpawningAreas.WideUpperSide,
                                                               },
                                                               EnemySubModel = EnemySubModel.DesertedDebris,
                                                               PerpendicularTo = Vector2.right
                                                           })
        { }
    }
}
