/*
 * Produces one bomber spacecraft with a fresh loadout holding one weapon. The weapon is either the
 * one named in WeaponName or, failing that, the best match for the configured type and subtype.
 * Path and firing settings are copied from Configuration on every call, so callers can change
 * Configuration between calls to place several bombers. The result is spawned alone with no delay.
 */
using Newtonsoft.Json;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Pathing;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class BomberFormationBase : FormationFactoryBase<BomberConfig>
    {
        protected BomberFormationBase(BomberConfig config) : base(-1)
        {
            Configuration = config;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            Models.Spacecraft.Spacecraft bomberSpacecraft = SpacecraftController.GetNewSpacecraft("Bomber1");
            bomberSpacecraft.Loadout = new Loadout();
            // Clears SetWeapons on the caller's options object, and it stays cleared for any later
            // use of that same object.
            config.SetWeapons = false;

            if (!string.IsNullOrEmpty(Configuration.WeaponName))
            {
                bomberSpacecraft.Loadout.Add(WeaponController.GetNewWeapon(Configuration.WeaponName));
                
            }
            else
            {
                // int.MaxValue is passed as the limit argument, so the selection is not capped by
                // it.
                Weapon weapon = WeaponController.GetBestWeapon(Configuration.WeaponType, int.MaxValue, Configuration.WeaponSubType);
                bomberSpacecraft.Loadout.Add(weapon);
            }

            // The Path object is assigned by reference, not copied, so each bomber needs its own
            // Path instance.
            bomberSpacecraft.EnemyConfiguration.Path = Configuration.Path;
            bomberSpacecraft.EnemyConfiguration.Model = EnemyModel.Simple;
            bomberSpacecraft.EnemyConfiguration.SubModel = EnemySubModel.Bomber;
            bomberSpacecraft.EnemyFiringConfiguration = Configuration.EnemyFiringConfiguration;

            return new SpawnAllAtOnceFormationSpawner(0, bomberSpacecraft);
        }
    }
}
