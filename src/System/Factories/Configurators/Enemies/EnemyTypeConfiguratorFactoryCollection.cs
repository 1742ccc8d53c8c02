/*
 * Injectable list of enemy type configurators, filled from the params registered under the
 * "EnemyTypeConfigurator" injection name.
 */
using Assets.Scripts.System.Common;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class EnemyTypeConfiguratorFactoryCollection : InjectionResolverCollection<IEnemyTypeConfigurator>
    {
        public const string InjectionName = "EnemyTypeConfigurator";

        [Inject(InjectionName)]
        public InjectionResolverParams Params { get; set; }

        /// <summary>
        /// Runs after injection, so Params is already set when FillList reads it.
        /// </summary>
        [PostConstruct]
        public void ApplyParams() => FillList(Params);
    }
}
