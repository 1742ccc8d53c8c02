/*
 * Configures an easy formation of two carriers mirrored about the horizontal axis, each guarded by
 * four TurretQuad1. The upper carrier enters at (12, 8), holds at GetStaticPoint(4) and is rotated
 * 30. The lower one enters at (12, -8), holds at GetStaticPoint(-4) and is rotated -30. The
 * dictionary has one key per carrier, so the base receives both.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L8
{
    public class DoubleCarrier4TurretsFormationEasy : CarrierProtectedByTurretsFormationBase
    {
        public DoubleCarrier4TurretsFormationEasy() : base(8)
        {
            // The two keys are separate CarrierRelativeConfiguration instances, so each carrier
            // keeps its own turret list.
            Configuration = new CarrierProtectedByTurretFormationConfiguration
            {
                CarrierWithTurrets = new Dictionary<CarrierRelativeConfiguration, List<TurretsRelativeConfiguration>>
                {
                    {
                        new CarrierRelativeConfiguration
                        {
                            // Each batch holds a single craft (SpawnCount 1), released every 3.
                            // With only one craft per batch, the between-spacecraft gap of 1 has
                            // nothing to space.
                            CarrierSubModel = EnemySubModel.StaticCarrier,
                            SpawnPoint = new Vector2(12, 8),
                            StaticPoint = GetStaticPoint(4),
                            Rotation = 30,
                            SpawnIntervalBetweenSpacecrafts = 1,
                            SpawnInterval = 3,
                            SpawnCount = 1,
                        }, new List<TurretsRelativeConfiguration>
                        {
                            new TurretsRelativeConfiguration
                            {
                                // The upper carrier's turrets form a pair at x -2 (y -0.7 and 0)
                                // and a pair at y -1.8 (x -0.75 and -0.05). All four sit level
                                // with or below its centre.
                                Position = new Vector2(-2, -0.7f),
                                TurretName = TurretName.TurretQuad1,
                            },

                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-2, -0f),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-0.75f, -1.8f),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-0.05f, -1.8f),
                                TurretName = TurretName.TurretQuad1,
                            },
                        }
                    },
                    {
                        new CarrierRelativeConfiguration
                        {
                            // This key mirrors the first one: the spawn y, the GetStaticPoint
                            // argument and the rotation are all negated.
                            CarrierSubModel = EnemySubModel.StaticCarrier,
                            SpawnPoint = new Vector2(12, -8),
                            StaticPoint = GetStaticPoint(-4),
                            Rotation = -30,
                            SpawnIntervalBetweenSpacecrafts = 1,
                            SpawnInterval = 3,
                            SpawnCount = 1,
                        }, new List<TurretsRelativeConfiguration>
                        {
                            new TurretsRelativeConfiguration
                            {
                                // These are the upper carrier's offsets with y negated, (-0.75,
                                // 1.8), (-0.05, 1.8), (-2, 0) and (-2, 0.7), listed in a different
                                // order. Their order in the list is the only difference.
                                Position = new Vector2(-0.75f, 1.8f),
                                TurretName = TurretName.TurretQuad1,
                            },

                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-0.05f, 1.8f),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-2, 0),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-2, 0.7f),
                                TurretName = TurretName.TurretQuad1,
                            },
                        }
                    }
                }
            };
        }
    }
}
