/*
 * Repeats one injected V-formation factory a fixed number of times and spaces the results by a
 * fixed delay in a composite. The count, spacing and firing configuration all come from the
 * constructor.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L5;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;
using strange.extensions.injector.api;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class VFormationAggregatorBase : FormationFactoryBase<FormationConfiguration>
    {
        private readonly float _timeBetweenFormations;
        private readonly int _nrOfVFormations;

        protected VFormationAggregatorBase(int minLevel, float timeBetweenFormations, int nrOfVFormations,
            EnemyFiringConfiguration firingConfiguration) :
            base(minLevel)
        {
            _timeBetweenFormations = timeBetweenFormations;
            _nrOfVFormations = nrOfVFormations;

            MinLevel = minLevel;
            Configuration = new FormationConfiguration
            {
                EnemyFiringConfiguration = firingConfiguration
            };
        }

        [Inject]
        public VSpacecraftTransientFormation VVSpacecraftTransientFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            var formationSpawners = new List<IFormationSpawner>();
            // Each pass calls the same factory with the same options and config. For example,
            // nrOfVFormations 3 with timeBetweenFormations 2 gives three V formations, passed to
            // the composite with a delay of 2. A count of 0 gives an empty composite.
            for (int i = 0; i < _nrOfVFormations; i++)
            {
                var formationSpawner = VVSpacecraftTransientFormation.CreateFormation(options, config);
                formationSpawners.Add(formationSpawner);
            }
            return new FormationSpawnComposite(_timeBetweenFormations,
                formationSpawners);
        }
    }
}
