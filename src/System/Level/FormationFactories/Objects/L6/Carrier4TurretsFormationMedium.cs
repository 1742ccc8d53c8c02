/*
 * Sets up a medium carrier guarded by turrets for the shared carrier-protected-by-turrets base.
 * The constructor builds a dictionary that maps one carrier setup to the turrets placed relative
 * to it, and assigns the result to Configuration. No methods are overridden, so the base does the
 * spawning.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L2;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class Carrier4TurretsFormationMedium : CarrierProtectedByTurretsFormationBase
    {
        public Carrier4TurretsFormationMedium() : base(6)
        {
            // Each dictionary key describes one carrier, and its value lists the turrets around
            // that carrier; this instance has a single entry.
            var configuration = new CarrierProtectedByTurretFormationConfiguration
            {
                CarrierWithTurrets = new Dictionary<CarrierRelativeConfiguration, List<TurretsRelativeConfiguration>>
                {
                    {
                        new CarrierRelativeConfiguration
                        {
                            // The carrier spawns at (12, 0) and heads to the static point
                            // GetStaticPoint returns for 0, with no rotation. It releases a count
                            // of 4, 0.5 between spacecraft, with a SpawnInterval of 5.
                            CarrierSubModel = EnemySubModel.StaticCarrier,
                            SpawnPoint = new Vector2(12f, 0),
                            StaticPoint = GetStaticPoint(0f),
                            Rotation = 0f,
                            SpawnIntervalBetweenSpacecrafts = 0.5f,
                            SpawnInterval = 5f,
                            SpawnCount = 4
                        },
                        new List<TurretsRelativeConfiguration>
                        {
                            new TurretsRelativeConfiguration
                            {
                                // There are five turrets, placed relative to the carrier and
                                // mirrored across y = 0. TurretQuad1 turrets sit at (-1, ±1.4) and
                                // (-0.7, ±2), and a TurretHex2 sits at (-1.25, 0). Only that
                                // center turret sets Aiming.
                                Position = new Vector2(-1f, 1.4f),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-0.7f, 2f),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-1.25f, 0f),
                                TurretName = TurretName.TurretHex2,
                                Aiming = true,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-0.7f, -2f),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-1, -1.4f),
                                TurretName = TurretName.TurretQuad1,
                            },
                        }
                    },
                },
            };

            Configuration = configuration;
        }
    }
}
