/*
 * Configures an easy carrier with two turrets on each flank, as a single dictionary entry that
 * pairs the carrier's placement with four turret offsets. Its spawn and hold points are fixed
 * vectors rather than values from GetStaticPoint. The carrier moves from (0, 8) down to (0, 4) and
 * is rotated 90.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class CarrierProtectedByTurretsOnBothSidesEasy : CarrierProtectedByTurretsFormationBase
    {
        public CarrierProtectedByTurretsOnBothSidesEasy() : base(7)
        {
            Configuration = new CarrierProtectedByTurretFormationConfiguration
            {
                CarrierWithTurrets = new Dictionary<CarrierRelativeConfiguration, List<TurretsRelativeConfiguration>>
                {
                    {
                        new CarrierRelativeConfiguration
                        {
                            // The carrier releases 4 craft per batch, 0.5 apart, with a
                            // SpawnInterval of 5, the same timing as the one-sided medium variant.
                            CarrierSubModel = EnemySubModel.StaticCarrier,
                            SpawnPoint = new Vector2(0, 8),
                            StaticPoint = new Vector2(0, 4),
                            Rotation = 90,
                            SpawnIntervalBetweenSpacecrafts = 0.5f,
                            SpawnInterval = 5,
                            SpawnCount = 4,
                        }, new List<TurretsRelativeConfiguration>
                        {
                            new TurretsRelativeConfiguration
                            {
                                // The left pair sits at x -1.75 and the right pair at x 1.75, each
                                // pair at y 0 and y -1.5. Only the right pair sets Rotation 180,
                                // so the right turrets are turned half a circle relative to the
                                // left pair.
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
                                Position = new Vector2(1.75f, 0),
                                TurretName = TurretName.TurretHex2,
                                Rotation = 180,
                            },
                            new TurretsRelativeConfiguration
                            {
                                Position = new Vector2(1.75f, -1.5f),
                                TurretName = TurretName.TurretHex2,
                                Rotation = 180,
                            },
                        }
                    }
                }
            };
        }
    }
}
