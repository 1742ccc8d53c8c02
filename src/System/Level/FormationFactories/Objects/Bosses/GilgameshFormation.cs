/*
 * Builds the Gilgamesh boss at five difficulty levels. Every GenerateX method runs the same three
 * steps. GenerateBoss creates the model with a partly random Bezier path, a fixed speed and the
 * chosen GilgameshConfig, and sets its health. GetFiringStates then attaches two parallel arrays
 * of five weapon-module state lists, and the boss is wrapped in a GilgameshSpawner. The firing
 * states are the same for every difficulty, so only the config subclass changes between tiers.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Bosses
{
    public class GilgameshFormation : IBossFormationFactory
    {
        public int MinLevel
        {
            get { return 7; }
        }

        public IFormationSpawner Create(LevelGenerationOptions options)
        {
            // Calls the helper by its static name with this factory and the level. Nothing in
            // options beyond Level is used, and the GenerateX methods ignore their config
            // argument.
            return BossFormationHelpers.GenerateBossData(this, options.Level);
        }

        private Models.Bosses.Gilgamesh GenerateBoss(GilgameshConfig config)
        {
            // Random.insideUnitCircle scaled by 3 gives a point at most 3 units from the origin,
            // so each call yields a different path. Config keeps the whole GilgameshConfig on the
            // boss, not just its Health.
            var gilgamesh = new Models.Bosses.Gilgamesh
            {
                Name = "Gilgamesh",
                Type = SpacecraftType.Boss,
                EnemyConfiguration = new EnemyConfiguration
                {
                    Path = new BezierPath(Random.insideUnitCircle * 3f)
                },
                Speed = 3f,
                Config = config
            };

            // Overwrites the third waypoint of the random path with a fixed screen point. This
            // assumes BezierPath builds at least three waypoints; otherwise the index fails.
            gilgamesh.EnemyConfiguration.Path.Waypoints[2].Position = ScreenHelpers.MiddleBottomCloseStaticPoint;

            // Health is the only config value copied out here; the other tables stay reachable
            // through Config.
            gilgamesh.SetHealth(config.Health);

            return gilgamesh;
        }

        public string BossName
        {
            get { return "Gilgamesh"; }
        }

        public string BossId
        {
            get { return "Gilgamesh"; }
        }

        /// <summary>
        /// Fills both state arrays on the boss it receives and returns that same instance, so the
        /// callers' reassignment keeps the same object.
        /// </summary>
        private Models.Bosses.Gilgamesh GetFiringStates(Models.Bosses.Gilgamesh boss)
        {
            // Five lists, indexed 0 to 4. The same state type may appear in several lists, and
            // even several times in one list, as GilgameshVerticalCrossLasersFiringState does
            // three times in the last; each entry is its own instance.
            boss.GilgameshInvisibleWeaponModuleStates =
                new[]
                {
                    new List<GilgameshWeaponModuleState>
                        {
                            new GilgameshSword13HorizontalFiringState(),
                            new GilgameshSword1HorizontalThenVerticalFiringState(),
                            new GilgameshSword1AllSidesSlowFiringState(),
                            new Sword1CircleInScreenCenterFiringState()
                        },
                    new List<GilgameshWeaponModuleState>
                        {
                            new GilgameshSword1HorizontalThenVerticalFiringState(),
                            new GilgameshSword1AllSidesSlowFiringState(),
                            new Sword1CircleInCenterPlayerFiringState(),
                            new Sword1CircleInCenterPlayerInwardsSlowFiringState(),
                            new Sword1CircleInCenterPlayerInwardsFiringState()
                        },
                    new List<GilgameshWeaponModuleState>
                        {
                            new GilgameshSword1HorizontalThenVerticalFiringState(),
                            new GilgameshSword13HorizontalFiringState(),
                            new Sword1CircleInCenterPlayerInwardsFiringState(),
                            new Sword1CircleInCenterPlayerInwardsSlowFiringState(),
                            new CentralHorizontalAxesFiringState(),
                            new CentralCrossAxesFiringStateSlow(),
                            new CentralCrossAxesFiringStateFast(),
                            new CentralVerticalAxesFiringState()
                        },
                    new List<GilgameshWeaponModuleState>
                        {
                            new Sword1CircleInScreenCenterFiringState(),
                            new Sword1CircleInCenterPlayerFiringState(),
                            new CentralHorizontalAxesFiringState(),
                            new CentralCrossAxesFiringStateFast(),
                            new KairikenFromCenterToPlayerQuadrantState(),
                            new KairikenFromCornerToPlayerQuadrantState(),
                            new KairikenFromCornerAndCenterToPlayerQuadrantState()
                         },
                    new List<GilgameshWeaponModuleState>
                        {
                            new Sword1CircleInScreenCenterFiringState(),
                            new Sword1CircleInCenterPlayerInwardsFiringState(),
                            new Sword1CircleInCenterPlayerFiringState(),
                            new CentralCrossAxesFiringStateFast(),
                            new CentralCrossAxesFiringStateSlow(),
                            new KairikenFromCornerAndCenterToPlayerQuadrantState(),
                            new KairikenFromCornerToPlayerQuadrantState(),
                            new GilgameshHorizontalEdgeLaserFiringState(),
                            new GilgameshHorizontalCentralLaserFiringState(),
                            new GilgameshHorizontalAllLaserFiringState(),
                            new GilgameshVerticalEdgeLaserFiringState(),
                            new GilgameshVerticalCrossLasersFiringState(),
                            new GilgameshVerticalCrossLasersFiringState(),
                            new GilgameshVerticalCrossLasersFiringState(),
                        }
                };

            // Also five lists, so the merge loop below can pair them index by index with the
            // invisible ones. Index 0 starts empty and gets all its states from that merge.
            boss.GilgameshVisibleWeaponModuleStates =
                new[]
                {
                    new List<GilgameshWeaponModuleState>(),
                    new List<GilgameshWeaponModuleState>
                        {
                            new Sword1FromGilgameshToPlayerQuadrantState()
                        },
                    new List<GilgameshWeaponModuleState>
                        {
                            new Sword1FromGilgameshToPlayerQuadrantState(),
                            new AxeFromGilgameshToPlayerQuadrantState()
                        },
                    new List<GilgameshWeaponModuleState>
                        {
                            new Sword1FromGilgameshToPlayerQuadrantState(),
                            new AxeFromGilgameshToPlayerQuadrantState(),
                            new KairikenFromGilgameshToPlayerQuadrantState()
                        },
                    new List<GilgameshWeaponModuleState>
                        {
                            new AxeFromGilgameshToPlayerQuadrantState(),
                            new KairikenFromGilgameshToPlayerQuadrantState(),
                            new HorizontalLasersFromGilgameshFiringState(),
                            new HorizontalLasersFromGilgameshFiringState(),
                            new VerticalLasersFromGilgameshFiringState(),
                            new VerticalLasersFromGilgameshFiringState(),
                            new LaserCrossFromGilgameshFiringState(),
                            new LaserCrossFromGilgameshFiringState(),
                        }
                };
            // Appends each invisible list to the visible list with the same index and leaves the
            // invisible lists unchanged. The loop is bounded by the visible array, so the
            // invisible array needs at least as many lists. The resulting visible sizes are 0+4=4,
            // 1+5=6, 2+8=10, 3+7=10 and 8+14=22.
            for (var i = 0; i < boss.GilgameshVisibleWeaponModuleStates.Length; i++)
            {
                boss.GilgameshVisibleWeaponModuleStates[i]
                    .AddRange(boss.GilgameshInvisibleWeaponModuleStates[i]);
            }

            return boss;
        }

        /// <summary>
        /// Each call builds a new config, boss and set of state lists, so spawners from separate
        /// calls share none of the objects built here.
        /// </summary>
        public IFormationSpawner GenerateVeryEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var boss = GenerateBoss(new GilgameshVeryEasy());
            boss = GetFiringStates(boss);
            return new GilgameshSpawner(boss);
        }

        public IFormationSpawner GenerateEasy(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var boss = GenerateBoss(new GilgameshEasy());
            boss = GetFiringStates(boss);
            return new GilgameshSpawner(boss);
        }

        /// <summary>
        /// Medium through very hard differ from the lower tiers only in the config passed to
        /// GenerateBoss; the steps and their order stay the same.
        /// </summary>
        public IFormationSpawner GenerateMedium(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var boss = GenerateBoss(new GilgameshMedium());
            boss = GetFiringStates(boss);
            return new GilgameshSpawner(boss);
        }

        public IFormationSpawner GenerateHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var boss = GenerateBoss(new GilgameshHard());
            boss = GetFiringStates(boss);
            return new GilgameshSpawner(boss);
        }

        public IFormationSpawner GenerateVeryHard(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            // GilgameshVeryHard supplies 35000 health and the shortest firing gaps; everything
            // else matches the other tiers.
            var boss = GenerateBoss(new GilgameshVeryHard());
            boss = GetFiringStates(boss);
            return new GilgameshSpawner(boss);
        }
    }
}
