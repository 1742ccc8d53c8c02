/*
 * Base for laser-turret formations, where a subclass supplies one fixed
 * LaserFormationConfiguration and CreateFormation turns it into turrets. It creates
 * NumberOfTurrets ships of TurretName and gives each a straight path from the shared StartPoint,
 * plus the configured speed, rotation, laser damage and health factor. It then wraps them in a
 * SpawnAllAtOnceFormationSpawner paced by SpawnInterval.
 */
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Constants;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level
{
    public abstract class LasersFormationBase : FormationFactoryBase<LaserFormationConfiguration>
    {
        public LasersFormationBase(LaserFormationConfiguration formationConfiguration, int minLevel) : base(minLevel)
        {
            FormationConfiguration = formationConfiguration;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spacecrafts = CreateNewSpacecraftsOf(Configuration.TurretName, Configuration.NumberOfTurrets);

            for (var i = 0; i < Configuration.NumberOfTurrets; i++)
            {
                // Each turret gets its own path object, so turrets share no path state; the path
                // is horizontal unless IsVertical is set.
                TransientPath path = new LinearHorizontalTransientPath(Configuration.StartPoint);
                if (Configuration.IsVertical) path = new LinearVerticalTransientPath(Configuration.StartPoint);

                spacecrafts[i].EnemyConfiguration.Path = path;
                spacecrafts[i].Speed = Configuration.TargetSpeed;
                spacecrafts[i].EnemyConfiguration.RotationDegrees = Configuration.Rotation;
                // The Model. prefix names the class, because this type also has a
                // FormationConfiguration member that would otherwise hide its static presets.
                ApplyFiringConfigurationToTurrets(spacecrafts[i].EnemyConfiguration.Turret, Model.FormationConfiguration.AlwaysFiringConfiguration);
                SetTurretWeaponsWithTargetDamage(spacecrafts[i].EnemyConfiguration.Turret, Configuration.Damage, WeaponType.Laser, WeaponSubType.None);
                spacecrafts[i].EnemyConfiguration.Turret.Rotation.AngularSpeed = 0;
                // Health is scaled from the ship's current value, e.g. 100 with HealthMultiplier 2
                // becomes 200.
                spacecrafts[i].SetHealth(spacecrafts[i].Health * Configuration.HealthMultiplier);
            }

            return new SpawnAllAtOnceFormationSpawner(Configuration.SpawnInterval, spacecrafts.ToArray());
        }
    }
}
