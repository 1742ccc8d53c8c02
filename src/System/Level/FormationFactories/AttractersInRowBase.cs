/*
 * Builds one formation of a lead attracter, or a repeller when ReverseForce is set, plus
 * NumberOfCompaionPairs mirrored companion pairs. All of them spawn at once and share one
 * attraction radius. The lead flies from SpawnPoint to StaticPoint at BaseSpeed. Each pair is
 * placed symmetrically around the lead, one member slower and one faster. Only the first
 * spacecraft from GetEnemies is kept; it serves as the template that CreateNewSpacecraftsOf copies
 * into the full count.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class AttractersInRowBase : FormationFactoryBase<AttractersInRowConfig>
    {
        protected AttractersInRowBase(AttractersInRowConfig configuration) : base(-1)
        {
            Configuration = configuration;
        }

        public override IFormationSpawner CreateFormation(LevelGenerationOptions options, FormationAutoConfigOptions config)
        {
            List<Models.Spacecraft.Spacecraft> enemies = new List<Models.Spacecraft.Spacecraft>();

            if (Configuration.ReverseForce)
            {
                enemies = GetEnemies(options, EnemyModel.Repeller, EnemySubModel.SimpleRepeller, 1 + Configuration.NumberOfCompaionPairs * 2);
            }
            else
            {
                enemies = GetEnemies(options, EnemyModel.Attracter, EnemySubModel.SimpleAttracter, 1 + Configuration.NumberOfCompaionPairs * 2);
            }

            // Replaces the fetched list with 1 + 2 × pairs fresh spacecraft built from its first
            // entry, so First needs GetEnemies to return at least one result.
            enemies = CreateNewSpacecraftsOf(enemies.First(), 1 + Configuration.NumberOfCompaionPairs * 2);

            enemies[0].EnemyConfiguration.Path = new LinearHorizontalToStaticPath(Configuration.SpawnPoint, Configuration.StaticPoint );
            enemies[0].Speed = Configuration.BaseSpeed;
            var attractionRadius = 0f;
            // A zero AttractionRadius means "not set", and the radius falls back to the length of
            // OffsetStatic, the spacing between the lead's and the first companion's static
            // points.
            if (Configuration.AttractionRadius != 0f)
            {
                attractionRadius = Configuration.AttractionRadius;
            }
            else
            {
                attractionRadius = Configuration.OffsetStatic.magnitude;
            }
            enemies[0].EnemyConfiguration.Attraction.AttractionRadius = attractionRadius;


            // The loop starts at index 1 and steps by 2, so i takes the odd values 1, 3, 5 and so
            // on. With 2 pairs and BaseSpeed 10, indices 1 and 2 sit at ±1 × offset with speeds 9
            // and 11, and indices 3 and 4 sit at ±3 × offset with speeds 7 and 13.
            for (int i = 1; i <= Configuration.NumberOfCompaionPairs * 2; i = i + 2)
            {
                var beforeSpeed = 1f * i;
                enemies[i].EnemyConfiguration.Path = new LinearHorizontalToStaticPath(Configuration.SpawnPoint + (Configuration.OffsetSpawn * i ), Configuration.StaticPoint + (Configuration.OffsetStatic * i));
                // Only companions are marked transient; the lead's path keeps its default.
                enemies[i].EnemyConfiguration.Path.IsTransient = true;
                enemies[i].EnemyConfiguration.Attraction.AttractionRadius = attractionRadius;
                enemies[i].Speed = Configuration.BaseSpeed - beforeSpeed;

                enemies[i + 1].EnemyConfiguration.Path = new LinearHorizontalToStaticPath(Configuration.SpawnPoint - (Configuration.OffsetSpawn * i), Configuration.StaticPoint - (Configuration.OffsetStatic * i));
                enemies[i + 1].EnemyConfiguration.Path.IsTransient = true;
                enemies[i + 1].EnemyConfiguration.Attraction.AttractionRadius = attractionRadius;
                enemies[i + 1].Speed = Configuration.BaseSpeed + beforeSpeed;
            }

            return new SpawnAllAtOnceFormationSpawner(enemies);

        }


    }
}
