/*
 * Backs the spacecraft selection and merchant screen. It tracks the chosen ship, its weapon slots
 * and the RAM and slot budget, and raises change notifications for each bindable value. Initialize
 * builds the weapon, cartridge and ship lists. SpacecraftSelected then creates a fresh ship with
 * empty WeaponSlot wrappers, and InstallWeapon moves weapons in and out of SelectedSlot while
 * keeping AvailableRam and AvailableSlots in step. InitializeMerchant reloads the player's current
 * ship and loadout with extra RAM. SelectionComplete hands the ship, loadout and active cartridges
 * to the controllers and unloads the menu scene.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Slam;
using Assets.Scripts.Unity.Helpers;
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.System.ViewModels
{
	public class SelectionViewModel : ObservableObject
    {
        /// <summary>
        /// Dependencies are property-injected and stay unset until injection runs; the methods
        /// below read them without null checks.
        /// </summary>
        [Inject]
        public SpacecraftController SpacecraftController { get; set; }
		    [Inject]
        public WeaponController WeaponController { get; set; }
        [Inject]
        public PlayerController PlayerController { get; set; }
        [Inject]
        public StellarNetController StellarNetController { get; set; }
        [Inject]
        public LevelController LevelController { get; set; }
        [Inject]
        public PerkContainer PerkContainer { get; set; }
        [Inject]
        public CartdridgeController CartdridgeController { get; set; }

        public const string SpacecraftPropertyName = "Spacecraft";

        private Spacecraft _ship;
        /// <summary>
        /// The bindable properties raise their notification only when the stored reference or value
        /// changes, so setting the same value twice fires once.
        /// </summary>
        public Spacecraft Spacecraft
        {
            get
            {
                return _ship;
            }

            set
            {
                if (_ship == value)
                {
                    return;
                }

                _ship = value;
                RaisePropertyChanged(SpacecraftPropertyName);
            }
        }

        public const string CurrentSelectedSpacecraftPropertyName = "CurrentSelectedSpacecraft";

        private Spacecraft _currSpacecraft;
        public Spacecraft CurrentSelectedSpacecraft
        {
            get
            {
                return _currSpacecraft;
            }

            set
            {
                if (_currSpacecraft == value)
                {
                    return;
                }

                _currSpacecraft = value;
                RaisePropertyChanged(CurrentSelectedSpacecraftPropertyName);
            }
        }

        public const string AvailableSlotsPropertyName = "AvailableSlots";

        private float _availableSlots;
        public float AvailableSlots
        {
            get
            {
                return _availableSlots;
            }

            set
            {
                if (_availableSlots == value)
                {
                    return;
                }

                _availableSlots = value;
                RaisePropertyChanged(AvailableSlotsPropertyName);
            }
        }

        public const string AvailableRamPropertyName = "AvailableRam";

        private float _availableRam;
        public float AvailableRam
        {
            get
            {
                return _availableRam;
            }

            set
            {
                // This setter has no equality guard, so every assignment raises a notification,
                // including one that adds zero.
                _availableRam = value;
                RaisePropertyChanged(AvailableRamPropertyName);
            }
        }

        public const string SelectedWeaponPropertyName = "SelectedWeapon";

        private Weapon _selectedWeapon;
        public Weapon SelectedWeapon
        {
            get
            {
                return _selectedWeapon;
            }

            set
            {
                if (_selectedWeapon == value)
                {
                    return;
                }

                _selectedWeapon = value;
                RaisePropertyChanged(SelectedWeaponPropertyName);
            }
        }

        public const string WeaponSlotsPropertyName = "WeaponSlots";

        private ObservableList<WeaponSlot> _weaponSlots;
        public ObservableList<WeaponSlot> WeaponSlots
        {
            get
            {
                return _weaponSlots;
            }

            set
            {
                if (_weaponSlots == value)
                {
                    return;
                }

                _weaponSlots = value;
                RaisePropertyChanged(WeaponSlotsPropertyName);
            }
        }

        public const string SelectedSlotPropertyName = "SelectedSlot";

        private WeaponSlot _selectedSlot;
        public WeaponSlot SelectedSlot
        {
            get
            {
                return _selectedSlot;
            }

            set
            {
                if (_selectedSlot == value)
                {
                    return;
                }

                _selectedSlot = value;
                RaisePropertyChanged(SelectedSlotPropertyName);
            }
        }

        public const string IsSelectedWeaponFromSlotPropertyName = "IsSelectedWeaponFromSlot";

        private bool _isWeaponFromSlot;
        public bool IsSelectedWeaponFromSlot
        {
            get
            {
                return _isWeaponFromSlot;
            }

            set
            {
                if (_isWeaponFromSlot == value)
                {
                    return;
                }

                _isWeaponFromSlot = value;
                RaisePropertyChanged(IsSelectedWeaponFromSlotPropertyName);
            }
        }

        public const string HasInstalledWeaponsPropertyName = "HasInstalledWeapons";

        private bool _hasInstalledWeapons;
        public bool HasInstalledWeapons
        {
            get
            {
                return _hasInstalledWeapons;
            }

            set
            {
                if (_hasInstalledWeapons == value)
                {
                    return;
                }

                _hasInstalledWeapons = value;
                RaisePropertyChanged(HasInstalledWeaponsPropertyName);
            }
        }

        public const string IsPopUpShowingPropertyName = "IsPopUpShowing";

        private bool _isPopupShowing;
        public bool IsPopUpShowing
        {
            get
            {
                return _isPopupShowing;
            }

            set
            {
                if (_isPopupShowing == value)
                {
                    return;
                }

                _isPopupShowing = value;
                RaisePropertyChanged(IsPopUpShowingPropertyName);
            }
        }

        /// <summary>
        /// Sentinel weapon listed first in AvailableWeapons; installing it clears a slot. Code
        /// compares against this exact instance with ==, and Initialize makes a new one each time.
        /// </summary>
        public Weapon EmptySlot;
        public List<Spacecraft> AvailableSpacecrafts { get; private set; }
        public List<Weapon> AvailableWeapons { get; private set; }
        public List<CartdridgeInfo> AvailableCartridges { get; private set; }
	    /// <summary>
	    /// Initialize resets IsMerchant, while WasMerchant stays set until SelectionComplete uses
	    /// it to log the player's spawn.
	    /// </summary>
	    public bool IsMerchant { get; set; }
        public bool WasMerchant;

        public void Initialize()
        {
            IsMerchant = false;
            // The slot list and EmptySlot are created first because the rest of Initialize and
            // SpacecraftSelected use them.
            WeaponSlots = new ObservableList<WeaponSlot>();
            EmptySlot = new Weapon { Name = PropertyNamesResources.EmptySlot, Projectile = new Projectile() };

            // Clearing Spacecraft lets the next SpacecraftSelected pass its same-name guard, even
            // for the ship already shown.
            Spacecraft = null;
            SelectedSlot = null;
            SelectedWeapon = null;

            IsPopUpShowing = false;

            Spacecraft = null;
            CurrentSelectedSpacecraft = null;
            AvailableWeapons = new List<Weapon> { EmptySlot };
            // Every cartridge is wrapped in a CartdridgeInfo, lowest Rarity first, which counts
            // how many the player activates.
            AvailableCartridges = new List<CartdridgeInfo>(
                CartdridgeController.Cartdridges
                .OrderBy(c => c.Rarity)
                .Select(c => new CartdridgeInfo(c)));

            // Selectable weapons sorted by RAM form tiers of ten: tier k holds positions 10k to
            // 10k+9.
            var allSelectable = WeaponController.GetAllSelectableWeapons().OrderBy(w => w.Ram);
            if (LevelController.NrOfMerchantVisits == 0)
            {
                // Before any merchant visit, only tier 0 is offered: the ten cheapest weapons.
                AvailableWeapons.AddRange(allSelectable.Take(10));
            }
            else
            {

                // With n visits, five distinct random picks come from tier n-1 and five from tier
                // n; for n = 2 these are positions 10-19 and 20-29. A tier that runs past the end
                // of the list yields fewer. The queries are lazy, so the Count calls in the log
                // below reshuffle separately from the AddRange calls.
                var prevTierW = allSelectable.Skip( 10 * (LevelController.NrOfMerchantVisits - 1) ).Take(10).UniqueShuffle().Take(5);
                var currTierW = allSelectable.Skip( 10 * (LevelController.NrOfMerchantVisits) ).Take(10).UniqueShuffle().Take(5);

                var tier = new List<Weapon>();

                Debug.LogFormat("Merchant nr: {0}, prevTierW: {1}: curr:{2}", LevelController.NrOfMerchantVisits, prevTierW.Count(), currTierW.Count());

                tier.AddRange(prevTierW);
                tier.AddRange(currTierW);

                //also add player's weapons
                tier.AddRange(PlayerController.Spacecraft.Loadout);

                // The picks plus the player's loadout are sorted by RAM, and Distinct drops
                // entries it treats as equal, such as an owned weapon also drawn from a tier.
                // EmptySlot stays first.
                AvailableWeapons.AddRange(
                    tier.OrderBy(w => w.Ram).Distinct()
                        .ToList()
                    );
            }

            AvailableSpacecrafts = SpacecraftController.GetAllSpacecrafts().Where(s => !s.NotPlayable).ToList();
        }

        public void ShowMerchant()
        {
            WasMerchant = true;
            IsMerchant = true;

            // Additive loading keeps the current scene loaded beneath the menu.
            UnitySceneNavigationService.NavigateToAdditiveScene(GameScenes.SpacecraftSelectionMenu);
        }

        public void InitializeMerchant()
        {
            // Initialize runs first to rebuild the lists and clear Spacecraft, so
            // SpacecraftSelected below is not skipped by its same-name guard.
            Initialize();

            Spacecraft s = PlayerController.Spacecraft;
            // Adds (4 + perk bonus) RAM per merchant visit directly to the player's ship; a bonus
            // of 1 with 2 visits adds 10. SpacecraftSelected copies this Ram onto the fresh ship.
            s.Ram += (4 + PerkContainer.GetMerchantRamIncrement) * LevelController.NrOfMerchantVisits;
            SpacecraftSelected(s);
            foreach (WeaponSlot slot in s.Arsenal)
            {
                // Slots are matched by Equals on their Slot value, and First throws if the new
                // ship has no match. SelectedSlot is set because InstallWeapon writes into it and
                // charges the budget.
                WeaponSlot currSlot = WeaponSlots.First(s1 => Equals(s1.Slot, slot.Slot));
                SelectedSlot = currSlot;
                InstallWeapon(slot.Weapon);
            }

            SelectedSlot = null;
        }

        public void SpacecraftSelected(Spacecraft selectedItem)
        {
            // Returns early on null, or when the shown ship already has this name, leaving slots
            // and budget untouched.
            if (selectedItem == null || _ship != null && _ship.Name == selectedItem.Name)
            {
                return;
            }

            // A fresh instance from the controller is used rather than the passed one. Only Ram is
            // copied over, so merchant RAM bonuses carry across.
            var selected = SpacecraftController.GetNewSpacecraft(selectedItem.Name);
            selected.Ram = selectedItem.Ram;

            Spacecraft = selected;
            AvailableRam = Spacecraft.Ram;
            // The budget starts full: all of the ship's RAM and one free slot per ship slot.
            AvailableSlots = Spacecraft.Slots.Count;

            IEnumerable<WeaponSlot> converted = Spacecraft.Slots.Select(s => new WeaponSlot() { Slot = s });

            // The existing ObservableList is cleared and refilled rather than replaced, so
            // bindings keep the same list. Every new slot starts empty.
            WeaponSlots.Clear();
            WeaponSlots.AddRange(converted);
            UpdateWeapons();
        }

        /// <summary>
        /// Swaps the weapon in SelectedSlot, which must be non-null. The installed weapon is
        /// refunded first, then the new one is checked against the refreshed budget. Example: with
        /// AvailableRam 3 and a 4-RAM weapon installed, a 6-RAM weapon fits (3 + 4 = 7) and leaves
        /// 1.
        /// </summary>
        public bool InstallWeapon(Weapon weapon)
        {
            Weapon prevWeapon = SelectedSlot.Weapon;
            if (prevWeapon != null && prevWeapon != EmptySlot && prevWeapon != null)
            {
                AvailableSlots += 1;
                AvailableRam += prevWeapon.Ram;
                SelectedSlot.Weapon = null;
            }

            if (weapon.Ram > AvailableRam)
            {
                return false;
            }

            SelectedSlot.Weapon = weapon;
            // EmptySlot costs nothing and is stored as null, so an emptied slot reads the same as
            // one never filled.
            if (weapon != EmptySlot)
            {
                AvailableSlots -= 1;
                AvailableRam -= weapon.Ram;
            }

            if (weapon == EmptySlot)
            {
                SelectedSlot.Weapon = null;
            }

            UpdateWeapons();
            return true;
        }

        private void UpdateWeapons()
        {
            // True when any slot holds a real weapon; EmptySlot never counts because it is stored
            // as null.
            HasInstalledWeapons = WeaponSlots.Where(ws => ws != null && ws.Weapon != null).Count() > 0;
        }

        public void SelectionComplete()
        {
            PlayerController.SetSpacecraftAndLoadout(Spacecraft, WeaponSlots.Where(ws => ws != null).Select(s => s.Weapon).Where(w => w != EmptySlot).ToList());
            PlayerController.GenerateSpacecraft();

            // Only cartridges the player cycled to a nonzero ActiveCount are activated, each with
            // that count.
            var cartInfos = AvailableCartridges.Where(c => c.ActiveCount > 0).ToList();
            foreach (var cartInfo in cartInfos)
            {
                CartdridgeController.ActivateCartdridge(cartInfo.Cartdridge, cartInfo.ActiveCount);
            }


            // Cleared after activation; Initialize rebuilds it for the next visit.
            AvailableCartridges.Clear();

            // The spawn is logged only after a merchant visit, and the flag is reset so a later
            // normal selection does not log.
            if (WasMerchant)
            {
                Log.Instance.PlayerSpawn(PlayerController.Spacecraft);
                WasMerchant = false;
            }

            UnitySceneNavigationService.UnloadScene(GameScenes.SpacecraftSelectionMenu);
        }

        /// <summary>
        /// Extra RAM the highlighted weapon needs beyond what SelectedSlot already holds. Selecting
        /// a 6-RAM weapon for a slot holding a 4-RAM one gives 2; a negative result means RAM would
        /// be freed. A missing weapon on either side counts as 0.
        /// </summary>
        public float GetCurrentRam()
        {
            Weapon equipped = SelectedSlot != null ? SelectedSlot.Weapon : null;
            int equippedRam = 0;
            if (equipped != null)
            {
                equippedRam = equipped.Ram;
            }

            var selectedRam = (SelectedWeapon == null ? 0 : SelectedWeapon.Ram);

            return selectedRam - equippedRam;
        }

        /// <summary>
        /// RAM usable in SelectedSlot, counting the installed weapon as reclaimable: AvailableRam 3
        /// with a 4-RAM weapon installed gives 7.
        /// </summary>
        public float GetSlotAvailableRam()
        {
            if (SelectedSlot == null ||
                SelectedSlot.Weapon == null)
            {
                return AvailableRam;
            }

            var ram = AvailableRam + SelectedSlot.Weapon.Ram;
            return ram;
        }

        /// <summary>
        /// Falls back to the highlighted ship when none is chosen; does nothing if that is null as
        /// well.
        /// </summary>
        public void EnsureSpacecraft()
        {
            if (Spacecraft != null)
            {
                return;
            }

            SpacecraftSelected(CurrentSelectedSpacecraft);
        }

        /// <summary>
        /// Cycles ActiveCount through 0, 1, ... TotalCount and back to 0; with TotalCount 2,
        /// repeated calls give 1, 2, 0.
        /// </summary>
        public void UnlockCartdridge(CartdridgeInfo cartInfo)
        {
            cartInfo.ActiveCount += 1;
            if(cartInfo.ActiveCount > cartInfo.TotalCount)
            {
                cartInfo.ActiveCount = 0;
            }
        }

        /// <summary>
        /// CurrentSelectedSpacecraft must be set, since its Name is read directly.
        /// </summary>
        public IConsumable GetConsumableForCurrentSpacecraft()
        {
            return PlayerController.ConsumableController.GetConsumableFor(CurrentSelectedSpacecraft.Name);
        }
    }
}
