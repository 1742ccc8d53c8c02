/*
 * Configures a deserted-debris formation on random linear paths through the shared base, passing 1
 * as its first argument.
 */
using Assets.Scripts.System.Level.FormationFactories.Objects.L3;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.System.Level.FormationFactories.Objects.L1
{
    public class DebrisWithRandomPathFormation : DebrisWithRandomLinearPathFormationBase
    {
        public DebrisWithRandomPathFormation() : base(1) {
            // Set in the body, so it replaces any FormationConfiguration the base constructor
            // assigned.
            FormationConfiguration = new FormationConfiguration {
                Count = 50,
                EnemySubModel = EnemySubModel.DesertedDebris,
                TargetSpeed = 5f,
                SpawnInterval = 0.3f
            };
        }
    }
}
