using System.Collections.Generic;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1
{
    /// <summary>
    /// Tier 1 vertical L swarm from the wide lower side, the lighter twin of the tier 5 one: 20
    /// minions at a rate of 1.5, with level one firing.
    /// </summary>
    public class UnlockVerticalLSwarmBotFormationEasy: VerticalLMinionSwarFormationBase,
        IUnlockSpacecraftFormationFactory
    {

        public UnlockVerticalLSwarmBotFormationEasy()
            :base(1, new MinionSwarmFormationConfiguration
                  {
                      NumberOfMinionsPerArea = 20,
                      SpawningRate = 1.5f,
                      SpawningAreas = new []{ SpawningAreas.WideLowerSide},
                      EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                  })
        {
            
        }

        /// <summary>
        /// Health is reduced by twenty percent on every spawned craft.
        /// </summary>
        protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
            foreach (var spacecraft in spacecrafts)
            {
                // Health, InitialHealth and MaxHealth are scaled together to keep them equal. For
                // example, 50 becomes 40 in all three.
                spacecraft.Health *= 0.8f;
                spacecraft.InitialHealth *= 0.8f;
                spacecraft.MaxHealth *= 0.8f;
            }
        }
    }
}
