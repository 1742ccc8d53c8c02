using System.Collections.Generic;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L1
{
    /// <summary>
    /// Tier 1 vertical L swarm from the wide upper side. It mirrors the lower-side variant number
    /// for number.
    /// </summary>
    public class UnlockVerticalLSwarmTopFormationEasy: VerticalLMinionSwarFormationBase,
        IUnlockSpacecraftFormationFactory
    {

        public UnlockVerticalLSwarmTopFormationEasy()
            :base(1, new MinionSwarmFormationConfiguration
                  {
                      NumberOfMinionsPerArea = 20,
                      SpawningRate = 1.5f,
                      SpawningAreas = new []{ SpawningAreas.WideUpperSide},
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
