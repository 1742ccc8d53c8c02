/*
 * Adds two repellers behind the V formation built by SpacecraftOnCenterOfVFormationBase, one 3.5
 * units above and one 3.5 units below the middle-left spawn point. Each repeller is turned 180
 * degrees, gets attraction radius 4 and 10% more attraction force, and starts on a horizontal
 * transient path that far to the left of the spawn point.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class RepellerFromBehindAndDebrisVFormationFromFrontBase : SpacecraftOnCenterOfVFormationBase
    {
        protected RepellerFromBehindAndDebrisVFormationFromFrontBase(int minLevel, SpacecraftOnCenterVFormationConfiguration configuration) : base(minLevel, configuration)
        {
        }

        protected override IEnumerable<Spacecraft> GetRestOfFormation(Spacecraft formationSpacecraft, LevelGenerationOptions options)
        {
            return new[]
            {
                GetRepeller(formationSpacecraft, options, 3.5f),
                GetRepeller(formationSpacecraft, options, -3.5f)
            };
        }

        private Spacecraft GetRepeller(Spacecraft formationSpacecraft, LevelGenerationOptions options, float yOffset)
        {
            // Asks for ten candidates but uses only the first.
            var repeller = GetEnemies(options, EnemyModel.Repeller, EnemySubModel.SimpleRepeller, 10).First();
            repeller.EnemyConfiguration.RotationDegrees = 180f;
            repeller.EnemyConfiguration.Attraction.AttractionRadius = 4f;
            repeller.EnemyConfiguration.Attraction.AttractionForce *= 1.1f;
            // The x offset reads AttractionRadius after the line above has set it. This gives -4
            // here, so the radius must be set before the path is built.
            repeller.EnemyConfiguration.Path = new LinearHorizontalTransientPath(ScreenHelpers.MiddleLeftSpawnPoint + new UnityEngine.Vector2(-repeller.EnemyConfiguration.Attraction.AttractionRadius.Value, yOffset));
            return repeller;
        }
    }

}
