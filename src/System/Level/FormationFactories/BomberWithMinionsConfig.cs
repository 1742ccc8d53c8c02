/*
 * Minion swarm settings extended with the firing configuration for the accompanying bombers, whose
 * number comes from the inherited Count.
 */
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Modules.Weapons;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class BomberWithMinionsConfig : MinionSwarmFormationConfiguration
    {
        public EnemyFiringConfiguration BomberFiringConfig { get; set; }
    }
}
