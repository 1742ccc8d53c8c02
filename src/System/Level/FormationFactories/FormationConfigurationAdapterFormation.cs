/*
 * Wraps another formation factory so that it builds with a given configuration. CreateFormation
 * swaps the configuration into the wrapped factory, runs that factory's full Create, then puts the
 * previous configuration back. The wrapped factory is therefore changed only while the call is
 * running.
 */
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class FormationConfigurationAdapterFormation<T> : FormationFactoryBase<T> where T : FormationConfiguration
    {
        private readonly T _configuration;
        private readonly FormationFactoryBase<T> _formation;

        public FormationConfigurationAdapterFormation(T configuration, FormationFactoryBase<T> formation) : base(-1)
        {
            _configuration = configuration;
            _formation = formation;

            // The configuration is stored here as well, so the inherited Configuration and the
            // balancing helpers see the same object.
            FormationConfiguration = configuration;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var originalConfiguration = _formation.Configuration;
            _formation.Configuration = _configuration;

            // The wrapped Create builds its own auto-config options. The config argument passed to
            // this method is not forwarded.
            var result = _formation.Create(options);

            // Restoring the configuration lets the same wrapped factory instance be reused with
            // its own configuration.
            _formation.Configuration = originalConfiguration;

            return result;
        }
    }
}
