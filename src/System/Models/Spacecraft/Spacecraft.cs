/*
 * Observable model of one spacecraft, holding its health, speed, names, mount slots, weapons, and
 * enemy, scenery and boss settings. Health and Speed store the first value ever set in
 * InitialHealth and InitialSpeed. Health also fixes MaxHealth on its first set and clamps later
 * values to that maximum. Health is the only property that raises a change notification, under
 * HealthPropertyName, and SpacecraftAggregator listens for it to sum the health of parts into a
 * parent.
 */
using System;
using System.ComponentModel;
using Assets.Scripts.Scenes.Levels.Models.Bosses;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using JetBrains.Annotations;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.System.Models.Spacecraft
{
    public class Spacecraft : IOToolkit.ComponentModel.ObservableObject
    {
        public const string RamPropertyName = "Ram";
        public const string SpeedPropertyName = "Speed";
        public const string SlotsPropertyName = "Slots";
        public float? MaxHealth { get; set; }
        public const string HealthPropertyName = "Health";
        
        public float DashSpeedMultiplier = 3;

        public float? InitialHealth;
        private string _displayName;

        private float _health;
        
        private float _scale = 1;
        private float _speed;
        private float _virtualHealth;

        public Spacecraft()
        {
            Loadout = new Loadout();
            Arsenal = new Arsenal();
        }

        public virtual float Health
        {
            get => _health;
            // The first set records InitialHealth and MaxHealth unless they are already set, so
            // MaxHealth must be assigned beforehand for a larger value to be cut back; with
            // MaxHealth 100, setting 150 stores 100. An unchanged value returns before the clamp
            // and raises no event. Because that check comes after the first-set bookkeeping, a
            // first set of 0 on a new craft records 0 as both initial and max health without
            // notifying.
            set
            {
                if (InitialHealth == null)
                {
                    InitialHealth = value;
                }

                if (MaxHealth == null)
                {
                    MaxHealth = value;
                }
                
                if (_health == value)
                {
                    return;
                }
                
                _health = Mathf.Min(value, MaxHealth.Value);
                RaisePropertyChanged(HealthPropertyName);
            }
        }

        public float VirtualHealth
        {
            get
            {
                // Zero marks VirtualHealth as unset, so a read falls back to InitialHealth, or to
                // Health if InitialHealth was never set; assigning 0 therefore resets it.
                if (_virtualHealth == 0)
                {
                    return InitialHealth ?? Health;
                }
                else
                {
                    return _virtualHealth;
                }
            }
            set
            {
                _virtualHealth = value;
            }
        }

        public float? InitialSpeed { get; set; }

        public float Speed
        {
            get => _speed;
            set
            {
                // Only the first assignment is kept in InitialSpeed, so later speeds can be
                // compared with the starting one.
                if (InitialSpeed == null)
                {
                    InitialSpeed = value;
                }

                _speed = value;
            }
        }

        public string Name { get; set; }

        public string PrefabName { get; set; }

        public string DisplayName
        {
            // A null or empty display name falls back to Name.
            get => !string.IsNullOrEmpty(_displayName) ? _displayName: Name;
            set => _displayName = value;
        }

        [CanBeNull]
        public SpacecraftType Type { get; set; }

        public Slots Slots { get; set; }

        public Loadout Loadout { get; set; }

        public Arsenal Arsenal { get; set; }

        [CanBeNull]
        public string DeathAnim { get; set; }

        public bool NotPlayable { get; set; }

        [CanBeNull]
        public int Ram { get; set; }

        public int UnlockOrder { get; set; }

        [CanBeNull]
        public EnemyConfiguration EnemyConfiguration { get; set; }

        [CanBeNull]
        public SceneryConfiguration SceneryConfiguration { get; set; }

        /// <summary>
        /// Json.NET skips BossData and EnemyFiringConfiguration, so code must set them after
        /// loading.
        /// </summary>
        [JsonIgnore]
        [CanBeNull]
        public BossData BossData { get; set; }

        [JsonIgnore]
        public EnemyFiringConfiguration EnemyFiringConfiguration { get; set; }

        public float RelativePower { get; set; }

        public bool IsInvincible { get; set; }

        public float Scale
        {
            get => _scale;
            set => _scale = value;
        }

        public bool IsGold { get; set; }

        /// <summary>
        /// Joins the name and Ram with a space, so a craft named A with Ram 3 prints "A 3".
        /// </summary>
        public override string ToString()
        {
            return Name + " " + Ram;
        }
    }
}
