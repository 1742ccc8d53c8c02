/*
 * Tests two selection rules. Replacing a weapon is judged against the free RAM plus the RAM of the
 * weapon already in the selected slot, and installing EmptySlot clears a slot and refunds its RAM.
 * A cartridge's active count cycles up to the copies held and then back to zero. Confirming spends
 * only the cartridges still active: those leave the saved list, and the rest keep their count.
 */
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Slam.Model;
using Xunit;

namespace Assembly_CSharp.Tests.Run
{
    public class SelectionRulesTests
    {
        [Fact]
        public void SwappingAWeaponIsJudgedAgainstTheRamItFreesAndEmptyingASlotRefundsIt()
        {
            RunStart.OpenMap();
            var selection = RunStart.Choose("Mole");
            // Skip(1) leaves out the empty entry, so only real weapons are ranked heaviest first.
            var byRam = selection.AvailableWeapons.Skip(1).OrderByDescending(w => w.Ram).ToList();
            var ram = selection.AvailableRam;
            selection.SelectedSlot = selection.WeaponSlots[0];
            Assert.True(selection.InstallWeapon(byRam[0]));
            selection.SelectedSlot = selection.WeaponSlots[1];
            var second = byRam[1];
            Assert.True(selection.InstallWeapon(second));

            // Heavier than what is left, yet it fits once the slot's own weapon is given back.
            var left = selection.AvailableRam;
            selection.SelectedSlot = selection.WeaponSlots[0];
            // For example, with ram 10, byRam[0] at 4 and second at 3, left is 3 and slot 0's
            // budget is 3 + 4 = 7.
            Assert.Equal(left + byRam[0].Ram, selection.GetSlotAvailableRam());
            var heavier = byRam.Skip(2).First(w => w.Ram > left);
            Assert.True(selection.InstallWeapon(heavier));
            // The replaced weapon's RAM comes back, so only heavier and second are charged against
            // the full budget.
            Assert.Equal(ram - heavier.Ram - second.Ram, selection.AvailableRam);

            selection.SelectedSlot = selection.WeaponSlots[1];
            Assert.True(selection.InstallWeapon(selection.EmptySlot));
            Assert.Null(selection.WeaponSlots[1].Weapon);
            // Emptying slot 1 refunds second's RAM, leaving only heavier charged.
            Assert.Equal(ram - heavier.Ram, selection.AvailableRam);
            Assert.Equal(1, selection.AvailableSlots);
            // Slot 0 still holds heavier, so a weapon is still installed.
            Assert.True(selection.HasInstalledWeapons);
        }

        [Fact]
        public void CartridgeCountCyclesBackToNoneAndOnlyActivatedCartridgesAreSpent()
        {
            RunStart.OpenMap();
            var cartridges = GameBoot.Get<CartdridgeController>();
            // The kept cartridge has two copies and the spent one has a single copy.
            var kept = cartridges.AddCartdridgeOfType(CartridgeRarity.Common, 2);
            var spent = cartridges.AddCartdridgeOfType(CartridgeRarity.Rare);
            var selection = RunStart.Choose("Mole", 1);
            var keptInfo = selection.AvailableCartridges.Single(c => c.Cartdridge == kept);
            var spentInfo = selection.AvailableCartridges.Single(c => c.Cartdridge == spent);

            selection.UnlockCartdridge(keptInfo);
            // The first two activations raise the count to 1 and then 2, matching the copies held.
            selection.UnlockCartdridge(keptInfo);
            Assert.Equal(2, keptInfo.ActiveCount);
            // A third activation goes past the two copies held and wraps the count back to 0.
            selection.UnlockCartdridge(keptInfo);
            Assert.Equal(0, keptInfo.ActiveCount);
            selection.UnlockCartdridge(spentInfo);
            RunStart.Confirm(selection);

            var held = GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.AvailableCartridges;
            // Only kept remains, because spent's single copy was activated and used up.
            Assert.Equal(new[] { kept }, held);
            // Kept was deactivated before confirming, so both of its copies remain.
            Assert.Equal(2, kept.Count);
            var active = GameBoot.Get<PerkController>().ActivePerks.Select(p => p.Id)
                .Concat(GameBoot.Get<ConsumableController>().UnlockedConsumables.Select(c => c.Id)).ToList();
            Assert.Contains(spent.RewardType, active);
            Assert.DoesNotContain(kept.RewardType, active);
            Assert.Empty(selection.AvailableCartridges);
        }
    }
}
