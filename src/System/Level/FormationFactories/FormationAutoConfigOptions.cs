/*
 * Holds the flags that FormationFactoryBase.Create and Balance read to decide which automatic
 * steps to run on each ship: weapons, health and firing configuration. A new instance turns on
 * every step and lets the formation's firing configuration overwrite one the ship already has.
 */
namespace Assets.Scripts.System.Level.FormationFactories
{
    public sealed class FormationAutoConfigOptions
    {
        public FormationAutoConfigOptions()
        {
            var defaultResult = true;
            SetWeapons = defaultResult;
            SetHealth = defaultResult;
            SetEnemyFiringConfiguration = defaultResult;
            // DisableAutoConfigOptions leaves this flag set. It has no effect there, because it is
            // read only when SetEnemyFiringConfiguration is true.
            ReplaceEnemyFiringConfiguration = defaultResult;
        }

        public bool SetEnemyFiringConfiguration { get; set; }
        public bool SetHealth { get; set; }
        public bool SetWeapons { get; set; }

        /// <summary>
        /// Only used with SetEnemyFiringConfiguration == true
        /// </summary>
        public bool ReplaceEnemyFiringConfiguration { get; set; }
    }
}
