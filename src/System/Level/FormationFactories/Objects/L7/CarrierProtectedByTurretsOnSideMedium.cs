/*
 * Configures a medium carrier entering at (12, 8) and holding at the point GetStaticPoint returns
 * for 4, rotated 90, with four TurretHex2 in a single column on one side. The carrier timing and
 * count match the both-sides easy variant; only the turret layout differs.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class CarrierProtectedByTurretsOnSideMedium : CarrierProtectedByTurretsFormationBase
    {
        public CarrierProtectedByTurretsOnSideMedium() : base(7)
        {
            Configuration = new CarrierProtectedByTurretFormationConfiguration
            {
                CarrierWithTurrets = new Dictionary<CarrierRelativeConfiguration, List<TurretsRelativeConfiguration>>
                {
                    {
                        new CarrierRelativeConfiguration
                        {
                            // The carrier releases 4 craft per batch, 0.5 apart, with a
                            // SpawnInterval of 5.
                            CarrierSubModel = EnemySubModel.StaticCarrier,
                            SpawnPoint = new Vector2(12, 8),
                            StaticPoint = GetStaticPoint(4),
                            Rotation = 90,
                            SpawnIntervalBetweenSpacecrafts = 0.5f,
                            SpawnInterval = 5,
                            SpawnCount = 4,
                        }, new List<TurretsRelativeConfiguration>
                        {
                            new TurretsRelativeConfiguration
                            {
                                // The column stays at x -1.75 and steps down 1.5 each time (y 0,
                                // -1.5, -3, -4.5), so the last turret sits 4.5 below the first.
                                // None of the four sets Rotation or Aiming.
                                Position = new Vector2(-1.75f, 0),
                                TurretName = TurretName.TurretHex2,
                            },

                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-1.75f, -1.5f),
                                TurretName = TurretName.TurretHex2,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-1.75f, -3f),
                                TurretName = TurretName.TurretHex2,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(-1.75f, -4.5f),
                                TurretName = TurretName.TurretHex2,
                            },
                        }
                    }
                }
            };
        }
    }
}
