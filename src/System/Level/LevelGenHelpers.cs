/*
 * Level-generation helpers: an extension that gives a spacecraft a right-side path at a chosen
 * start point, and LevelGenerationOptions, which holds the level details and sorts the level into
 * Easy, Regular or Hard thirds of the min..max range.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Level.Model;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using UnityEngine;
using Model_Interval = Assets.Scripts.System.Models.Interval;


namespace Assets.Scripts.System.Level
{
    public static class LevelGenHelpers
    {
        public static void SetPathOnSpacecraft(this LevelGenerationOptions options, PathFactory pathFactory, Spacecraft c, Vector2 startPosition)
        {
            // The path always comes from SpawningAreas.RightSide, and its StartingPoint is then
            // overwritten with startPosition.
            c.EnemyConfiguration.Path = pathFactory.GetPath(SpawningAreas.RightSide);
            c.EnemyConfiguration.Path.StartingPoint = startPosition;
        }
    }

    public class LevelGenerationOptions
    {
        public LevelGenerationOptions(LevelDetails levelDetails, int min, int max)
        {
            LevelDetails = levelDetails;

            // Calculcate level difficulty enum
            int interval = (max - min) / 3;
            // Adding 1 widens each bucket past the integer third; e.g. min 0, max 13 gives 13/3 =
            // 4, then 5, so levels 0-5 are Easy, 6-10 Regular and 11 or more Hard.
            interval++;

            // Level reads LevelDetails, so that must be assigned first; a level below min gives a
            // negative difference and lands in Easy.
            if ((Level - min) <= interval)
            {
                Difficulty = LevelDifficulty.Easy;
            }
            else if ((Level - min) <= (interval * 2))
            {
                Difficulty = LevelDifficulty.Regular;
            }
            else
            {
                Difficulty = LevelDifficulty.Hard;
            }
        }

        public Spacecraft PlayerSpacecraft { get; set; }

        public int Level
        {
            get { return LevelDetails.Difficulty; }
        }

        public SceneryType SceneryType
        {
            get { return LevelDetails.SceneryType; }
        }

        public Model_Interval FormationLevelInterval { get; set; }
        public LevelDifficulty Difficulty { get; set; }
        public LevelDetails LevelDetails { get; private set; }
    }
}
