/*
 * Combines a vertical debris swarm from the bottom with two diamond classic formations into one
 * composite spawner. All three come from injected factories and receive the same options and
 * config. The constructor passes 2 to the base and sets the level-two firing preset.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationFactories.Objects.L5_Debris;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6_Debris
{
    public class DebrisFromBottomAndDiamondClassicFormation : FormationFactoryBase<FormationConfiguration>
    {
        public DebrisFromBottomAndDiamondClassicFormation() : base(2)
        {
            Configuration = new FormationConfiguration();
            Configuration.EnemyFiringConfiguration = FormationConfiguration.LevelTwoFiringConfig;
        }

          [Inject]
        public DiamondClassicFormation DiamondClassicFormation { get; set; }

        [Inject]
        public VerticalDebrisBottomSwarmFormation VerticalDebrisBottomSwarmFormation { get; set; }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options,
            FormationAutoConfigOptions config)
        {
            // DiamondClassicFormation is called twice, so the list holds two diamond entries after
            // the debris swarm, three spawners in all.
            var spawners = new List<IFormationSpawner>
            {
                VerticalDebrisBottomSwarmFormation.CreateFormation(options, config),
                DiamondClassicFormation.CreateFormation(options, config),
                DiamondClassicFormation.CreateFormation(options, config),
            };

            // Unlike the single-float composites elsewhere, this one passes a list of two values,
            // 2 and 10, alongside the three spawners.
            return new FormationSpawnComposite(new List<float>{2f, 10f}, spawners);
        }
    }
}
