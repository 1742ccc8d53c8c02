/*
 * Tracks which consumables a player holds, how many charges each has, and how charges are earned
 * and spent; a second class scores enemy kills. ConsumableController picks a consumable by
 * spacecraft name from the injected Consumables list. Unlock adds a charge and puts the consumable
 * into UnlockedConsumables, and Activate spends a charge and raises ConsumableActivated. Points
 * fed in through IncrementConsumablesPoints turn into extra charges only when
 * CheckForCountIncrement runs. Consumables must be injected before any lookup, configuration or
 * random pick. EnemyPointsController turns a killed spacecraft into a point value, using three
 * fixed tables checked in priority order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Features.Consumables.Objects;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Slam;
using UnityEngine;

namespace Assets.Scripts.System.Controllers
{
    public class ConsumableController : ObservableObject
    {
        /// <summary>
        /// Maps each spacecraft to the concrete consumable type it grants. A spacecraft not listed
        /// here falls back to Take24PercentDamageOver10Seconds in GetConsumableFor. Types are
        /// stored rather than instances, so the matching instance is found in the injected
        /// Consumables list by exact runtime type.
        /// </summary>
        private readonly Dictionary<SpacecraftName, Type> _spacecraftConsumables = new Dictionary<SpacecraftName, Type>
                                                                                   {
                                                                                       {
                                                                                           SpacecraftName.Mole,
                                                                                           typeof (BlackHoleConsumable)
                                                                                       },
                                                                                       {
                                                                                           SpacecraftName.Lotus,
                                                                                           typeof (NitroConsumable)
                                                                                       },
                                                                                       {
                                                                                           SpacecraftName.Corvette,
                                                                                           typeof (MissileBarrageConsumable)
                                                                                       },
                                                                                       {
                                                                                           SpacecraftName.Erebus,
                                                                                           typeof (VomitConsumable)
                                                                                       },
                                                                                       {
                                                                                           SpacecraftName.Kilgore,
                                                                                           typeof (FlamethrowerConsumable)
                                                                                       },
                                                                                       {
                                                                                           SpacecraftName.Lily,
                                                                                           typeof (BulletTimeConsumable)
                                                                                       },
                                                                                       {
                                                                                           SpacecraftName.Dove,
                                                                                           typeof (DamageUpTimeScaleUpConsumable)
                                                                                       },
                                                                                       {
                                                                                           SpacecraftName.Eagle,
                                                                                           typeof (AtomicBombConsumable)
                                                                                       },
                                                                                       {
                                                                                           SpacecraftName.StarFury,
                                                                                           typeof (SpacecraftShieldConsumable)
                                                                                       },
                                                                                       {
                                                                                           SpacecraftName.Stag,
                                                                                           typeof (PlayerAsBlackHoleConsumable)
                                                                                       }
                                                                                   };

        /// <summary>
        /// Only UnlockedConsumables is created here; Consumables stays null until injection fills
        /// it.
        /// </summary>
        public ConsumableController()
        {
            UnlockedConsumables = new ObservableList<IConsumable>();
        }

        /// <summary>
        /// Pool of every consumable instance. GetConsumableFor, Configure and GetRandomConsumable
        /// all search it, so it must be injected before they run.
        /// </summary>
        [Inject]
        public List<IConsumable> Consumables { get; set; }

        #region Consumable activated

        /// <summary>
        /// Raised through OnConsumableActivated after Activate has spent a charge and logged the
        /// use.
        /// </summary>
        public event ConsumableActivated ConsumableActivated;

        #endregion Consumable activated

        #region ActiveConsumable

        public const string ActiveConsumablePropertyName = "ActiveConsumable";
        private IConsumable _activeConsumable;

        public IConsumable ActiveConsumable
        {
            get { return _activeConsumable; }
            set
            {
                // Assigning the same instance again is a no-op, so listeners hear only about real
                // changes.
                if (_activeConsumable == value)
                {
                    return;
                }

                _activeConsumable = value;
                RaisePropertyChanged(ActiveConsumablePropertyName);
            }
        }

        #endregion ActiveConsumable

        #region Unlocked Consumables

        /// <summary>
        /// Consumables the player holds. An entry stays here after its count drops to zero, because
        /// Activate never removes it; only LockConsumable or ClearUnlockedConsumables take entries
        /// out.
        /// </summary>
        public ObservableList<IConsumable> UnlockedConsumables { get; set; }

        #endregion Unlocked Consumables

        #region Loading

        public void Load()
        {
        }

        /// <summary>
        /// Grants one charge of the consumable tied to the named spacecraft class.
        /// </summary>
        public void UnlockForClass(string name)
        {
            Unlock(GetConsumableFor(name));
        }

        /// <summary>
        /// The name must match a SpacecraftName member exactly, or Enum.Parse throws. For example,
        /// "Lotus" maps to NitroConsumable, while a valid name missing from the table maps to
        /// Take24PercentDamageOver10Seconds. Find returns null when no injected instance has that
        /// type, so callers passing the result to Unlock need a non-null match.
        /// </summary>
        public IConsumable GetConsumableFor(string spacecraft)
        {
            var sc = (SpacecraftName) Enum.Parse(typeof (SpacecraftName), spacecraft);
            var type = !_spacecraftConsumables.ContainsKey(sc)
                           ? typeof (Take24PercentDamageOver10Seconds)
                           : _spacecraftConsumables[sc];
            return Consumables.Find(c => c.GetType() == type);
        }

        #endregion Loading

        public void Unlock(IConsumable c)
        {
            Debug.Log("[DDC] Consumable: " + c.Id);

            // The consumable is added to the list only on its first charge. The Contains check
            // stops a listed entry with zero charges from being added twice when it is recharged.
            // For example, two unlocks starting from zero add it once and leave ActiveCount at 2.
            if (c.ActiveCount == 0 && !UnlockedConsumables.Contains(c))
            {
                UnlockedConsumables.Add(c);
            }
            c.ActiveCount++;

            Log.Instance.ConsumableUnlocked(c);
            // An empty property name is raised rather than a specific one, since both the list and
            // a consumable's count may have changed.
            RaisePropertyChanged(string.Empty);
        }

        public bool Activate(IConsumable c)
        {
            // Returns false with no side effects when the consumable cannot activate or has no
            // charges left. The count is decremented only after c.Activate returns, so an
            // exception thrown inside it keeps the charge.
            if (!c.CanActivate || c.ActiveCount <= 0)
            {
                return false;
            }

            Debug.Log("[DDC] AConsumable: " + c.Id);

            c.Activate();
            c.ActiveCount--;

            Log.Instance.ConsumableUsed(c);
            OnConsumableActivated(c);

            return true;
        }

        #region Configure

        /// <summary>
        /// Passes the configuration to every injected consumable whose ConfigType is exactly T,
        /// locked or not. The match uses the compile-time T, so a config passed as its base
        /// FeatureConfig reaches only consumables that declare FeatureConfig itself.
        /// </summary>
        public void Configure<T>(T configuration) where T : FeatureConfig
        {
            foreach (var consumable in Consumables.Where(p => p.ConfigType == typeof(T)))
            {
                consumable.Configure(configuration);
            }
        }

        /// <summary>
        /// Resets the charges and points of every held consumable, then empties the list. The list
        /// is cleared after the loop so it is not modified while it is being enumerated.
        /// </summary>
        public void ClearUnlockedConsumables()
        {
            foreach (var unlockedConsumable in UnlockedConsumables)
            {
                ClearConsumable(unlockedConsumable);
            }

            UnlockedConsumables.Clear();
        }

        /// <summary>
        /// Zeroes both charges and accumulated points, so a later unlock starts its point progress
        /// from scratch.
        /// </summary>
        private static void ClearConsumable(IConsumable unlockedConsumable)
        {
            unlockedConsumable.ActiveCount = 0;
            unlockedConsumable.CurrentPoints = 0;
        }

        /// <summary>
        /// Calls Deactivate on each held consumable without touching its charges or points.
        /// </summary>
        public void DeactivateConsumables()
        {
            foreach (IConsumable consumable in UnlockedConsumables)
            {
                consumable.Deactivate();
            }
        }

        /// <summary>
        /// Adds the same amount to every held consumable.
        /// </summary>
        public void IncrementConsumablesPoints(float value)
        {
            foreach (IConsumable unlockedConsumable in UnlockedConsumables)
            {
                unlockedConsumable.CurrentPoints += value;
            }
        }

        /// <summary>
        /// Each whole multiple of PointsToIncrease becomes one Unlock, and the remainder is kept.
        /// For example, 250 points with PointsToIncrease 100 gives a count of 2: two Unlock calls
        /// raise ActiveCount by 2 and leave 50 points.
        /// </summary>
        public void CheckForCountIncrement()
        {
            foreach (IConsumable unlockedConsumable in UnlockedConsumables)
            {
                if (unlockedConsumable.CurrentPoints >= unlockedConsumable.PointsToIncrease)
                {
                    int count = Mathf.FloorToInt(unlockedConsumable.CurrentPoints / unlockedConsumable.PointsToIncrease);
                    for (int i = 0; i < count; i++)
                    {
                        // The consumable is already in the list, so Unlock only raises its count
                        // and the list being enumerated is not changed.
                        Unlock(unlockedConsumable);
                    }
                    unlockedConsumable.CurrentPoints = unlockedConsumable.CurrentPoints % unlockedConsumable.PointsToIncrease;
                }
            }
        }

        /// <summary>
        /// Removes the consumable and resets its charges and points; the same instance can be
        /// unlocked again later.
        /// </summary>
        public void LockConsumable(IConsumable c)
        {
            UnlockedConsumables.Remove(c);
            ClearConsumable(c);
        }

        #endregion Configure

        protected virtual void OnConsumableActivated(IConsumable consumable)
        {
            // Copying the delegate to a local first means a handler unsubscribing between the null
            // check and the call cannot cause a null invocation.
            ConsumableActivated handler = ConsumableActivated;
            if (handler != null)
            {
                handler(consumable);
            }
        }

        /// <summary>
        /// Picks uniformly among the injected consumables whose exact runtime type is not in
        /// exceptions. Random.Range with int bounds excludes the upper bound, so the index runs
        /// from 0 to count minus 1. At least one consumable must remain after filtering, or
        /// indexing the empty array throws.
        /// </summary>
        public IConsumable GetRandomConsumable(params Type[] exceptions)
        {
            var consumables = Consumables.Where(c => !exceptions.Contains(c.GetType())).ToArray();
            int randomIndex = UnityEngine.Random.Range(0, consumables.Count());
            return consumables[randomIndex];
        }
    }

    /// <summary>
    /// Scores a destroyed spacecraft using three lookup tables.
    /// </summary>
    public class EnemyPointsController
    {
        private readonly Dictionary<SpacecraftType, float> _spacecraftValues = new Dictionary<SpacecraftType, float>
                                                                               {
                                                                                   {SpacecraftType.Boss, 100},
                                                                                   {SpacecraftType.Hive, 1},
                                                                               };

        private readonly Dictionary<EnemyModel, float> _modelValues = new Dictionary<EnemyModel, float>
                                                                      {
                                                                          {EnemyModel.None, 0},
                                                                          {EnemyModel.Kamikaze, .4f},
                                                                          {EnemyModel.Attracter, 1},
                                                                          {EnemyModel.Turret, 3},
                                                                      };

        private readonly Dictionary<EnemySubModel, float> _subModelValues = new Dictionary<EnemySubModel, float>
                                                                            {
                                                                                {EnemySubModel.None, 0},
                                                                                {EnemySubModel.Minion, .2f},
                                                                                {EnemySubModel.DesertedDebris, 1},
                                                                                {EnemySubModel.Vomiter, 1},
                                                                                {EnemySubModel.Classic, 2},
                                                                                {EnemySubModel.AimingColonizedDebris, 1.5f},
                                                                                {EnemySubModel.ExplodingCarrier, 2},
                                                                                {EnemySubModel.StaticCarrier, 2},
                                                                                {EnemySubModel.Bomber, 2},
                                                                                {EnemySubModel.TransientCarrier, 3},
                                                                            };

        public EnemyPointsController()
        {
        }

        /// <summary>
        /// Returns 0 for a spacecraft with no enemy configuration. Otherwise the first table with a
        /// matching key wins, checked in this order: spacecraft type, then sub-model, then model.
        /// For example, a Boss scores 100 whatever its sub-model, and a non-Boss Bomber scores 2. A
        /// model value is used only when the sub-model is not a key of the sub-model table.
        /// </summary>
        public float GetSpacecraftKillPoints(Models.Spacecraft.Spacecraft spacecraft)
        {
            float value = 0;
            if (spacecraft.EnemyConfiguration == null)
            {
                return value;
            }

            if (_spacecraftValues.ContainsKey(spacecraft.Type))
            {
                value = _spacecraftValues[spacecraft.Type];
            }
            else if (_subModelValues.ContainsKey(spacecraft.EnemyConfiguration.SubModel))
            {
                value = _subModelValues[spacecraft.EnemyConfiguration.SubModel];
            }
            else if (_modelValues.ContainsKey(spacecraft.EnemyConfiguration.Model))
            {
                value = _modelValues[spacecraft.EnemyConfiguration.Model];
            }

            return value;
        }
    }
}
