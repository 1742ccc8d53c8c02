/*
 * Holds the player's chosen spacecraft and weapons between selection and play, then builds a fresh
 * Spacecraft from them. SetSpacecraftAndLoadout must come before GenerateSpacecraft, because it
 * stores the ship name and per-slot weapon names that generation reads. It also grants
 * class-specific consumables and perks through the other controllers. The gold flag and the
 * observable state flags (firing, moving, using a consumable, dashing) live here too, and Clear
 * resets the stored choice and the gold flag.
 */
namespace Assets.Scripts.System.Controllers
{
    using Assets.Scripts.IOToolkit.ComponentModel;
    using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
    using Assets.Scripts.System.Models.Spacecraft;
    using Assets.Scripts.System.Models.Weapons;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using UnityEngine;

    public class PlayerController : ObservableObject
    {
        #region Fields

        /// <summary>
        /// One entry per slot in order, with null for an empty slot, so positions line up with
        /// Spacecraft.Slots.
        /// </summary>
        private List<string> _playerWeapons;
        private string _playerShip;

        #endregion

        #region Properties

        [Inject]
        public SpacecraftController SpacecraftController { get; set; }

        [Inject]
        public WeaponController WeaponController { get; set; }

        [Inject]
        public ConsumableController ConsumableController { get; set; }

        [Inject]
        public PerkController PerkController { get; set; }

        [Inject]
        public WeaponWeightData WeaponWeightData { get; set; }

        public Spacecraft Spacecraft { get; set; }
        public bool IsGold { get; private set; }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Class consumables and perks are granted only while none are held yet, so calling this
        /// again does not raise the class perk's ActiveCount a second time.
        /// </summary>
        public void SetSpacecraftAndLoadout(Spacecraft c, List<Weapon> weapons)
        {
            _playerShip = c.Name;
            _playerWeapons = new List<string>();
            foreach (var w in weapons)
            {
                _playerWeapons.Add(w?.Name);
            }

            if (ConsumableController.UnlockedConsumables.Count == 0)
            {
                ConsumableController.UnlockForClass(c.Name);
            }

            if (PerkController.ActivePerks.Count == 0)
            {
                PerkController.UnlockForClass(c.Name);
            }
        }

        /// <summary>
        /// The loop index follows slot position, and empty slots still advance it: weapons [Cannon,
        /// null, Laser] fill Slots[0] and Slots[2]. Each created weapon goes both into the Arsenal
        /// with its slot and into the Loadout. SetGoldSpacecraft must be called before this for the
        /// gold flag to be copied.
        /// </summary>
        public void GenerateSpacecraft()
        {
            Spacecraft = SpacecraftController.GetNewSpacecraft(_playerShip);
            Spacecraft.Loadout = new Loadout();
            int i = 0;
            foreach (var w in _playerWeapons)
            {
                if (w != null)
                {
                    var kvp = new WeaponSlot
                    {
                        Weapon = WeaponController.GetNewWeapon(w),
                        Slot = Spacecraft.Slots[i],
                        IsOriginal = true
                    };
                    Spacecraft.Arsenal.Add(kvp);
                    Spacecraft.Loadout.Add(kvp.Weapon);
                }
                i++;
            }

            Spacecraft.IsGold = IsGold;
        }

        /// <summary>
        /// The IsFiring, IsMoving, IsUsingConsumable and IsDashing flags are left as they are.
        /// </summary>
        public void Clear()
        {
            _playerShip = null;
            _playerWeapons = null;
            Spacecraft = null;
            IsGold = false;
        }

        public void SetStartingHealth(Spacecraft spacecraft)
        {
            spacecraft.Health = spacecraft.MaxHealth.Value;
        }

        /// <summary>
        /// Adds each arsenal weapon's weight-based speed modifier and clamps the total to 0..1, so
        /// 0.4 + 0.7 = 1.1 becomes 1.
        /// </summary>
        public float GetLoadoutSpeedModifier()
        {
            var result = Spacecraft.Arsenal.Sum(kvp => WeaponWeightData.GetSpeedModifier(kvp.Weapon.Weight));

            return Mathf.Clamp(result, 0, 1);
        }

        #endregion

        #region ObservableProperties

        private bool _isFiring;

        public const string IsFiringPropertyName = "IsFiring";

        /// <summary>
        /// The setter raises a change notification only when the value actually changes; IsMoving,
        /// IsUsingConsumable and IsDashing follow the same pattern.
        /// </summary>
        public bool IsFiring
        {
            get
            {
                return _isFiring;
            }

            set
            {
                if (_isFiring == value)
                {
                    return;
                }

                _isFiring = value;
                RaisePropertyChanged(IsFiringPropertyName);
            }
        }

        private bool _isMoving;

        public const string IsMovingPropertyName = "IsMoving";

        public bool IsMoving
        {
            get
            {
                return _isMoving;
            }

            set
            {
                if (_isMoving == value)
                {
                    return;
                }

                _isMoving = value;
                RaisePropertyChanged(IsMovingPropertyName);
            }
        }

        private bool _isUsingConsumable;

        public const string IsUsingConsumablePropertyName = "IsUsingConsumable";

        public bool IsUsingConsumable
        {
            get
            {
                return _isUsingConsumable;
            }

            set
            {
                if (_isUsingConsumable == value)
                {
                    return;
                }

                _isUsingConsumable = value;
                RaisePropertyChanged(IsUsingConsumablePropertyName);
            }
        }

        private bool _isDashing;

        public const string IsDashingPropertyName = "IsDashing";

        public bool IsDashing
        {
            get
            {
                return _isDashing;
            }

            set
            {
                if (_isDashing == value)
                {
                    return;
                }

                _isDashing = value;
                RaisePropertyChanged(IsDashingPropertyName);
            }
        }

        /// <summary>
        /// Only sets the flag; GenerateSpacecraft copies it onto the spacecraft it builds, and
        /// Clear resets it.
        /// </summary>
        public void SetGoldSpacecraft()
        {
            IsGold = true;
        }

        #endregion
    }
}
