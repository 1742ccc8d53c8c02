/*
 * Checks perks applied through PerkController to a freshly built Mole. Configure hands over the
 * ship and a player object, ActivatePerk picks a perk by type, and ActivatePerks applies what was
 * picked. The trade-off perk must scale the slotted blaster's fire rate by 1.4 and the ship's
 * speed by 0.7 and leave max health alone. A shield-on-hit perk that never triggered must leave
 * speed unchanged after DeactivatePerks.
 */
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.Objects;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Features
{
    public class PerkControllerTests
    {
        [Fact]
        public void ActivatedTradeOffPerkRaisesFireRateBy40AndLowersSpeedBy30Percent()
        {
            Engine.RethrowExceptions = false;
            GameBoot.Start();
            var perks = GameBoot.Get<PerkController>();
            var ship = GameBoot.Get<SpacecraftController>().GetNewSpacecraft("Mole");
            var blaster = GameBoot.Get<WeaponController>().GetNewWeapon("Blaster Mk1");
            // Put in the first slot, so the blaster is part of the arsenal the perk changes.
            ship.Arsenal.Add(new WeaponSlot { Weapon = blaster, Slot = ship.Slots[0] });
            var speed = ship.Speed;
            var fireRate = blaster.FireRate;
            var health = ship.MaxHealth;

            // As the player's ship is configured, a perk picked and the ship spawned.
            perks.Configure(new SpacecraftFeatureConfig(ship, new GameObject("Player")));
            perks.ActivatePerk(typeof(SpacecraftUpFireRate40DownSpeed30Perk));
            perks.ActivatePerks();

            // For example, a fire rate of 10 becomes 14 and a speed of 10 becomes 7; the floats
            // are compared to three places.
            Assert.Equal(fireRate * 1.4f, blaster.FireRate, 3);
            Assert.Equal(speed * 0.7f, ship.Speed, 3);
            Assert.Equal(health, ship.MaxHealth);
            Assert.Single(perks.ActivePerks);
        }

        [Fact]
        public void AShieldPerkThatNeverSavedTheShipLeavesItsSpeedWhenTheLevelEnds()
        {
            Engine.RethrowExceptions = false;
            GameBoot.Start();
            var perks = GameBoot.Get<PerkController>();
            var ship = GameBoot.Get<SpacecraftController>().GetNewSpacecraft("Mole");
            var speed = ship.Speed;

            perks.Configure(new SpacecraftFeatureConfig(ship, new GameObject("Player")));
            perks.ActivatePerk(typeof(BuggyShieldOnHitPerk));
            perks.ActivatePerks();
            // As the level state controller does when a level ends, with no lucky hit taken.
            perks.DeactivatePerks();

            Assert.Equal(speed, ship.Speed);
        }
    }
}
