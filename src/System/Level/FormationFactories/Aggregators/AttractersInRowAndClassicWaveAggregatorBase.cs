/*
 * Combines an attracter row with a classic spacecraft wave. The constructor stores the pair count
 * and a FormationConfiguration holding the firing settings. CreateFormation sets the pair count
 * and attraction radius on AttractersInRowBase, which subclasses assign after injection. It then
 * wraps both formations' spawners in one FormationSpawnComposite.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators
{
    public class AttractersInRowAndClassicWaveAggregatorBase : FormationFactoryBase<FormationConfiguration>
    {
        [Inject]
        public ClassicSpacecraftFormation ClassicSpacecraftFormation { get; set; }

        /// <summary>
        /// CreateFormation dereferences this field, so it must be assigned before that call.
        /// </summary>
        public AttractersInRowBase AttractersInRowBase;
            
        private readonly int _numberOfAttracterCompanionPairs;

        protected AttractersInRowAndClassicWaveAggregatorBase(int minLevel, int numberOfAttracterCompanionPairs, EnemyFiringConfiguration firingConfiguration) : base(minLevel)
        {
            this.MinLevel = minLevel;
            this._numberOfAttracterCompanionPairs = numberOfAttracterCompanionPairs;
            this.Configuration = new FormationConfiguration()
                                     {
                                         EnemyFiringConfiguration = firingConfiguration
                                     };
        }
        

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            var spawners = new List<IFormationSpawner>();

            // These values are written into AttractersInRowBase's own Configuration and stay there
            // after the call.
            AttractersInRowBase.Configuration.NumberOfCompaionPairs = this._numberOfAttracterCompanionPairs;
            // The radius shrinks as pairs grow: 1 pair gives 6/1.5 = 4, 2 pairs give 6/2 = 3, 4
            // pairs give 6/3 = 2, and 0 pairs give 6.
            AttractersInRowBase.Configuration.AttractionRadius = 6f/ (_numberOfAttracterCompanionPairs * 0.5f + 1f);
            spawners.Add(this.AttractersInRowBase.CreateFormation(options, config));
            spawners.Add(ClassicSpacecraftFormation.CreateFormation(options, config));

            return new FormationSpawnComposite(2, spawners);
        }
    }
}
