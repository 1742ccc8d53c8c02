/*
 * Plays a run up to its merchant node. The Mole is confirmed with the first offered weapon and the
 * single merchant node is started. The test then checks that the selection menu reopens over
 * Nightmare, that the node counts as completed and that a save file exists. It replays the
 * merchant start by hand and checks the ship's extra 4 RAM, the kept weapon and an offer drawn
 * from two price tiers. Finally a second-tier weapon installed in slot 1 joins the kept one in the
 * confirmed loadout.
 */
using System.IO;
using System.Linq;
using Assets.Scripts.System.Controllers;
using UnityEngine.StandIn;
using Xunit;

namespace Assembly_CSharp.Tests.Run
{
    public class MerchantTests
    {
        [Fact]
        public void MerchantStopAddsRamOffersTwoTiersAndKeepsTheNewLoadout()
        {
            var map = RunStart.OpenMap();
            // Index 1 is the first real weapon, since index 0 of the offer is the empty slot.
            var selection = RunStart.Choose("Mole", 1);
            RunStart.Confirm(selection);
            var kept = GameBoot.Get<PlayerController>().Spacecraft.Loadout.Single().Name;

            // Single requires exactly one merchant node on the map.
            var merchant = map.LevelController.Map.Single(p => p.Item.IsMerchant);
            map.StartLevel(merchant);
            Engine.RunFrames(1);

            Assert.Contains("SpacecraftSelectionMenu", StandInScenes.LoadedScenes);
            Assert.Equal("Nightmare", StandInScenes.ActiveScene);
            Assert.True(merchant.Item.Completed);
            Assert.Contains(merchant, map.LevelController.CompletedLevels);
            Assert.Equal(1, map.LevelController.NrOfMerchantVisits);
            Assert.True(File.Exists(GameBoot.SaveFolder + "Itchiostellarnet.json"));

            // GameSetupController.Start in merchant mode.
            Assert.True(selection.IsMerchant);
            selection.IsMerchant = false;
            selection.InitializeMerchant();
            selection.WasMerchant = true;

            Assert.Equal(GameBoot.Get<SpacecraftController>().GetNewSpacecraft("Mole").Ram + 4, selection.Spacecraft.Ram);
            Assert.Equal(kept, selection.WeaponSlots[0].Weapon.Name);
            var tiers = GameBoot.Get<WeaponController>().GetAllSelectableWeapons().OrderBy(w => w.Ram).Select(w => w.Name).ToList();
            // Skip(1) drops the empty-slot entry so only weapon names are compared.
            var offered = selection.AvailableWeapons.Skip(1).Select(w => w.Name).ToList();
            // The tiers are sorted by ascending RAM, so indexes 0 to 9 are the cheapest ten and 10
            // to 19 the next ten.
            Assert.Equal(5, offered.Intersect(tiers.Skip(10).Take(10)).Count());
            // The range allows a sixth cheap weapon, and the next assertion requires the kept
            // weapon to be among those offered.
            Assert.InRange(offered.Intersect(tiers.Take(10)).Count(), 5, 6);
            Assert.Contains(kept, offered);

            // Picking the same ship again keeps what is installed.
            selection.SpacecraftSelected(selection.AvailableSpacecrafts.Single(s => s.Name == "Mole"));
            Assert.Equal(kept, selection.WeaponSlots[0].Weapon.Name);

            // This picks the first offered weapon whose RAM rank is 10 or more, that is, from the
            // second tier.
            var better = selection.AvailableWeapons.First(w => tiers.IndexOf(w.Name) >= 10);
            selection.SelectedSlot = selection.WeaponSlots[1];
            Assert.True(selection.InstallWeapon(better));
            RunStart.Confirm(selection);

            Assert.DoesNotContain("SpacecraftSelectionMenu", StandInScenes.LoadedScenes);
            Assert.Equal(new[] { kept, better.Name }, GameBoot.Get<PlayerController>().Spacecraft.Loadout.Select(w => w.Name));
        }
    }
}
