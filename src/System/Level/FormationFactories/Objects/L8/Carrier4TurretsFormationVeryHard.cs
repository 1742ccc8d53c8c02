/*
 * Configures a very hard carrier guarded by six turrets, as one dictionary entry pairing the
 * carrier with its turret offsets. The carrier placement, timing and turret positions match the L7
 * hard version. The difference is that the two aiming turrets are TurretLaser1 rather than
 * TurretHex2.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L8
{
    public class Carrier4TurretsFormationVeryHard : CarrierProtectedByTurretsFormationBase
    {
        public Carrier4TurretsFormationVeryHard() : base(8)
        {
            // The single dictionary key means the base receives one carrier with the six turrets
            // listed below.
            Configuration = new CarrierProtectedByTurretFormationConfiguration
            {
                CarrierWithTurrets = new Dictionary<CarrierRelativeConfiguration, List<TurretsRelativeConfiguration>>
                {
                    {
                        new CarrierRelativeConfiguration
                        {
                            // The carrier enters at (12, 0) and holds at the point GetStaticPoint
                            // returns for 0, unrotated. It releases 3 craft per batch, 0.5 apart,
                            // every 5.
                            CarrierSubModel = EnemySubModel.StaticCarrier,
                            SpawnPoint = new Vector2(12, 0),
                            StaticPoint = GetStaticPoint(0),
                            Rotation = 0,
                            SpawnIntervalBetweenSpacecrafts = 0.5f,
                            SpawnInterval = 5,
                            SpawnCount = 3,
                        }, new List<TurretsRelativeConfiguration>
                        {
                            new TurretsRelativeConfiguration
                            {
                                // The pair mirrored at (-1, ±1.4) are the only turrets that set
                                // Aiming. The four TurretQuad1 at (0.4, ±2) and (1, ±2.4) keep the
                                // default.
                                Position = new Vector2(-1, 1.4f),
                                TurretName = TurretName.TurretLaser1,
                                Aiming = true,
                            },

                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(0.4f, 2),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(1, 2.4f),
                                TurretName = TurretName.TurretQuad1,
                            },

                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(1, -2.4f),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(0.4f, -2),
                                TurretName = TurretName.TurretQuad1,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-1, -1.4f),
                                TurretName = TurretName.TurretLaser1,
                                Aiming = true,
                            },
                        }
                    },
                }
            };
        }
    }
}
