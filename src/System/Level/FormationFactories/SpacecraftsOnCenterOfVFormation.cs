/*
 * Builds a V formation from copies of one enemy entering from the middle-right spawn point. It
 * then adds extra ships supplied by the abstract GetRestOfFormation, and can override every ship's
 * speed. All ships go into one SpawnAllAtOnceFormationSpawner.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class SpacecraftOnCenterVFormationConfiguration : FormationConfiguration
    {
        public int NumberOfShips { get; set; }
        public float Speed { get; set; }
    }

    public abstract class SpacecraftOnCenterOfVFormationBase : LinearHorizontalTransientPathAwareFormation<SpacecraftOnCenterVFormationConfiguration>
    {
        /// <summary>
        /// Receives the template enemy used for the V and returns the extra ships to add to the
        /// formation.
        /// </summary>
        protected abstract IEnumerable<Spacecraft> GetRestOfFormation(Spacecraft formationSpacecraft, LevelGenerationOptions options);

        protected SpacecraftOnCenterOfVFormationBase(int minLevel, SpacecraftOnCenterVFormationConfiguration configuration) : base(minLevel)
        {
            Configuration = configuration;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // Ten enemies are requested, but only the first serves as the template, both for the V
            // copies and for GetRestOfFormation.
            var enemies = GetEnemies(options, Configuration.EnemyModel, Configuration.EnemySubModel, 10).ToList();
            var spacecraftRed = enemies.First();
            var spacecrafts = CreateNewSpacecraftsOf(spacecraftRed, Configuration.NumberOfShips);
            var point = ScreenHelpers.MiddleRightSpawnPoint;
            // The V layout and each ship's path come from ApplyVFormation, using Xoffset and the
            // configured path factory from the base class.
            FormationHelpers.ApplyVFormation(point, spacecrafts.Take(Configuration.NumberOfShips).ToList(), Xoffset, 1f, ConfiguredPathFactory);
            // Union adds the extra ships after the V ships and leaves out any that equal ones
            // already in the list.
            spacecrafts = spacecrafts.Union(GetRestOfFormation(enemies.First(), options)).ToList();

            // A Speed of 0 means no override. The Debris direction is set only when an override
            // applies.
            if (Configuration.Speed != 0)
            {
                foreach (var spacecraft in spacecrafts)
                {
                    spacecraft.Speed = Configuration.Speed;
                    if (spacecraft.EnemyConfiguration.Model == EnemyModel.Debris)
                    {
                        spacecraft.EnemyConfiguration.PerpendicularTo = Vector2.up;
                    }
                }
            }
            return new SpawnAllAtOnceFormationSpawner(spacecrafts);
        }
    }

}
