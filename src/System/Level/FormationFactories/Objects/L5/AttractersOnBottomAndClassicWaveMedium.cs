/*
 * Configures the inherited bottom-attracter classic wave for level five with one attracter
 * companion pair and level-two firing. The center and top variants pass identical arguments.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class AttractersOnBottomAndClassicWaveMedium 
        : AttractersOnBottomAndClassicWaveAggregatorBase
    {
        public AttractersOnBottomAndClassicWaveMedium() :
            base(Constants.LevelFiveIndex, numberOfAttracterCompanionPairs: 1, firingConfiguration: FormationConfiguration.LevelTwoFiringConfig)
        { }
    }
}
