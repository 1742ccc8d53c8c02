using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Level.FormationFactories
{
    /// <summary>
    /// Swarm of minions: the ships come from the level's minion candidates (or the override enemy
    /// name), cycling through them when there are fewer candidates than ships.
    /// </summary>
    public abstract class TransientLinearMinionSwarmFormationBase : TransientLinearSwarmFormationBase
    {
        protected TransientLinearMinionSwarmFormationBase(int minLevel, SwarmFormationConfiguration configuration)
            : base(minLevel, configuration)
        {
        }

        protected override List<Spacecraft> GetShips(LevelGenerationOptions options, int count)
        {
            var minions = GetMinions(options);

            // No minion carries the weapon this level asks for: any enemy of the configured model
            // is used instead.
            if (minions.Count == 0)
            {
                return base.GetShips(options, count);
            }

            return minions.Infinite()
                .Take(count)
                .Select(s => SpacecraftController.GetNewSpacecraft(s.Name))
                .ToList();
        }
    }
}
