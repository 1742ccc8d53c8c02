/*
 * Extends the hit-triggered shield by freezing the spacecraft while the shield is up. On a lucky
 * player hit it spawns the shield through the base, saves the current speed and sets speed to
 * zero; DestroyShield puts the saved speed back before removing the shield.
 */
namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class SpawnBuggyShieldAfterHitPerkBase : SpawnShieldAfterHitPerkBase
    {
        private float _speed;
        protected SpawnBuggyShieldAfterHitPerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, float baseProbabilty, float activeTime) : base(perkAvailabilityConfiguration, baseProbabilty, activeTime)
        {
        }

        protected override void OnPlayerHitByProjectileWasLucky(ProjectileCollisionEventArgs e)
        {
            base.OnPlayerHitByProjectileWasLucky(e);
            // Skipping at zero speed keeps the earlier saved speed when a second lucky hit lands
            // during the freeze, instead of saving zero.
            if (Config.Spacecraft.Speed == 0)
                return;

            _speed = Config.Spacecraft.Speed;
            Config.Spacecraft.Speed = 0;
        }

        protected override void DestroyShield()
        {
            if (_speed != 0)
                Config.Spacecraft.Speed = _speed;
            base.DestroyShield();
        }
    }
}
