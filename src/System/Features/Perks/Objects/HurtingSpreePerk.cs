/*
 * Raises the player's damage as its health drops, tracking health through a data binding. Every
 * Health change removes the bonus applied last time and applies a new one equal to the fraction of
 * health missing. Deactivate removes the last bonus and unbinds.
 */
using Assets.Scripts.IOToolkit.ComponentModel.Binding;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.OneTime;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Features.Perks.Objects
{
    public class HurtingSpreePerk : ProjectileHitEnemyDestroyedOneTimePerk<SpacecraftFeatureConfig>
    {
        public HurtingSpreePerk()
            : base(new PerkAvailabilityConfiguration { Level = 20 })
        {
            Rarity = FeatureRarity.Uncommon;
            MaxActiveCount = 2;
        }

        protected DataBindingController Binder { get; private set; }
        private DataBinding _playerHealthBind;
        private float _previousDamageIncrecase;

        #region PerkBase members

        public override void Activate()
        {
            Binder = new DataBindingController();
            // The handler ignores its argument and recomputes everything from Config.Spacecraft.
            _playerHealthBind = Binder.Bind<Spacecraft>(Config.Spacecraft, "Health", s => UpdateStats(), false);
        }

        public override void Deactivate()
        {
            PerkHelpers.DecreaseDamage(Config.Spacecraft, _previousDamageIncrecase, ActiveCount);
            base.Deactivate();
            Binder.Unbind(_playerHealthBind);
            // Reset after removal, so a later UpdateStats does not take the same bonus off twice.
            _previousDamageIncrecase = 0;
        }

        #endregion

        private void UpdateStats()
        {
            if (ActiveCount <= 0)
            {
                return;
            }

            // Missing-health fraction: 30 of 100 health gives n = 0.7, and full health gives 0.
            float n = 1 - Config.Spacecraft.Health/Config.Spacecraft.MaxHealth.Value;
            // Removing the old bonus before adding the new one leaves only one applied. Going from
            // 0.7 to 0.5 ends at 0.5, not 1.2.
            PerkHelpers.DecreaseDamage(Config.Spacecraft, _previousDamageIncrecase, ActiveCount);
            PerkHelpers.IncreaseDamage(Config.Spacecraft,
                n,
                ActiveCount);
            _previousDamageIncrecase = n;
        }
    }
}
