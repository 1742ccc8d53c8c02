/*
 * Defines the gold-tier missions and some silver-tier ones. Most are constructor-only subclasses
 * that fix a milestone scope (per level or per run), a tier, a goal count and an enemy or weapon
 * filter for a shared base class. The abstract bases hand a metric source to Configure or
 * ConfigureForProgress in Register, together with a handler. The source is either an observable
 * dictionary of per-level counts or the level metrics watched for "LevelEnded". Handlers mark
 * completion through IsCompleted or SetIsCompleted, and the progress variants also return a float
 * progress. Some missions override CanCompleteMission to add checks on the arsenal, the level
 * history or the run outcome.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.SpacecraftSelectionMenu.Model;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Milestones.Missions;
using Assets.Scripts.System.Slam.Milestones.Missions.Bronze;
using Assets.Scripts.System.Slam.Milestones.Missions.Gold;
using Assets.Scripts.System.Slam.Milestones.Missions.Silver;
using Assets.Scripts.System.Slam.Model;
using UnityEngine;

namespace Assets.Scripts.System.Slam.Milestones.Missions.Gold
{
    /// <summary>
    /// Level-scoped: six ramming kills within one level. It passes None for both model and
    /// sub-model and no name, so no enemy filter is given.
    /// </summary>
    public class Destroy6EnemiesByRammingThemInALevelMission : DestroyEnemiesByRammingThemMissionBase
    {
        public Destroy6EnemiesByRammingThemInALevelMission() : base(MilestoneType.Level, MissionType.Gold, 6f, EnemyModel.None, EnemySubModel.None, null) {}
    }

    public class Destroy15CarriersMission : DestroyEnemiesMissionBase
    {
        public Destroy15CarriersMission() : base(MilestoneType.Run, MissionType.Gold, 15f, EnemyModel.Carrier, EnemySubModel.None, null)
        {
        }
    }

    public class Destroy200MinionsMission : DestroyEnemiesMissionBase
    {
        public Destroy200MinionsMission() : base(MilestoneType.Run, MissionType.Gold, 200f, EnemyModel.None, EnemySubModel.Minion, null)
        {
        }
    }
    public class Destroy80BulletMinionsMission : DestroyEnemiesMissionBase
    {
        /// <summary>
        /// Same minion sub-model and tier as the 200-minion mission, but also passes the name
        /// "BulletMinion", so only that kind should count toward the 80.
        /// </summary>
        public Destroy80BulletMinionsMission() : base(MilestoneType.Run, MissionType.Gold, 80f, EnemyModel.None, EnemySubModel.Minion, "BulletMinion")
        {
        }
    }

    public class Destroy70ClassicMission : DestroyEnemiesMissionBase
    {
        public Destroy70ClassicMission() : base(MilestoneType.Run, MissionType.Gold, 70f, EnemyModel.Simple, EnemySubModel.Classic, null)
        {
        }
    }

    public class Destroy40TurretsMission : DestroyTurretByWeaponTypeMissionBase
    {
        /// <summary>
        /// Uses the three-argument base constructor, so the base decides the weapon type; the other
        /// turret missions pass Cannon, Missile or Laser explicitly.
        /// </summary>
        public Destroy40TurretsMission() : base(MilestoneType.Run, MissionType.Gold, 40f) {}
    }

	public class Destroy28CannonTurretMission : DestroyTurretByWeaponTypeMissionBase
	{
		public Destroy28CannonTurretMission() : base(MilestoneType.Run, MissionType.Gold, 28f, WeaponType.Cannon) {}
	}


    public class Destroy24MissileTurretMission : DestroyTurretByWeaponTypeMissionBase
    {
        public Destroy24MissileTurretMission() : base(MilestoneType.Run, MissionType.Gold, 24f, WeaponType.Missile) { }
    }

    public class Destroy28LaserTurretMission : DestroyTurretByWeaponTypeMissionBase
    {
        public Destroy28LaserTurretMission() : base(MilestoneType.Run, MissionType.Gold, 28f, WeaponType.Laser) { }
    }

    public class Destroy100KamikazesMission : DestroyEnemiesMissionBase
    {
        public Destroy100KamikazesMission() : base(MilestoneType.Run, MissionType.Gold, 100f, EnemyModel.Kamikaze, EnemySubModel.None, null)
        {
        }
    }

    public class DontDestroyAsteroidInRunMission : DontDestroyEnemyModelMissionBase
    {
        /// <summary>
        /// The goal is 0, so the count alone does not decide this mission; the override below does.
        /// </summary>
        public DontDestroyAsteroidInRunMission() : base(MilestoneType.Run, MissionType.Gold, 0f, EnemyModel.Debris) { }

        protected override bool CanCompleteMission()
        {
            // All three checks must hold: some progress recorded, RunEndedSuccessfully true, and
            // DestroyedModel still false. Destroying a single Debris enemy therefore blocks
            // completion for the run.
            return Progress > 0f && RunEndedSuccessfully() && !DestroyedModel;
        }
    }

    public class DontGetDamageIn5LevelsInRowMission : DontGetDamageInLevelsInRowMissionBase
    {
        /// <summary>
        /// Uses the in-a-row base, whereas the 8-level mission uses the plain count base.
        /// </summary>
        public DontGetDamageIn5LevelsInRowMission() : base(MissionType.Gold, 5f) {}
    }

    public class DontGetDamageIn8LevelsMission : DontGetDamageInLevelsMissionBase
    {
        public DontGetDamageIn8LevelsMission() : base(MissionType.Gold, 8f) {}
    }

    public class DontGetDamageByAsteroidInRunMission : DontGetDamageOfAEnemyModelMissionBase
    {
        public DontGetDamageByAsteroidInRunMission() : base(MissionType.Gold, 0f, EnemyModel.Debris) { }

        protected override bool CanCompleteMission()
        {
            // Same pattern as the asteroid destroy mission: the 0 goal defers to this check, and
            // any damage from Debris sets HasSufferedDamageFromModel and blocks completion.
            return Progress > 0f && RunEndedSuccessfully() && !HasSufferedDamageFromModel;
        }
    }
    public class DontGetDamageByKamikazeInRunMission : DontGetDamageOfAEnemyModelMissionBase
    {
        public DontGetDamageByKamikazeInRunMission() : base(MissionType.Gold, 0f, EnemyModel.Kamikaze) { }

        protected override bool CanCompleteMission()
        {
            // Identical to the asteroid check except for the model, which is Kamikaze.
            return Progress > 0f && RunEndedSuccessfully() && !HasSufferedDamageFromModel;
        }
    }

    public class EquippedRamIsBelowThresholdOnMerchantExitGoldMission : EquippedRamIsBelowThresholdOnMerchantExitMissionBase
    {
        /// <summary>
        /// The threshold is passed as the integer 10, not as a float goal like the surrounding
        /// missions.
        /// </summary>
        public EquippedRamIsBelowThresholdOnMerchantExitGoldMission() : base(MilestoneType.Run, MissionType.Gold, 10) { }
    }

    public class GetDamagedBy20KamikazesMission : GetDamagedByEnemyModelMissionBase
    {
        public GetDamagedBy20KamikazesMission() : base(MilestoneType.Run, MissionType.Gold, 20f, EnemyModel.Kamikaze) { }
    }

    public class GetDamagedBy6KamikazesInLevelMission : GetDamagedByEnemyModelMissionBase
    {
        /// <summary>
        /// Level-scoped counterpart of the 20-per-run mission above.
        /// </summary>
        public GetDamagedBy6KamikazesInLevelMission() : base(MilestoneType.Level, MissionType.Gold, 6f, EnemyModel.Kamikaze) { }
    }

    public class HaveSixDronesMission : DroneCountMissionBase
    {
        public HaveSixDronesMission() : base(6, MissionType.Gold){}
    }

    public class KillTheOverlordMission : LevelClearedMissionBase
    {
        /// <summary>
        /// Through LevelClearedMissionBase this watches CompletedLevels at key FinalBoss with goal
        /// 1. The first FinalBoss clear sets the count to 1, and 1 &gt;= 1 completes it.
        /// </summary>
        public KillTheOverlordMission() : base(LevelType.FinalBoss, 1, MilestoneType.Run, MissionType.Gold) {}
    }

    public class KillTheOverlordWithOnlyOneWeaponEquippedMission : KillTheOverlordMission
    {
        protected override bool CanCompleteMission()
        {
            // Reads the arsenal snapshot from the metrics, not from a PlayerController.
            var weapons = CurrentMetrics.PlayerMetrics.Current.Arsenal;
            
            // Counts every slot holding a weapon and does not filter on IsOriginal, unlike
            // LevelClearWithWeaponType. Two filled slots give 2, which fails.
            var num = weapons.Count(a => a.Weapon != null);
            return num == 1;
        }
    }

    public class KillTheOverlordWithoutFightingALostLordMission : KillTheOverlordMission
    {
        protected override bool CanCompleteMission()
        {
            // True if any level in the run's level list is flagged as a boss.
            var hasExploredBoss = CurrentMetrics.GameMetrics.Levels.Any(g => g.Item.IsBoss);
            // ContainsKey means a Boss entry present with any count counts as having fought one.
            // The mission needs a boss level on the map that was never cleared.
            var hasKilledBoss = CurrentMetrics.LevelMetrics.CompletedLevels.ContainsKey(LevelType.Boss);
            return hasExploredBoss && !hasKilledBoss;
        }
    }

    public abstract class OverLordKilledWithWeaponType : LevelClearWithWeaponType
    {
        /// <summary>
        /// Fixes the level key to FinalBoss with a count goal of 1 and the Gold tier. Subclasses
        /// only choose the weapon type and sub-type that every original equipped weapon must match.
        /// </summary>
        protected OverLordKilledWithWeaponType(WeaponType type, WeaponSubType subtype) : base(1, MissionType.Gold, LevelType.FinalBoss, type, subtype) {}
    }

    public class KillAOverLordWithTorpedosMission : OverLordKilledWithWeaponType
    {
        public KillAOverLordWithTorpedosMission() : base(WeaponType.Missile, WeaponSubType.Torpedo) {}
    }
    public class KillAOverLordWithHomingMission : OverLordKilledWithWeaponType
    {
        public KillAOverLordWithHomingMission() : base(WeaponType.Missile, WeaponSubType.Homing) {}
    }

    public class KillAOverLordWithShotgunMission : OverLordKilledWithWeaponType
    {
        public KillAOverLordWithShotgunMission() : base(WeaponType.Cannon, WeaponSubType.Shotgun) {}
    }

    public class KillAOverLordWithWonkyMission : OverLordKilledWithWeaponType
    {
        public KillAOverLordWithWonkyMission() : base(WeaponType.Cannon, WeaponSubType.Wonky) {}
    }

    public class KillAOverLordWithBlasterMission : OverLordKilledWithWeaponType
    {
        /// <summary>
        /// The sub-type is None, so every original equipped weapon must be a Cannon with SubType
        /// None; a Shotgun or Wonky cannon fails the sub-type check.
        /// </summary>
        public KillAOverLordWithBlasterMission() : base(WeaponType.Cannon, WeaponSubType.None) {}
    }

    public class KillAOverLordWithLaserMission : OverLordKilledWithWeaponType
    {
        public KillAOverLordWithLaserMission() : base(WeaponType.Laser, WeaponSubType.None) {}
    }

    public class ExploreAllLevelsMission : TotalLevelClearedMissionBase
    {
        /// <summary>
        /// The goal is 0, so the summed-count check in the base passes on any change; the override
        /// below adds the real conditions.
        /// </summary>
        public ExploreAllLevelsMission() : base(0, MilestoneType.Run, MissionType.Gold)
        {
        }

        protected override bool CanCompleteMission()
        {
            // All returns true for an empty level list, so then only RunEndedSuccessfully decides.
            return RunEndedSuccessfully() && CurrentMetrics.GameMetrics.Levels.All(l => l.Item.Completed);
        }
    }

    public class Use15ConsumablesMission : ConsumableUsageMissionBase
    {
        public Use15ConsumablesMission() : base(15, MilestoneType.Run, MissionType.Gold) {}
    }
}

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    /// <summary>
    /// Completes when a level ends on a merchant level while the player's loadout meets the
    /// configured weapon type and sub-type. Nothing here sets IsCompleted back to false.
    /// </summary>
    public abstract class HaveLoadoutOnMerchantExitMissionBase : MissionCheckedAtLevelEndBase
    {
        readonly WeaponSubType _subType;
        readonly WeaponType _type;
        /// <summary>
        /// Injected; it must be set before the first "LevelEnded" notice, since
        /// CheckLoadoutCondition reads its Spacecraft.
        /// </summary>
        [Inject] public PlayerController PlayerController { get; set; }

        protected HaveLoadoutOnMerchantExitMissionBase(WeaponSubType subType, WeaponType type, MissionType missionType) : base(MilestoneType.Run, missionType)
        {
            _subType = subType;
            _type = type;
        }

        protected override void OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            // Both the merchant flag of the level that just ended and the loadout must hold at
            // that moment.
            if (CurrentMetrics.LevelMetrics.CurrentLevelDetails.IsMerchant && CheckLoadoutCondition())
            {
                IsCompleted = true;
            }
        }

        protected bool CheckLoadoutCondition()
        {
            // Reads the live spacecraft arsenal, whereas LevelClearWithWeaponType reads the
            // metrics snapshot.
            var arsenalWeapons = PlayerController.Spacecraft.Arsenal;
            // Only slots that hold a weapon and are marked IsOriginal take part.
            var equippedWeapons = arsenalWeapons.Where(a => a.Weapon != null && a.IsOriginal).Select(a => a.Weapon).ToList();
            // Checks the sub-type first: one mismatch anywhere fails the mission. With _subType
            // Shotgun, a Shotgun cannon plus a Homing missile gives false here.
            var containsWrongSubType = equippedWeapons.Any(w => w.SubType != _subType);
            if (containsWrongSubType)
            {
                return false;
            }
            // With no qualifying weapons, Any above is false and All is true, so an empty loadout
            // passes.
            var allMatchType = equippedWeapons.All(w => w.Type == _type);
            return allMatchType;
        }
    }
}

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class LevelVisitMissionBase : ObservableDictionaryKeyMissionBase<LevelType>
    {
        /// <summary>
        /// Note the swapped order: missionType comes before type in the base call.
        /// </summary>
        protected LevelVisitMissionBase(LevelType key, int goal, MilestoneType type, MissionType missionType)
            : base(key, goal, missionType, type) {}


        public override ObservableDictionary<LevelType, int> GetDictionary(MetricDatabase database)
        {
            // Counts visits per level type rather than clears.
            return database.LevelMetrics.Levels;
        }
    }

    public abstract class LevelClearedMissionBase : ObservableDictionaryKeyMissionBase<LevelType>
    {
        protected LevelClearedMissionBase(LevelType key, int goal, MilestoneType type, MissionType missionType)
            : base(key, goal, missionType, type) { }

        public override ObservableDictionary<LevelType, int> GetDictionary(MetricDatabase database)
        {
            // Per-type clear counts, shared with LevelClearWithWeaponType and the overlord
            // missions.
            return database.LevelMetrics.CompletedLevels;
        }
    }

    public abstract class SceneryClearedMissionBase : ObservableDictionaryKeyMissionBase<SceneryType>
    {
        protected SceneryClearedMissionBase(SceneryType key, int goal, MilestoneType type, MissionType missionType)
            : base(key, goal, missionType, type) { }

        public override ObservableDictionary<SceneryType, int> GetDictionary(MetricDatabase database)
        {
            return database.LevelMetrics.SceneryClears;
        }
    }

    /// <summary>
    /// Sums clears across all level types instead of reading one key.
    /// </summary>
    public abstract class TotalLevelClearedMissionBase : ObservableDictionaryTotalMissionBase<LevelType>
    {
        protected TotalLevelClearedMissionBase(int goal, MilestoneType type, MissionType missionType) : base(goal, type, missionType)
        {
        }
        public override ObservableDictionary<LevelType, int> GetDictionary(MetricDatabase database)
        {
            return database.LevelMetrics.CompletedLevels;
        }
    }
}

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class LevelClearWithWeaponType : LevelClearedMissionBase
    {
        private readonly WeaponType _type;
        private readonly WeaponSubType _subtype;

        /// <summary>
        /// minLevelsOnRun becomes the count goal for the given level key in
        /// LevelClearedMissionBase.
        /// </summary>
        protected LevelClearWithWeaponType(int minLevelsOnRun, MissionType missionType, LevelType level, WeaponType type, WeaponSubType subtype) 
            : base(level, minLevelsOnRun, MilestoneType.Run, missionType)
        {
            _type = type;
            _subtype = subtype;
        }

        protected override bool CanCompleteMission()
        {
            // The same filter and two-step check as CheckLoadoutCondition, applied to the arsenal
            // snapshot in the metrics.
            var weapons = CurrentMetrics.PlayerMetrics.Current.Arsenal;

            var equippedWeapons = weapons.Where(a => a.Weapon != null && a.IsOriginal).Select(a => a.Weapon).ToList();
            var containsWrongSubType = equippedWeapons.Any(w => w.SubType != _subtype);
            if (containsWrongSubType)
            {
                return false;
            }
            var allMatchType = equippedWeapons.All(w => w.Type == _type);
            return allMatchType;
        }
    }
}
namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    /// <summary>
    /// Not abstract, but both constructors are protected, so only subclasses create it. The
    /// database is stored in Register so the handler can read the run's level list.
    /// </summary>
    public class LevelsClearedInRunMissionBase : MissionBase
    {
        private readonly int _levelsClearedGoal;
        private readonly int _minLevelsOnRun;
        private MetricDatabase _currDatabase;

        /// <summary>
        /// Chains with a clears goal of 0, so any clear completes the mission once the run has at
        /// least minLevelsOnRun levels.
        /// </summary>
        protected LevelsClearedInRunMissionBase(int minLevelsOnRun, MissionType missionType) : this(0, minLevelsOnRun, missionType) { }

        protected LevelsClearedInRunMissionBase(int levelsClearedGoal, int minLevelsOnRun, MissionType missionType)
            : base(MilestoneType.Run, missionType)
        {
            _levelsClearedGoal = levelsClearedGoal;
            _minLevelsOnRun = minLevelsOnRun;
        }

        public override void Register(MetricDatabase database)
        {
            _currDatabase = database;
            // Only CompletedLevels is watched; changes to the run's level list alone never call
            // the handler.
            Configure(database.LevelMetrics.CompletedLevels, OnLevelCompleted);

        }

        private void OnLevelCompleted(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var dic = instance as ObservableDictionary<LevelType, int>;
            // Gives up while the level list is missing or too short. With _minLevelsOnRun 8 and
            // NrOfPoints 6 it returns without changing completion.
            if (_currDatabase.GameMetrics.Levels == null || _currDatabase.GameMetrics.Levels.NrOfPoints < _minLevelsOnRun)
            {
                return;
            }
            // Adds clears across all level types: counts 3 and 2 give 5, which meets a goal of 5.
            var total = dic.Sum(d => d.Value);
            if (total >= _levelsClearedGoal)
            {
                SetIsCompleted(true);
            }
        }
    }
}
namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class MissionCheckedAtLevelEndBase : MissionBase
    {

        /// <summary>
        /// Subclasses decide completion themselves when the level metrics report "LevelEnded".
        /// </summary>
        protected abstract void OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance);

        protected MissionCheckedAtLevelEndBase(MilestoneType type, MissionType missionType) : base(type, missionType)
        {
        }

        public override void Register(MetricDatabase database)
        {
            // Watches only the "LevelEnded" notice on LevelMetrics, not every property change.
            Configure(database.LevelMetrics, OnLevelEnded, "LevelEnded");
        }
    }
}

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    public abstract class MissionWithProgressCheckedAtLevelEndBase : MissionWithProgressBase
    {

        /// <summary>
        /// Like MissionCheckedAtLevelEndBase, but the handler returns the new progress value.
        /// </summary>
        protected abstract float OnLevelEnded(PropertyChangedEventArgs args, INotifyPropertyChanged instance);

        protected MissionWithProgressCheckedAtLevelEndBase(MilestoneType type, MissionType missionType, float goal) : base(type, missionType, goal) {}


        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(database.LevelMetrics, OnLevelEnded, "LevelEnded");
        }
    }
}

namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    /// <summary>
    /// Tracks the count stored under one key of a dictionary supplied by the subclass. That count
    /// is both the progress and the test against the goal.
    /// </summary>
    public abstract class ObservableDictionaryKeyMissionBase<K> : MissionWithProgressBase
    {
        protected readonly K Key;
        private readonly int _goal;

        protected ObservableDictionaryKeyMissionBase(K key, int goal, MissionType missionType, MilestoneType type) : base(type, missionType, goal)
        {
            Key = key;
            // The integer goal is kept for the comparison; the base receives the same value as a
            // float.
            _goal = goal;
        }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(GetDictionary(database), OnDictionaryChanged);
        }

        public abstract ObservableDictionary<K, int> GetDictionary(MetricDatabase database);

        private float OnDictionaryChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var dic = instance as ObservableDictionary<K, int>;
            int value;
            // An absent key returns progress 0 and leaves completion unchanged.
            if (dic.TryGetValue(Key, out value))
            {
                // Can also set completion to false. With goal 3 and value 2 it reports 2 and not
                // completed, and a later 3 completes it.
                SetIsCompleted(value >= _goal);
                return value;
            }
            return 0;
        }
    }
}
namespace Assets.Scripts.System.Slam.Milestones.Missions
{
    /// <summary>
    /// Progress is the sum of all counts in the supplied dictionary.
    /// </summary>
    public abstract class ObservableDictionaryTotalMissionBase<K> : MissionWithProgressBase
    {
        private readonly int _goal;

        protected ObservableDictionaryTotalMissionBase(int goal, MilestoneType type, MissionType missionType) : base(type, missionType, goal)
        {
            _goal = goal;
        }

        public override void Register(MetricDatabase database)
        {
            ConfigureForProgress(GetDictionary(database), OnDictionaryChanged);
        }

        public abstract ObservableDictionary<K, int> GetDictionary(MetricDatabase database);

        private float OnDictionaryChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            var dic = instance as ObservableDictionary<K, int>;
            // With values 2 and 1 and a goal of 3 the total is 3, which completes.
            var total = dic.Values.Sum();
            if (total >= _goal)
            {
                // Only ever sets completion to true; a lower total afterwards does not undo it.
                SetIsCompleted(true);
            }
            return total;
        }
    }
}

namespace Assets.Scripts.System.Slam.Milestones.Missions.Silver
{

    /* 
Destroy 10 enemies by ramming them (per run)Silver 
    */

    public class Cleared8LevelsWithoutVisitingAMerchantMission : Bronze.ClearLevesWithoutVisitingMerchantMissionBase
    {
        /// <summary>
        /// The base sits in the Bronze namespace; this mission only raises the count to 8 and the
        /// tier to Silver.
        /// </summary>
        public Cleared8LevelsWithoutVisitingAMerchantMission() : base(8, MissionType.Silver) { }
    }

    public class Destroy10EnemiesByRammingThemMission : DestroyEnemiesByRammingThemMissionBase
    {
        /// <summary>
        /// Run-scoped with no enemy filter: any ten ramming kills in the run.
        /// </summary>
        public Destroy10EnemiesByRammingThemMission() : base(MilestoneType.Run, MissionType.Silver, 10f, EnemyModel.None, EnemySubModel.None, null) {}
    }

    public class Destroy4EnemiesByRammingThemInALevelMission : DestroyEnemiesByRammingThemMissionBase
    {
        /// <summary>
        /// Level-scoped counterpart: four ramming kills within one level.
        /// </summary>
        public Destroy4EnemiesByRammingThemInALevelMission() : base(MilestoneType.Level, MissionType.Silver, 4f, EnemyModel.None, EnemySubModel.None, null) {}
    }


    public class Destroy5CarriersMission : DestroyEnemiesMissionBase
    {
        /// <summary>
        /// A third of the gold carrier goal: 5 against 15.
        /// </summary>
        public Destroy5CarriersMission() : base(MilestoneType.Run, MissionType.Silver, 5f, EnemyModel.Carrier, EnemySubModel.None, null)
        {
        }
    }

    public class Destroy100MinionsMission : DestroyEnemiesMissionBase
    {
        /// <summary>
        /// Half the gold minion goal, with the same sub-model filter and no name.
        /// </summary>
        public Destroy100MinionsMission() : base(MilestoneType.Run, MissionType.Silver, 100f, EnemyModel.None, EnemySubModel.Minion, null)
        {
        }
    }
    public class Destroy40BulletMinionsMission : DestroyEnemiesMissionBase
    {
        /// <summary>
        /// Half the gold "BulletMinion" goal, with the same name filter.
        /// </summary>
        public Destroy40BulletMinionsMission() : base(MilestoneType.Run, MissionType.Silver, 40f, EnemyModel.None, EnemySubModel.Minion, "BulletMinion")
        {
        }
    }
}
