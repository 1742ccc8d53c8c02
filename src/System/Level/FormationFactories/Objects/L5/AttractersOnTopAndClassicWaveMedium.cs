/*
 * Configures the inherited top-attracter classic wave for level five with one companion pair and
 * level-two firing. The bottom and center variants pass identical arguments, so only the base
 * class differs.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L5
{
    public class AttractersOnTopAndClassicWaveMedium 
        : AttractersOnTopAndClassicWaveAggregatorBase
    {
        public AttractersOnTopAndClassicWaveMedium() :
            base(Constants.LevelFiveIndex, numberOfAttracterCompanionPairs: 1, firingConfiguration: FormationConfiguration.LevelTwoFiringConfig)
        { }
    }
}
