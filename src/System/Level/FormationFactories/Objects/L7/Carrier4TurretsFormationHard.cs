/*
 * Configures a hard carrier guarded by six turrets, as one dictionary entry that maps the
 * carrier's placement and spawn timing to a list of turret offsets. This class only fills
 * Configuration; the base class uses it. The turrets are mirrored about the carrier's horizontal
 * axis, so each (x, y) has a partner at (x, -y).
 */
using System.Collections.Generic;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L7
{
    public class Carrier4TurretsFormationHard : CarrierProtectedByTurretsFormationBase
    {
        public Carrier4TurretsFormationHard() : base(7)
        {
            // Each CarrierRelativeConfiguration instance is its own dictionary key, so this single
            // entry describes one carrier and its turrets.
            Configuration = new CarrierProtectedByTurretFormationConfiguration
            {
                CarrierWithTurrets = new Dictionary<CarrierRelativeConfiguration, List<TurretsRelativeConfiguration>>
                {
                    {
                        new CarrierRelativeConfiguration
                        {
                            // The carrier enters at (12, 0) and holds at the point GetStaticPoint
                            // returns for 0, with no rotation. It releases 3 craft per batch, 0.5
                            // apart, with a SpawnInterval of 5.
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
                                // Offsets are relative to the carrier. Only the two TurretHex2 at
                                // (-1, ±1.4) set Aiming; the four TurretQuad1 at (0.4, ±2) and (1,
                                // ±2.4) leave it at its default. The L8 very-hard variant differs
                                // only by putting TurretLaser1 in these two aiming slots.
                                Position = new Vector2(-1, 1.4f),
                                TurretName = TurretName.TurretHex2,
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
                                TurretName = TurretName.TurretHex2,
                                Aiming = true,
                            },
                        }
                    },
                }
            };
        }
    }
}
