/*
 * Holds the settings for a single-bomber formation: its path, firing configuration and weapon
 * choice. The constructor defaults to a cannon of the ball subtype and leaves WeaponName null.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Models;
using Newtonsoft.Json;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class BomberConfig : FormationConfiguration
    {
        public BomberConfig(Path path, EnemyFiringConfiguration enemyFiringConfiguration)
        {
            Path = path;
            EnemyFiringConfiguration = enemyFiringConfiguration;
            WeaponType = WeaponType.Cannon;
            WeaponSubType = WeaponSubType.Ball;
            BomberName = "Bomber1";
        }

        public Path Path { get; set; }
        public string BomberName { get; set; }
        /// <summary>
        /// When this is null or empty, BomberFormationBase uses the best weapon of WeaponType and
        /// WeaponSubType instead.
        /// </summary>
        public string WeaponName { get; set; }
        public WeaponType WeaponType { get; set; }
        public WeaponSubType WeaponSubType { get; set; }
    }
}
