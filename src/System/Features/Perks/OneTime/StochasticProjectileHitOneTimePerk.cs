/*
 * Filters projectile collision events through a time check and a random roll before handing them
 * to overridable lucky-hit hooks, one for enemy hits and one for player hits. Both paths stop
 * early when EnoughTimeHasPassed is false, so no roll is made then.
 */
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public abstract class StochasticProjectileHitOneTimePerk<T> : ProjectileHitOneTimePerk<T>, IChanceRelatedPerk
        where T : FeatureConfig
    {
        protected readonly float BaseProbability;

        protected StochasticProjectileHitOneTimePerk(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbability) : base(
            perkAvailabilityConfiguration)
        {
            BaseProbability = baseProbability;
        }

        //probabilty => [0 , 1]
        protected override void OnEnemyHitByProjectile(object sender, ProjectileCollisionEventArgs e)
        {
            if (!EnoughTimeHasPassed(e))
                return;

            // The chance grows with activations: a base probability of 0.1 at ActiveCount 3 rolls
            // with 0.3.
            if (!RandomHelpers.GetRandomBool(BaseProbability * ActiveCount))
                return;

            OnEnemyHitByProjectileWasLucky(e);
        }
        protected virtual void OnEnemyHitByProjectileWasLucky(ProjectileCollisionEventArgs e) { }

        protected override void OnPlayerHitByProjectile(object sender, ProjectileCollisionEventArgs e)
        {
            if (!EnoughTimeHasPassed(e))
                return;

            if (!RandomHelpers.GetRandomBool(BaseProbability * ActiveCount))
                return;

            OnPlayerHitByProjectileWasLucky(e);
        }

        protected virtual void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e) { }
    }
}
