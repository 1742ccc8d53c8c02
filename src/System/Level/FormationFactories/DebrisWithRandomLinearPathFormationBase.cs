/*
 * Creates Count debris of the configured submodel. Each one gets its own random transient straight
 * path across the wide spawning area, an orientation perpendicular to that path and the configured
 * firing settings. All debris are handed to a spawner using Configuration.SpawnInterval.
 */
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class DebrisWithRandomLinearPathFormationBase : FormationFactoryBase<FormationConfiguration>
    {
        protected DebrisWithRandomLinearPathFormationBase (int minLevel) : base(minLevel)
        {
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var enemies = GetSpacecrafts(options, 10, EnemyModel.Debris, Configuration.EnemySubModel, Configuration.Count);

            foreach (var enemy in enemies)
            {
                var path = new LinearRandomTransientPath(SpawningAreas.RandomWide);
                var startPoint = path.StartingPoint;
                // Requires the random path to have at least one waypoint; only the first is used
                // as the end of the line.
                var endPoint = path.Waypoints.First().Position;

                var lineToIntersect = endPoint - startPoint;

                // Rotates the travel direction 90° counter-clockwise: a direction of (-20, 2)
                // gives (-2, -20).
                enemy.EnemyConfiguration.PerpendicularTo = new Vector2(-lineToIntersect.y, lineToIntersect.x);
                enemy.EnemyConfiguration.Path = path; 
                enemy.EnemyFiringConfiguration = Configuration.EnemyFiringConfiguration;
            }

            return new SpawnAllAtOnceFormationSpawner(Configuration.SpawnInterval, enemies.ToArray());
        }
    }
}
