/*
 * Groups several perk dependency entries under one And or Or mode, with a probability multiplier
 * that defaults to 1.
 */
using System.Collections.Generic;

namespace Assets.Scripts.System.Features.Perks
{
    public class MultiplePerkDependencyConfiguration
    {
        public enum LogicMode
        {
            And,
            Or
        };
        public LogicMode Mode { get; set; }
        public int ProbabilityMultiplier = 1;
        public List<PerkDependenciesConfiguration> PerkDependencies { get; set; }
    }
}
