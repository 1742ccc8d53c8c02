/*
 * Builds one V of identical ships on a horizontal transient path and spawns them together.
 */
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
    /// <summary>
    /// A V of Count copies of one simple classic ship, flying in from the middle right and leaving
    /// on the other side. A TargetSpeed of zero keeps the ships' own speed.
    /// </summary>
    public class VSpacecraftTransientFormation : LinearHorizontalTransientPathAwareFormation<FormationConfiguration>
    {
        /// <summary>
        /// Passes -1 as the minimum level, as the inner formations in the other files do.
        /// </summary>
        public VSpacecraftTransientFormation() : base(-1)
        {
            // Defaults: five simple classic ships firing at level two.
            Configuration = new FormationConfiguration
            {
                EnemyModel = EnemyModel.Simple,
                EnemySubModel = EnemySubModel.Classic,
                EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig,
                Count = 5
            };
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Only one enemy is fetched, as a template, and every ship in the V is a copy of it; a
            // Count of 5 gives five ships of the same kind.
            var template = GetEnemies(options, Configuration.EnemyModel, Configuration.EnemySubModel, 1).First();
            var spacecrafts = CreateNewSpacecraftsOf(template, Configuration.Count);

            // Places the copies in a V around the middle-right spawn point, spaced by Xoffset and
            // Yoffset, with paths from ConfiguredPathFactory.
            FormationHelpers.ApplyVFormation(ScreenHelpers.MiddleRightSpawnPoint, spacecrafts, Xoffset, Yoffset, ConfiguredPathFactory);

            foreach (var spacecraft in spacecrafts)
            {
                if (Configuration.TargetSpeed != 0)
                {
                    spacecraft.Speed = Configuration.TargetSpeed;
                }
                // Firing is set on every ship, whatever the speed check above decided.
                spacecraft.EnemyFiringConfiguration = Configuration.EnemyFiringConfiguration;
            }

            return new SpawnAllAtOnceFormationSpawner(spacecrafts);
        }
    }
}
