/*
 * Builds carrier formations with one exploding kamikaze carrier per configured spawning area. Each
 * carrier follows a Bezier path and has doubled health, homing weapons and a KamikazeDrill
 * payload. All carriers go to a spawner that releases them together. The base class holds this
 * recipe, while the subclasses only choose the payload size, the areas and the spawn interval.
 * After the base constructor has stored the configuration, each subclass replaces its firing setup
 * with the level-three one.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using UnityEngine;
using Assets.Scripts.System.Level.FormationsSpawner;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class KamikazeCarrierConfig : FormationConfiguration
    {
        /// <summary>
        /// Copied into each carrier's Carrier.Count: the Easy variant uses 6 and the Medium variant
        /// 5.
        /// </summary>
        public int NumberOfKamikazesInCarrier { get; set; }

        /// <summary>
        /// One carrier is built per entry, so the array length sets the number of carriers, and an
        /// empty array yields a spawner with no spacecraft.
        /// </summary>
        public SpawningAreas[] SpawningArea { get; set; }
    }

    public class KamikazeExplodingCarrierBase : FormationFactoryBase<KamikazeCarrierConfig>
    {
        protected KamikazeExplodingCarrierBase(int minLevel, KamikazeCarrierConfig configuration)
            : base(minLevel)
        {
            // Assigned here because the base constructor takes only the minimum level.
            Configuration = configuration;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spacecrafts = new List<Spacecraft>();
            foreach (var spawningArea in Configuration.SpawningArea)
            {
                var spacecraft = CreateNewSpacecraftsOf("ExplodingKamikazeCarrier", 1).First();
                spacecraft.EnemyConfiguration.Path = new BezierPath(spawningArea);
                // Both values are doubled, which keeps the current ratio: 50 of 50 becomes 100 of
                // 100.
                spacecraft.MaxHealth *= 2;
                spacecraft.Health *= 2;
                spacecraft.EnemyConfiguration.Carrier.Count = Configuration.NumberOfKamikazesInCarrier;
                spacecraft.EnemyConfiguration.Carrier.SpacecraftTypes = new[] { "KamikazeDrill" };
                foreach (SpacecraftWeapon weapon in spacecraft.EnemyConfiguration.Weapons)
                {
                    weapon.SubType = WeaponSubType.Homing;
                }
                // Vector2.Angle gives the unsigned angle between the start point and the x axis,
                // from 0 to 180. A start of (-6, 0) gives 180, while (0, 5) and (0, -5) both give
                // 90.
                spacecraft.EnemyConfiguration.RotationDegrees = Vector2.Angle(
                    spacecraft.EnemyConfiguration.Path.StartingPoint,
                    Vector2.right);
                spacecrafts.Add(spacecraft);
            }
            return new SpawnAllAtOnceFormationSpawner(spacecrafts, Configuration.SpawnInterval);
        }
    }

    public class ExplodingKamikazeCarrierWithDelayEasy : KamikazeExplodingCarrierBase
    {
        public ExplodingKamikazeCarrierWithDelayEasy() :
            base(-1,
                new KamikazeCarrierConfig()
                {
                    NumberOfKamikazesInCarrier = 6,
                    SpawningArea = new[]
                    {
                        SpawningAreas.WideRightSide,
                        SpawningAreas.WideLeftSide
                    },
                    SpawnInterval = 15
                }
               )
        {
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig;
        }
    }

    public class ExplodingKamikazeCarrierWithDelayMedium : KamikazeExplodingCarrierBase
    {
        public ExplodingKamikazeCarrierWithDelayMedium() :
            base(-1,
                new KamikazeCarrierConfig()
                {
                    NumberOfKamikazesInCarrier = 5,
                    SpawningArea = new[]
                    {
                        SpawningAreas.WideRightSide,
                        SpawningAreas.WideLeftSide,
                        SpawningAreas.WideUpperSide
                    },
                    SpawnInterval = 10
                }
               )
        {
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelThreeFiringConfig;
        }
    }
}
