/*
 * Tracks which injected perks are active, locked or unlocked, and serves perk picks for level-ups,
 * random draws and per-spacecraft starting sets. After injection, EnsurePerks splits Perks into a
 * locked pool (perks with blocking dependencies) and an unlocked pool. Each ActivatePerk call
 * raises the perk's ActiveCount, then moves locked perks that PerkHelpers.CanBeUnlocked accepts
 * into the unlocked pool. GetLevelPerks draws only from that pool. Activation bookkeeping is
 * separate from running effects: only ActivatePerks and DeactivatePerks call Activate and
 * Deactivate across the active list.
 */
namespace Assets.Scripts.System.Controllers
{
    using Assets.Scripts.IOToolkit.ComponentModel;
    using Assets.Scripts.System.Features;
    using Assets.Scripts.System.Features.Configs;
    using Assets.Scripts.System.Features.Perks;
    using Assets.Scripts.System.Features.Perks.Objects;
    using Assets.Scripts.System.Models;
    using Assets.Scripts.Unity.Helpers;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using UnityEngine;

    public class PerkController : ObservableObject
    {
        /// <summary>
        /// Pool GetLevelPerks draws from; after RefreshUnlocked it can hold the same perk several
        /// times, one entry per point of its probability multiplier.
        /// </summary>
        private List<IPerk> _unlockedPerks;
        private List<IPerk> _lockedPerks;

        public PerkController()
        {
        }

        [Inject]
        public List<IPerk> Perks { get; set; }

        [Inject]
        public LevelController LevelController { get; set; }

        public List<IPerk> ActivePerks { get; set; }

        /// <summary>
        /// The three lists are null until this runs, so it has to complete before any other member
        /// is used.
        /// </summary>
        [PostConstruct]
        public void EnsurePerks()
        {
            ActivePerks = new List<IPerk>();
            _unlockedPerks = new List<IPerk>();
            _lockedPerks = new List<IPerk>();
            GetUnlockedPerks();
            GetLockedPerks();
        }

        public void ActivatePerk(Type type)
        {
            var perk = GetPerk(type);
            ActivatePerk(perk);
        }

        public void GetUnlockedPerks()
        {
            _unlockedPerks = Perks.Where(p => p.AvailabilityConfiguration.BlockingDependencies == null).ToList();
        }

        public void GetLockedPerks()
        {
            _lockedPerks = Perks.Where(p => p.AvailabilityConfiguration.BlockingDependencies != null).ToList();
        }

        /// <summary>
        /// Matches the exact runtime type, so a subclass of the requested type is not found; First
        /// throws InvalidOperationException when nothing matches.
        /// </summary>
        public IPerk GetPerk(Type perk)
        {
            return Perks.First(p => p.GetType() == perk);
        }

        public IPerk GetPerk<T>()
        {
            return Perks.First(p => p.GetType() == typeof(T));
        }

        public bool IsActive(Type perkType)
        {
            return ActivePerks.FirstOrDefault(f => f.GetType() == perkType) != null;
        }

        /// <summary>
        /// A perk already in ActivePerks (same instance) only gets its ActiveCount raised, so
        /// activating it twice leaves one entry with ActiveCount 2. Activate is not called here;
        /// ActivatePerks does that.
        /// </summary>
        public void ActivatePerk(IPerk newPerk)
        {
            Debug.Log("[DDC] Perk: " + newPerk.Id);
            var perk = ActivePerks.FirstOrDefault(p => p == newPerk);
            if (perk == null)
            {
                ActivePerks.Add(newPerk);
                perk = newPerk;
            }
            perk.ActiveCount++;
            RaisePropertyChanged(string.Empty);

            RefreshUnlocked(newPerk);
        }

        /// <summary>
        /// Undoes one activation: the perk leaves ActivePerks and is deactivated only when its
        /// count reaches zero, so a perk activated twice needs two removals.
        /// </summary>
        public void RemovePerk(IPerk toRemovePerk)
        {
            var perk = ActivePerks.Find(p => p == toRemovePerk);
            if (--perk.ActiveCount != 0)
            {
                return;
            }
            ActivePerks.Remove(perk);
            perk.Deactivate();
        }

        /// <summary>
        /// Highest ActivationPriority runs first, and DeactivatePerks walks the opposite order so
        /// effects unwind in reverse.
        /// </summary>
        public void ActivatePerks()
        {
            var activePerks = ActivePerks.OrderByDescending(p => p.ActivationPriority);
            foreach (var p in activePerks)
            {
                p.Activate();
            }
        }

        public void DeactivatePerks()
        {
            var activePerks = ActivePerks.OrderBy(p => p.ActivationPriority);
            foreach (var p in activePerks)
            {
                p.Deactivate();
            }
        }

        public void Configure<T>(T configuration) where T : FeatureConfig
        {
            var filteredPerks = Perks.Where(p => p.ConfigType == typeof(T));
            foreach (var p in filteredPerks)
            {
                p.Configure(configuration);
            }
        }

        public IEnumerable<IPerk> GetRandomPerks(int count)
        {
            return CollectionHelpers.Shuffle(Perks).Take(count);
        }

        /// <summary>
        /// Turns the level into a percentage of the run: with MlEnd.Level 11, lastLevel is 10 and
        /// level 5 gives 5*100/10 = 50, so perks with availability level 0 to 50 qualify. Integer
        /// division floors, so level 3 of 7 gives 42. Distinct removes multiplier duplicates, and
        /// Take may return fewer than count.
        /// </summary>
        public IEnumerable<IPerk> GetLevelPerks(int level, int count)
        {
            var lastLevel = LevelController.GraphGenerator.MlEnd.Level - 1;
            var threshold = level * 100 / lastLevel;
            return _unlockedPerks
                .Where(p => FeatureHelpers.CanBePicked(p) && p.AvailabilityConfiguration.Level <= threshold && !(p.AvailabilityConfiguration.Level < 0))
                .UniqueShuffle()
                .Distinct()
                .Take(count);
        }

        /// <summary>
        /// Unlike GetPerk this uses is, so each type parameter also matches subclasses or
        /// implemented interfaces.
        /// </summary>
        public IEnumerable<IPerk> GetSelectedThreePerks<T, U, V>()
        {
            var perks = new List<IPerk>();
            perks.Add(Perks.First(p => p is T));
            perks.Add(Perks.First(p => p is U));
            perks.Add(Perks.First(p => p is V));
            return perks;
        }

        /// <summary>
        /// Resets counters without calling Deactivate, then rebuilds both pools from Perks,
        /// dropping the multiplier duplicates RefreshUnlocked added.
        /// </summary>
        public void ClearPerks()
        {
            foreach (IPerk item in ActivePerks)
            {
                item.ActiveCount = 0;
            }
            ActivePerks.Clear();
            _unlockedPerks.Clear();
            _lockedPerks.Clear();
            GetLockedPerks();
            GetUnlockedPerks();
        }

        /// <summary>
        /// Unlockable perks are collected first and removed afterwards, because removing from
        /// _lockedPerks while the Where query enumerates it would throw. A multiplier of 3 adds the
        /// perk three times to the unlocked pool; a multiplier of 0 takes it out of the locked pool
        /// without adding it anywhere.
        /// </summary>
        private void RefreshUnlocked(IPerk newPerk)
        {
            var probabilityMultipliers = new Dictionary<IPerk, int>();
            var toRemove = new List<IPerk>();
            foreach (var lockedPerk in _lockedPerks.Where(lockedPerk => PerkHelpers.CanBeUnlocked(lockedPerk, ActivePerks)))
            {
                probabilityMultipliers.Add(lockedPerk, lockedPerk.AvailabilityConfiguration.BlockingDependencies.ProbabilityMultiplier);
                toRemove.Add(lockedPerk);
            }

            foreach (var remove in toRemove)
            {
                _lockedPerks.Remove(remove);
            }

            foreach (var multiplier in probabilityMultipliers)
            {
                for (int i = 0; i < multiplier.Value; ++i)
                {
                    _unlockedPerks.Add(multiplier.Key);
                }
            }
        }

        /// <summary>
        /// Each listed perk goes through ActivatePerk, so counts and unlocks update as for a picked
        /// perk.
        /// </summary>
        public void UnlockForClass(string name)
        {
            var perks = GetPerksFor(name);
            if (perks == null)
            {
                return;
            }
            foreach (var perk in perks)
            {
                ActivatePerk(perk);
            }
        }

        /// <summary>
        /// Enum.Parse throws ArgumentException for a name that is not a SpacecraftName member. A
        /// null or absent entry yields null, as for Mole.
        /// </summary>
        public ICollection<IPerk> GetPerksFor(string spacecraft)
        {
            var sc = (SpacecraftName)Enum.Parse(typeof(SpacecraftName), spacecraft);
            var spacecraftPerks = _spacecraftPerks.ContainsKey(sc) ?
                    _spacecraftPerks[sc] : null;

            if (spacecraftPerks != null)
            {
                return spacecraftPerks
                    .Select(perkType => Perks.Find(p => p.GetType() == perkType))
                        .ToList();
            }

            return null;
        }

        public IEnumerable<IPerk> GetFactoryBostPerks()
        {
            return new IPerk[]
            {
                GetPerk<FactoryBoostHealthPerk>(),
                GetPerk<FactoryBoostSpeedPerk>(),
                GetPerk<FactoryBoostDamagePerk>(),
                GetPerk<FactoryBoostRamPerk>()
            };
        }

        /// <summary>
        /// Starting perks per spacecraft, resolved by exact type in GetPerksFor; a null list means
        /// none.
        /// </summary>
        private readonly Dictionary<SpacecraftName, List<Type>> _spacecraftPerks =
            new Dictionary<SpacecraftName, List<Type>>{
                { SpacecraftName.Mole, null },
                { SpacecraftName.Lotus, new List<Type> { typeof(LoadoutCannonComboUpFireRate15Damage15Perk) } },
                { SpacecraftName.Corvette, new List<Type> { typeof(LoadoutMissileComboUpFireRate15Damage15Perk) } },
                { SpacecraftName.Erebus, new List<Type> { typeof(LoadoutLaserComboUpDamage15Perk) } },
                { SpacecraftName.Kilgore, new List<Type> { typeof(HealthForEachChancePerk) } },
                { SpacecraftName.Lily, new List<Type> { typeof(SpacecraftFullHealthTo15Damage15Speed05FireRatePerk) } },
                { SpacecraftName.Dove, new List<Type> { typeof(HurtingSpreePerk), typeof(SpacecraftIfHealth10SpeedTo30Perk) } },
                { SpacecraftName.Eagle, new List<Type> { typeof(CopycatDronePerk), typeof(DuplicateDronesPerk) } },
                { SpacecraftName.StarFury, new List<Type> { typeof(HealingDronePerk), typeof(ShieldDronePerk) } },
                { SpacecraftName.Stag, new List<Type> { typeof(RangedProjectilesPerk) } }
            };
    }
}
