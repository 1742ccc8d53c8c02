/*
 * Configures a level-five carrier guarded by turrets: one static carrier spawning from (12, 0),
 * with five TurretQuad1 turrets placed relative to it. The layout lives in a dictionary that maps
 * each carrier configuration to its turret list. This dictionary holds a single entry. Building
 * the formation is inherited, since no method is overridden here.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class Carrier4TurretsFormationEasy
        : CarrierProtectedByTurretsFormationBase
    {
        public Carrier4TurretsFormationEasy() : base(Constants.LevelFiveIndex)
        {
            Configuration = new CarrierProtectedByTurretFormationConfiguration
            {
                CarrierWithTurrets = new Dictionary<CarrierRelativeConfiguration, List<TurretsRelativeConfiguration>>
                {
                    {
                        new CarrierRelativeConfiguration
                        {
                            // Five spacecraft 0.25 apart span 4 × 0.25 = 1.0 of the SpawnInterval
                            // of 4. StaticPoint comes from the inherited GetStaticPoint for index
                            // 0.
                            CarrierSubModel = EnemySubModel.StaticCarrier,
                            SpawnPoint = new Vector2(12, 0),
                            StaticPoint = GetStaticPoint(0),
                            Rotation = 0,
                            SpawnIntervalBetweenSpacecrafts = 0.25f,
                            SpawnInterval = 4,
                            SpawnCount = 5
                        },
                        new List<TurretsRelativeConfiguration>
                        {
                            new TurretsRelativeConfiguration
                            {
                                // The offsets mirror about the x axis: (-1, ±1.4), (-0.7, ±2) and
                                // a single (-1.25, 0), all at negative x. Keep each mirrored pair
                                // matched when moving one of them.
                                Position = new Vector2(-1,1.4f),
                                TurretName = TurretName.TurretQuad1
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-0.7f,2f),
                                TurretName = TurretName.TurretQuad1
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-1.25f,0f),
                                TurretName = TurretName.TurretQuad1
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-0.7f,-2f),
                                TurretName = TurretName.TurretQuad1
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-1,-1.4f),
                                TurretName = TurretName.TurretQuad1
                            }
                        }
                    }
                }
            };
        }
    }
}
