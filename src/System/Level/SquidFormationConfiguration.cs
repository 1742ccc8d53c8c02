/*
 * Squid formation settings and their base factory. SquidFormationBase.CreateFormation creates
 * Quantity squids of SquidName and moves each along its own straight path from StartPoint at
 * TargetSpeed. Each squid gets a SquidGoo weapon with the configured range and cone angle, plus
 * firing and health settings. The squids are returned in a SpawnAllAtOnceFormationSpawner paced by
 * SpawnInterval.
 */
using UnityEngine;

namespace Assets.Scripts.System.Level
{
    using Assets.Scripts.System.Helpers;
    using Assets.Scripts.System.Level.FormationFactories;
    using Assets.Scripts.System.Level.FormationsSpawner;
    using Assets.Scripts.System.Level.Model;
    using Assets.Scripts.System.Models.Weapons;
    using Assets.Scripts.System.Modules.Weapons;
    using Assets.Scripts.System.Pathing;
    using Assets.Scripts.Unity.Helpers;

    public class SquidFormationConfiguration: FormationConfiguration
    {
        public float Range { get; set; }
        public float ConeAngle { get; set; }
        public string SquidName { get; set; }
        public int Quantity { get; set; }
        public Vector3 StartPoint { get; set; }
        public bool IsVertical { get; set; }
        public int Rotation { get; set; }
        public int HealthMultiplier { get; set; }
    }

    public abstract class SquidFormationBase : FormationFactoryBase<SquidFormationConfiguration>
    {
        protected SquidFormationBase(SquidFormationConfiguration formationConfiguration, int minLevel) : base(minLevel)
        {
            FormationConfiguration = formationConfiguration;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spacecrafts = CreateNewSpacecraftsOf(Configuration.SquidName, Configuration.Quantity);
            // These flags are cleared on the caller's own config object, so the change is still
            // visible to the caller after this returns.
            config.SetWeapons = false;
            config.SetEnemyFiringConfiguration = false;

            for (int i = 0; i < Configuration.Quantity; i++)
            {
                // The path is vertical when IsVertical is set, otherwise horizontal.
                TransientPath path = new LinearHorizontalTransientPath(Configuration.StartPoint);
                if (Configuration.IsVertical) path = new LinearVerticalTransientPath(Configuration.StartPoint);

                spacecrafts[i].EnemyConfiguration.Path = path;
                spacecrafts[i].Speed = Configuration.TargetSpeed;
                spacecrafts[i].EnemyConfiguration.RotationDegrees = Configuration.Rotation;

                var weapon = WeaponController.GetNewWeapon("SquidGoo");
                weapon.Projectile.Range = Configuration.Range;
                weapon.ConeAngle = Configuration.ConeAngle;
                spacecrafts[i].Loadout = new Loadout(weapon, 1);
                // A null EnemyFiringConfiguration falls back to the shared
                // AlwaysFiringConfiguration preset.
                spacecrafts[i].EnemyFiringConfiguration = Configuration.EnemyFiringConfiguration ?? Model.FormationConfiguration.AlwaysFiringConfiguration;
                // HealthMultiplier is an int, so only whole factors apply: health 50 with a
                // multiplier of 3 becomes 150.
                spacecrafts[i].SetHealth(spacecrafts[i].Health * Configuration.HealthMultiplier);
            }
            
            return new SpawnAllAtOnceFormationSpawner(Configuration.SpawnInterval, spacecrafts.ToArray());
        }
    }
}
