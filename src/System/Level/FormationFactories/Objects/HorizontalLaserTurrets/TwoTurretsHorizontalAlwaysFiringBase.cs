using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.HorizontalLaserTurrets
{
    /// <summary>
    /// One pair of always-firing laser turrets crossing the screen horizontally, one turret per
    /// entry of Rotations. A turret without its own starting point is placed Xoffset further
    /// right on the line of the previous one.
    /// </summary>
    public abstract class TwoTurretsHorizontalAlwaysFiringBase : FormationFactoryBase<DoubleTransientLaserConfiguration>
    {
        protected TwoTurretsHorizontalAlwaysFiringBase(DoubleTransientLaserConfiguration configuration) : base(-1)
        {
            Configuration = configuration;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var turrets = new List<Spacecraft>();
            var startingPoint = Vector2.zero;

            for (var i = 0; i < Configuration.Rotations.Length; i++)
            {
                startingPoint = i < Configuration.StartingPoint.Length
                    ? Configuration.StartingPoint[i]
                    : startingPoint + new Vector2(Xoffset, 0);

                var turret = CreateNewSpacecraftsOf(TurretName.TurretLaser1.ToString(), 1)[0];
                turret.EnemyConfiguration.Path = new LinearHorizontalTransientPath(startingPoint);
                turret.Speed = Configuration.Speed;
                turret.EnemyConfiguration.RotationDegrees = Configuration.Rotations[i];
                ApplyFiringConfigurationToTurrets(turret.EnemyConfiguration.Turret, Model.FormationConfiguration.AlwaysFiringConfiguration);
                SetTurretWeaponsWithTargetDamage(turret.EnemyConfiguration.Turret, Configuration.LaserDamage, WeaponType.Laser);
                // The laser keeps its configured direction instead of tracking the player.
                turret.EnemyConfiguration.Turret.Rotation.AngularSpeed = 0;
                turrets.Add(turret);
            }

            return new SpawnAllAtOnceFormationSpawner(0, turrets.ToArray());
        }
    }
}
