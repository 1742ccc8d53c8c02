/*
 * Builds a fixed table of wave generation settings for levels 1 through 9 and returns one entry
 * through GetConfigFor. The constructor adds the entries in level order, so an entry's list index
 * is its level minus one. Only the level 1 entry sets anything beyond Level and NrOfWaves; every
 * other entry leaves the remaining settings at whatever the configuration type defaults them to.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Unity.Helpers;
using JetBrains.Annotations;
using UnityEngine;

namespace Assets.Scripts.System.Models.Levels
{
    public class WaveGenConfigurations :List<WaveGenerationConfiguration>
    {
        public WaveGenConfigurations()
        {
            // Level 1 is the only entry that sets a ram offset range (0 to 1.5), a ram multiplier,
            // ships per wave (5 to 10) and the new-ship probability.
            var config1 = new WaveGenerationConfiguration
                          {
                              Level = 1,
                              NrOfWaves = 2,
                              RamOffset = new Interval {Start = 0f, End = 1.5f},
                              TotalRamMultiplier = 15,
                              ShipsPerWave = new Interval {Start = 5, End = 10},
                              NewShipsProbability = 1,
                          };
            Add(config1);
            var config2 = new WaveGenerationConfiguration
                          {
                              Level = 2,
                              NrOfWaves = 3,
                          };
            Add(config2);
            var config3 = new WaveGenerationConfiguration
                          {
                              Level = 3,
                              NrOfWaves = 4,
                          };
            Add(config3);
            var config4 = new WaveGenerationConfiguration
                          {
                              Level = 4,
                              NrOfWaves = 5,
                          };
            Add(config4);
            var config5 = new WaveGenerationConfiguration
                          {
                              Level = 5,
                              NrOfWaves = 6,
                          };
            Add(config5);
            // Wave counts rise by one per level up to level 5 (2, 3, 4, 5, 6), then by larger
            // steps: 9, 12, 15 and 20.
            var config6 = new WaveGenerationConfiguration
                          {
                              Level = 6,
                              NrOfWaves = 9,
                          };
            Add(config6);
            var config7 = new WaveGenerationConfiguration
                          {
                              Level = 7,
                              NrOfWaves = 12,
                          };
            Add(config7);
            var config8 = new WaveGenerationConfiguration
                          {
                              Level = 8,
                              NrOfWaves = 15,
                          };
            Add(config8);
            var config9 = new WaveGenerationConfiguration
                          {
                              Level = 9,
                              NrOfWaves = 20,
                          };
            Add(config9);
        }

        /// <summary>
        /// Returns the first entry in the list, which the constructor fills with the level 1
        /// configuration; if the list has been emptied, First throws InvalidOperationException.
        /// </summary>
        public WaveGenerationConfiguration GetConfigFor(int level)
        {
            return this.First();
        }
    }
}
