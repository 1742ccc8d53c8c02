using System.Collections.Generic;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1
{
    /// <summary>
    /// Tier 1 horizontal ramp swarm, the lighter twin of the tier 5 one: 20 minions from the wide
    /// right side at a spawning rate of 1.5, with level one firing.
    /// </summary>
    public class HorizontalRampMinionSwarmFormationEasy : HorizontalRampingMinionSwarmFormationBase,
        IUnlockSpacecraftFormationFactory
    {
        public HorizontalRampMinionSwarmFormationEasy()
            : base(1,
                   new MinionSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 20,
                       SpawningRate = 1.5f,
                       SpawningAreas = new[] {SpawningAreas.WideRightSide},
                       EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                   })
        {
            
        }
        
        /// <summary>
        /// Runs on every spawned craft before the wave plays. The spacecrafts sequence is
        /// enumerated once here.
        /// </summary>
        protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
            foreach (var spacecraft in spacecrafts)
            {
                // All three health values are scaled by the same factor, so a craft still starts
                // at full health. For example, 100/100 becomes 80/80.
                spacecraft.Health *= 0.8f;
                spacecraft.InitialHealth *= 0.8f;
                spacecraft.MaxHealth *= 0.8f;
            }
        }
    }
}
