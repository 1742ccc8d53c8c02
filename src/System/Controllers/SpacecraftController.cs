/*
 * Keeps the spacecraft catalogue from injected storage in memory and answers queries over it. Load
 * must run before any other member, because every query reads the array it fills. Unlock and
 * CalculateRelativePower change catalogue entries in place, and Save writes that same array back,
 * so their changes persist only if Save is called afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Storage;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Controllers
{
    public class SpacecraftController: IDataController
    {
        [Inject]
        public IDataStorage<Spacecraft[]> Data { get; set; }

        private Spacecraft[] _spacecrafts;

        public void Load()
        {
            try
            {
                // LoadAll yields several arrays, which SelectMany flattens into one catalogue; for
                // example, stored arrays of 3 and 2 ships give 5 entries.
                var spacecrafts = Data.LoadAll().SelectMany(s => s);
                _spacecrafts = spacecrafts.ToArray();
            }
            catch (NullReferenceException)
            {
                Debug.LogError("Unable to load the spacacrafts json. Check formating.");
                // Rethrowing after logging keeps the original stack trace and leaves the previous
                // catalogue untouched.
                throw;
            }
            
        }

        public void Save()
        {
            Data.Save(_spacecrafts);
        }

        public int GetNumberOfSlots(string spacecraftName)
        {
            // When no name matches, FirstOrDefault gives 0, so an unknown name looks the same as a
            // ship with no slots.
            return (from spacecraft in _spacecrafts where spacecraft.Name == spacecraftName select spacecraft.Slots.Count).FirstOrDefault();
        }
        
        public Spacecraft GetNewSpacecraft(string spacecraftName)
        {
            // The method returns on the first match. With no match it logs the exception without
            // throwing and returns null.
            foreach (var spacecraft in _spacecrafts.Where(spacecraft => spacecraft.Name == spacecraftName))
            {
                return Cloner.Clone(spacecraft);
            }
            Debug.LogException(new Exception("Cannot clone spacecraft " + spacecraftName));
            return null;
        }

        public ICollection<Spacecraft> GetSpacecrafts(int minRam, int maxRam, EnemyModel enemyModel = EnemyModel.None, EnemySubModel subModel = EnemySubModel.None)
        {
            // Each filter is chained lazily, and a None argument skips its filter; the ram bounds
            // below are inclusive.
            IEnumerable<Spacecraft> spacecrafts = _spacecrafts.AsEnumerable();

            if (enemyModel != EnemyModel.None)
            {
                spacecrafts = spacecrafts.Where(s => s.EnemyConfiguration.Model == enemyModel);
            }
            if (subModel != EnemySubModel.None)
            {
                spacecrafts = spacecrafts.Where(s => s.EnemyConfiguration.SubModel == subModel);
            }
            return spacecrafts.Where(s => s.Ram >= minRam && s.Ram <= maxRam).ToList();
        }
        
        public ICollection<Spacecraft> GetEnemies(EnemyModel enemyModel, EnemySubModel enemySubModel = EnemySubModel.None)
        {
            // These bounds let every ram value pass, so only the model filters apply.
            return GetSpacecrafts(int.MinValue, int.MaxValue, enemyModel, enemySubModel);
        }

        public IEnumerable<Spacecraft> GetAllSpacecrafts()
        {
            return _spacecrafts;
        }
        
        public ICollection<Spacecraft> GetPlayableSpacecrafts()
        {
            return _spacecrafts.Where(s => s.EnemyConfiguration.Model==EnemyModel.Simple && s.EnemyConfiguration.SubModel == EnemySubModel.Classic).ToList();
        }

        public ICollection<Spacecraft> GetUnlockedSpacecrafts()
        {
            return _spacecrafts.Where(s => s.NotPlayable == false).ToList();
        }

        public ICollection<Spacecraft> GetLockedSpacecrafts()
        {
            // Playable ships minus unlocked ones leaves those still flagged NotPlayable; Except
            // also drops duplicates.
            return GetPlayableSpacecrafts().Except(GetUnlockedSpacecrafts()).ToList();
        }

        public void Unlock(string spacecraftName)
        {
            var spacecraftToUnlock = _spacecrafts.FirstOrDefault(s => s.Name == spacecraftName);
            // An unknown name is ignored silently.
            if (spacecraftToUnlock==null)
                return;
            spacecraftToUnlock.NotPlayable = false;
        }

        public void CalculateRelativePower(float minHealth, float minSpeed, float minRam)
        {
            const int healthWeight = 3;
            const float speedWeight = 0.5f;
            const int ramWeight = 1;
            const int health = 35;
            
            foreach (var spacecraft in GetPlayableSpacecrafts())
            {
                // The divisor is never below 35, so 70 health with minHealth 20 gives 70 * 3 / 35
                // = 6.
                var healthForSpacecraft = (spacecraft.VirtualHealth * healthWeight) / Mathf.Max(minHealth, health);
                var speedForSpacecraft = (spacecraft.InitialSpeed * speedWeight) / minSpeed;
                var ramForSpacecraft = (spacecraft.Ram * ramWeight) / minRam;
                // Subtracting the weight sum makes a ship at the minimums score 0: 3 + 0.5 + 1 -
                // 4.5.
                spacecraft.RelativePower = (healthForSpacecraft + speedForSpacecraft + ramForSpacecraft).Value - (healthWeight + speedWeight + ramWeight);
            }
        }
    }
}
