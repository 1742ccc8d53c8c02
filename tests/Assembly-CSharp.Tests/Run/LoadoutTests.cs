/*
 * Checks that the choices made on the selection screen carry into the run. A common cartridge with
 * two copies is saved first, then the Nightmare scene loads and the map view model opens the
 * selection menu. On that menu the Lotus is chosen and the two heaviest offered weapons are
 * installed, while a third is refused for exceeding the remaining RAM. One cartridge copy is then
 * activated and the selection confirmed. The test then checks the player's ship, loadout,
 * consumable, perks and the cartridge left in the save.
 */
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Perks.Objects;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.ViewModels;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Run
{
    public class LoadoutTests
    {
        [Fact]
        public void ChosenShipWeaponsAndCartridgeBecomeThePlayersRun()
        {
            Engine.RethrowExceptions = false;
            GameBoot.Start();
            // A reward won in an earlier run, held in the save.
            var cartridge = GameBoot.Get<CartdridgeController>().AddCartdridgeOfType(CartridgeRarity.Common, 2);
            GameBoot.Load("Nightmare");
            GameBoot.Get<LevelManagerViewModel>().Initialize();
            // The selection menu is only checked after a frame has run following Initialize.
            Engine.RunFrames(1);
            Assert.Contains("SpacecraftSelectionMenu", StandInScenes.LoadedScenes);

            // With no weapon indices, Choose only picks the ship and installs nothing.
            var selection = RunStart.Choose("Lotus");
            Assert.Equal(new[] { "Mole", "Lotus" }, selection.AvailableSpacecrafts.Select(s => s.Name));
            // The empty slot, then the ten cheapest weapons.
            Assert.Equal(11, selection.AvailableWeapons.Count);
            // Nothing is installed yet, so the free RAM is a fresh Lotus's full RAM.
            Assert.Equal(GameBoot.Get<SpacecraftController>().GetNewSpacecraft("Lotus").Ram, selection.AvailableRam);

            // Heaviest first, so the two installed weapons leave the smallest budget; the First
            // call below fails unless some lighter-ranked weapon still exceeds it.
            var offered = selection.AvailableWeapons.OrderByDescending(w => w.Ram).ToList();
            selection.SelectedSlot = selection.WeaponSlots[0];
            Assert.True(selection.InstallWeapon(offered[0]));
            selection.SelectedSlot = selection.WeaponSlots[1];
            Assert.True(selection.InstallWeapon(offered[1]));
            var left = selection.AvailableRam;
            // Over the budget: refused, nothing spent.
            selection.SelectedSlot = selection.WeaponSlots[2];
            Assert.False(selection.InstallWeapon(offered.Skip(2).First(w => w.Ram > left)));
            Assert.Null(selection.WeaponSlots[2].Weapon);
            Assert.Equal(left, selection.AvailableRam);
            Assert.Equal(1, selection.AvailableSlots);

            var info = selection.AvailableCartridges.Single();
            // One activation uses one of the cartridge's two copies.
            selection.UnlockCartdridge(info);
            RunStart.Confirm(selection);

            Assert.DoesNotContain("SpacecraftSelectionMenu", StandInScenes.LoadedScenes);
            var player = GameBoot.Get<PlayerController>();
            Assert.Equal("Lotus", player.Spacecraft.Name);
            Assert.Equal(new[] { offered[0].Name, offered[1].Name }, player.Spacecraft.Loadout.Select(w => w.Name));
            // The run's loadout holds different weapon objects from the offered ones, matched only
            // by name.
            Assert.NotSame(offered[0], player.Spacecraft.Loadout[0]);
            var consumables = GameBoot.Get<ConsumableController>();
            var perks = GameBoot.Get<PerkController>();
            Assert.Contains(consumables.GetConsumableFor("Lotus"), consumables.UnlockedConsumables);
            Assert.Contains(perks.ActivePerks, p => p is LoadoutCannonComboUpFireRate15Damage15Perk);
            // The reward may be a perk or a consumable, so both id lists are searched.
            Assert.Contains(cartridge.RewardType, perks.ActivePerks.Select(p => p.Id).Concat(consumables.UnlockedConsumables.Select(c => c.Id)));
            // Two copies minus the one activated leaves 1, so the cartridge stays listed in the
            // saved metrics.
            Assert.Equal(1, cartridge.Count);
            Assert.Contains(cartridge, GameBoot.Get<MetricsController>().Metrics.PlayerMetrics.AvailableCartridges);
        }
    }
}
