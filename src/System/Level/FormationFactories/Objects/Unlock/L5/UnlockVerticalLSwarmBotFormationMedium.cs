/*
 * Configures an L-shaped minion swarm for the unlock pool from a single WideLowerSide area. It
 * uses 25 minions, a spawning rate of 1.25f and level-one firing, and passes 5 to
 * VerticalLMinionSwarFormationBase. When OnFormationReady receives the spacecraft, it scales their
 * health down.
 */
using System.Collections.Generic;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5
{
    public class UnlockVerticalLSwarmBotFormationMedium: VerticalLMinionSwarFormationBase,
        IUnlockSpacecraftFormationFactory
    {

        public UnlockVerticalLSwarmBotFormationMedium()
            :base(5, new MinionSwarmFormationConfiguration
                  {
                      NumberOfMinionsPerArea = 25,
                      SpawningRate = 1.25f,
                      SpawningAreas = new []{ SpawningAreas.WideLowerSide},
                      EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                  })
        {
            
        }

        protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
            foreach (var spacecraft in spacecrafts)
            {
                // Health, InitialHealth and MaxHealth are all multiplied by 0.9, so a 40-health
                // minion becomes 36 on every field. Current health therefore never ends up above
                // the scaled maximum.
                spacecraft.Health *= 0.9f;
                spacecraft.InitialHealth *= 0.9f;
                spacecraft.MaxHealth *= 0.9f;
            }
        }
    }
}
