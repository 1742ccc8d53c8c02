/*
 * Hard attracters-on-bottom variant: it passes 6, 2 and the level-three firing preset to the base,
 * which holds all spawning logic.
 */
using Assets.Scripts.System.Level.FormationFactories.Aggregators;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L6
{
    public class AttractersOnBottomAndClassicWaveHard : AttractersOnBottomAndClassicWaveAggregatorBase
    {
        public AttractersOnBottomAndClassicWaveHard() : base(6, 2, FormationConfiguration.LevelThreeFiringConfig)
        {
        }
    }
}
