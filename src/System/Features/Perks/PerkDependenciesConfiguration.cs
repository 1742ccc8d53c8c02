/*
 * Names a perk type that a dependency refers to, with an active count that defaults to 1.
 */
using System;

namespace Assets.Scripts.System.Features.Perks
{
    public class PerkDependenciesConfiguration
    {
        public int DependencyActiveCount = 1;
        public Type DependencyType { get; set; }
    }
}
