/*
 * Collects per-level damage statistics for a run and can dump them to the Unity log. RunStart
 * clears the level list, LevelStart makes a fresh LevelDamage current, and ReportInfo adds each
 * damage event to that current entry. PrintMetrics then formats the list through GetLevelDamage
 * and GetEventCounter. LevelStart must run before any ReportInfo, because ReportInfo writes to
 * CurrentLevelDamage without a null check.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Levels;
namespace Assets.Scripts.System.Slam.Model
{
    public class DamageMetrics : ObservableObject
    {
        public DamageMetrics()
        {
            LevelDamages = new List<LevelDamage>();
        }

        public List<LevelDamage> LevelDamages { get; private set; }

        public LevelDamage CurrentLevelDamage { get; private set; }

        public void RunStart()
        {
            LevelDamages = new List<LevelDamage>();
        }

        public void LevelStart(LevelDetails lvl)
        {
            var currentLevelDamage = new LevelDamage();
            currentLevelDamage.LevelType = lvl.LevelType;
            currentLevelDamage.SceneryType = lvl.SceneryType;
            CurrentLevelDamage = currentLevelDamage;
            // Merchant levels still become CurrentLevelDamage, so damage there is tallied, but
            // they are never added to LevelDamages.
            if (lvl.LevelType != LevelType.Merchant)
            {
                LevelDamages.Add(CurrentLevelDamage);
            }
        }

        public void ReportInfo(DamageInfo info)
        {
            // Zero-damage events are dropped entirely, so no counter, total or kill entry changes.
            if (info.Damage == 0f)
            {
                return;
            }
            // Damage from an enemy counts the enemy's model and sub-model names. Otherwise a
            // non-empty FrameworkSource goes to SpecialCreators, and with neither, only
            // TotalDamage and Kills change. Example: 5 damage from a Kamikaze enemy adds 1 under
            // Kamikaze in EnemyModels and 5 to TotalDamage.
            if (info.Source != null && info.Source.EnemyConfiguration != null)
            {
                CurrentLevelDamage.EnemyModels.Increment(info.Source.EnemyConfiguration.Model.ToString());
                CurrentLevelDamage.EnemySubModels.Increment(info.Source.EnemyConfiguration.SubModel.ToString());
            }
            else if (!string.IsNullOrEmpty(info.FrameworkSource))
            {
                CurrentLevelDamage.SpecialCreators.Increment(info.FrameworkSource);
            }
            CurrentLevelDamage.TotalDamage += info.Damage;
            if (info.Killed)
            {
                CurrentLevelDamage.Kills.Add(info);
            }
        }

        public void PrintMetrics()
        {
            var sb = new StringBuilder();
            // Prints every list entry except the final one; with an empty list, Take(-1) yields
            // nothing. CurrentLevelDamage is then printed under the LAST LEVEL header.
            foreach (var levelDamage in LevelDamages.Take(LevelDamages.Count - 1))
            {
                sb.AppendLine("***************** " + levelDamage.LevelType + " --> " + levelDamage.SceneryType);
                sb.AppendLine(GetLevelDamage(levelDamage));
            }
            sb.AppendFormat("*****----------------- {0} -----------------****\n", "LAST LEVEL");
            sb.AppendLine(GetLevelDamage(CurrentLevelDamage));
            Debug.Log(sb.ToString());
        }

        private string GetLevelDamage(LevelDamage levelDamage)
        {
            var sb = new StringBuilder();
            sb.AppendLine(GetEventCounter(levelDamage.EnemyModels, "Models"));
            sb.AppendLine(GetEventCounter(levelDamage.EnemySubModels, "Sub Models"));
            sb.AppendLine(GetEventCounter(levelDamage.SpecialCreators, "Special"));
            sb.AppendFormat("----------------- {0} -----------------\n", "Kills");
            foreach (var kill in levelDamage.Kills)
            {
                // Each kill line shows the target, the source name or ???, the framework source,
                // the weapon name (No weapon? when the projectile info has none, ??? when there is
                // no projectile info) and the contact.
                sb.AppendFormat("{0} - {1} - {2} - {3} - {4}\n", kill.Target.Name, kill.Source != null ? kill.Source.Name : "???", kill.FrameworkSource, kill.ProjectileInformation != null ? kill.ProjectileInformation.Weapon != null ? kill.ProjectileInformation.Weapon.Name : "No weapon?" : "???", kill.Contact);
            }
            sb.AppendLine("TOTAL DAMAGE - " + levelDamage.TotalDamage);
            return sb.ToString();
        }

        private string GetEventCounter(EventCounter enemyModels, string title)
        {
            var s = new StringBuilder();
            s.AppendFormat("----------------- {0} -----------------\n", title);
            foreach (var keyValuePair in enemyModels)
            {
                s.AppendLine(keyValuePair.Key + "\t\t\t\t" + keyValuePair.Value);
            }
            return s.ToString();
        }

        /// <summary>
        /// Damage record for one level; its three counters and its kill list are set only in the
        /// constructor, so they are never null.
        /// </summary>
        public class LevelDamage
        {
            public LevelType LevelType;
            public SceneryType SceneryType;
            public LevelDamage()
            {
                EnemyModels = new EventCounter();
                EnemySubModels = new EventCounter();
                SpecialCreators = new EventCounter();
                Kills = new List<DamageInfo>();
            }

            public EventCounter EnemyModels { get; private set; }
            public EventCounter EnemySubModels { get; private set; }
            public EventCounter SpecialCreators { get; private set; }
            public List<DamageInfo> Kills { get; private set; }
            public float TotalDamage;
        }
    }
}
