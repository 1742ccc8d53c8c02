/*
 * Configures a horizontal ramping minion swarm for the unlock pool. It uses 25 minions per area, a
 * spawning rate of 1.25f, a single WideRightSide area and level-one firing, all passed to the base
 * with 5. When OnFormationReady is invoked with the created spacecraft, it weakens each one.
 */
using System.Collections.Generic;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Level.Model;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.Unlock.L5
{
    public class HorizontalRampMinionSwarmFormationMedium : HorizontalRampingMinionSwarmFormationBase,
        IUnlockSpacecraftFormationFactory
    {
        public HorizontalRampMinionSwarmFormationMedium()
            : base(5,
                   new MinionSwarmFormationConfiguration
                   {
                       NumberOfMinionsPerArea = 25,
                       SpawningRate = 1.25f,
                       SpawningAreas = new[] {SpawningAreas.WideRightSide},
                       EnemyFiringConfiguration = FormationConfiguration.LevelOneFiringConfig
                   })
        {
            
        }
        
        protected override void OnFormationReady(IEnumerable<Spacecraft> spacecrafts)
        {
            foreach (var spacecraft in spacecrafts)
            {
                // All three health values shrink by the same 0.9 factor, so their ratios stay
                // intact; for example, 100/100/100 becomes 90/90/90. An empty sequence changes
                // nothing.
                spacecraft.Health *= 0.9f;
                spacecraft.InitialHealth *= 0.9f;
                spacecraft.MaxHealth *= 0.9f;
            }
        }
    }
}
