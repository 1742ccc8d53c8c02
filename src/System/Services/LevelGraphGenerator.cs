/*
 * Builds a random level map as a graph of LevelDetails: a main line with one point per level, side
 * branches grown from its inner points, then merchant, boss, final-boss and ship-unlock types, and
 * finally default difficulty, type and scenery. GenerateGraph runs these steps in order;
 * CreateMainLine fills Mainline, MainlinePoints, MlStart and MlEnd, which AddSubGraphs,
 * CreateSubGraph and AddMerchantAndBosses read, so it must run first. Direction and layout come
 * from UnityEngine.Random and shuffles, so each call differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Levels;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Unity.Helpers;
using Graph = Assets.Scripts.Scenes.Components.Ui.Model.Graphs.Graph<Assets.Scripts.System.Models.Levels.LevelDetails>;

namespace Assets.Scripts.System.Services
{
    public class LevelGraphGenerator
    {
        /// <summary>
        /// Branch shape keyed by the count of non-final bosses. A missing key, such as 5 or -1,
        /// falls back to the key Values.Count - 1, which is 4 (two levels of one point) while the
        /// keys stay 0 to 4.
        /// </summary>
        private readonly Dictionary<int, GraphParameters> _subGraphsParameterses = new Dictionary<int, GraphParameters>
        {
            {
                0, new GraphParameters
                {
                    NrOfLevels = 1, NrOfPointsInEachLevel = 1
                }
            },
            {
                1, new GraphParameters
                {
                    NrOfLevels = 1, NrOfPointsInEachLevel = 1
                }
            },
            {
                2, new GraphParameters
                {
                    NrOfLevels = 1, NrOfPointsInEachLevel = 2
                }
            },
            {
                3, new GraphParameters
                {
                    NrOfLevels = 1, NrOfPointsInEachLevel = 3
                }
            },
            {
                4, new GraphParameters
                {
                    NrOfLevels = 2, NrOfPointsInEachLevel = 1
                }
            }
        };

        public List<GraphLine<LevelDetails>> Mainline { get; private set; }

        public List<GraphPoint<LevelDetails>> MainlinePoints { get; private set; }

        public GraphPoint<LevelDetails> MlStart { get; private set; }

        public GraphPoint<LevelDetails> MlEnd { get; private set; }

        private readonly Vector3 _startPoint = new Vector3(0, 0, 0);

        /// <summary>
        /// nrOfBosses counts the final boss and must be at least 1: CreateMainLine divides by it,
        /// and 0 throws DivideByZeroException. Each call overwrites the main-line properties.
        /// </summary>
        public Graph GenerateGraph(int nrOfBosses, int nrOfMerchants, bool unlockSpacecraftLevel)
        {
            GraphGenerationDirection direction;
            Graph graph = CreateMainLine(nrOfBosses, out direction);
            //Don't account for the first boss
            nrOfBosses -= 1;
            // The decremented count excludes the final boss on MlEnd; it picks the branch shape
            // and caps the regular bosses.
            AddSubGraphs(graph, direction, nrOfBosses);
            graph.ClearIsolatedPoints();

            //Reconnect islands that may exist in stragnge situations
            graph.TryLinkPointsWithConnections(5, 640f, 0f);

            AddMerchantAndBosses(nrOfBosses, nrOfMerchants, graph, unlockSpacecraftLevel);
            
            // Runs last so it only fills gaps: difficulty becomes the graph level, untyped points
            // become Regular and points without scenery get DeepSpace.
            foreach (var p in graph)
            {
                p.Item.Difficulty = p.Level;

                if (p.Item.LevelType == LevelType.None)
                    p.Item.LevelType = LevelType.Regular;

                if (p.Item.SceneryType == SceneryType.None)
                {
                    p.Item.SceneryType = SceneryType.DeepSpace;
                }
            }

            return graph;
        }

        private void AddMerchantAndBosses(int nrOfBosses, int nrOfMerchants,
            Graph graph, bool canUnlockSpacecraftLevel)
        {
            // Set first so the loop skips the end point, and so the IsBossOrFinal check keeps
            // regular bosses off its neighbours.
            MlEnd.Item.LevelType = LevelType.FinalBoss;

            //First boss appears after this level
            int levelToCheck = 1;

            //gap between boss meetups.
            int sectionSize = nrOfMerchants > 0 ? (graph.LastPoint.Level - 2 + 1)/nrOfMerchants : 0;

            // sectionSize is (last level - 1) / merchants in integer math, e.g. last level 8 and 2
            // merchants give 3. If groups come in ascending level order, level 1 only moves
            // levelToCheck to 2; a merchant placed at level 2 moves it to 5, while a level where
            // none fits moves it on by one.
            foreach (var group in graph.GroupBy(g => g.Level))
            {
                bool hasBoss = false;
                int currentMerchants = nrOfMerchants;
                foreach (var point in group.UniqueShuffle().ToList())
                {
                    if (point.Item.IsFinalBoss)
                        continue;

                    // first boss can't spawn at level one so ignore level zero and one
                    if (group.Key >= 2 && group.Key == levelToCheck)
                    {
                        if (!point.Connections.Any(con => con.PointA.Item.IsMerchant || con.PointB.Item.IsMerchant))
                        {
                            // Compares the value before decrementing, so a failed attempt can push
                            // the count below zero; the later <= 0 test still ends the loop.
                            if (nrOfMerchants-- > 0)
                            {
                                levelToCheck += sectionSize;
                                point.Item.LevelType = LevelType.Merchant;
                                continue;
                            }
                        }
                    }
                    //second boss starts at 3 zero and 1 is there is no merchant and 2 are contacts
                    if (!hasBoss && group.Key >= 3)
                    {
                        // At most one boss per level from level 3 on, and only on points with no
                        // boss or final-boss neighbour; merchant points were already skipped by
                        // the continue above.
                        if (!point.Connections.Any(con => con.PointA.Item.IsBossOrFinal || con.PointB.Item.IsBossOrFinal))
                        {
                            if (nrOfBosses-- > 0)
                            {
                                hasBoss = true;
                                point.Item.LevelType = LevelType.Boss;
                            }
                        }
                    }
                }

                if (nrOfMerchants == currentMerchants)
                {
                    if (levelToCheck == group.Key)
                        levelToCheck++;
                }

                if (nrOfBosses <= 0 && nrOfMerchants <= 0)
                    break;
            }

            // Put new ship unlock
            if (canUnlockSpacecraftLevel)
            {
                // Prefers a non-special point at level 2 or deeper; the fallback takes any
                // non-special point except the start, and First throws if none exists.
                var spawnPoint = graph.UniqueShuffle().FirstOrDefault(l => !l.Item.IsSpecialLevel && !(l.Level < 2));
                if (spawnPoint == null)
                {
                    spawnPoint = graph.UniqueShuffle().First(l => !l.Item.IsSpecialLevel && l != graph.FirstPoint);
                }
                spawnPoint.Item.LevelType = LevelType.ShipUnlock;
            }
        }

        private Graph CreateMainLine(int nrOfBosses, out GraphGenerationDirection direction)
        {
            Graph mlGraph = new Graph();

            // One for start, 1 boss each ~4, 3 for in between levels, 1 for end
            int nrOfPointsInMainline = 4 + nrOfBosses + 2;

            const int maxArc = 180;
            // With 3 bosses: 9 main-line levels, minArc 180 - 80/3 = 154, an arc from nested
            // Random.Range calls that leans toward 100, and maxDistanceBetweenPoints 160 + 53 =
            // 213. More bosses mean a longer line and shorter gaps.
            int minArc = maxArc - 80/nrOfBosses;

            //Limiter needed to not get to long lines
            var mlArc = UnityEngine.Random.Range(100, UnityEngine.Random.Range(100, minArc));
            var maxDistanceBetweenPoints = 160 + 160 / nrOfBosses;
            direction = CollectionHelpers.Shuffle(Enum.GetValues(typeof(GraphGenerationDirection))
                         .Cast<GraphGenerationDirection>()).First();

            mlGraph.Generate(_startPoint, 30f,
                new GraphParameters
                {
                    Arc = mlArc,
                    Direction = direction,
                    MaxDistanceBetweenPoints = maxDistanceBetweenPoints,
                    MinDistanceBetweenPoints = 100f,
                    PointCreationRetryCount = 1000,
                    NrOfLevels = nrOfPointsInMainline,
                    NrOfPointsInEachLevel = 1,
                    LevelIncrement = 1
                });
            
            // Captured before any branches exist, so these hold only main-line links and points,
            // in the order the graph enumerates them.
            Mainline =
                mlGraph.SelectMany(p => p.Connections).Distinct().ToList();
            MainlinePoints = mlGraph.ToList();
            MlStart = mlGraph.FirstPoint;
            MlEnd = mlGraph.LastPoint;

            return mlGraph;
        }

        private void AddSubGraphs(Graph g, GraphGenerationDirection mlDirection, int nrOfBosses)
        {
            // half is read while only the main line exists. With 9 points half is 4: branches grow
            // from indices 1 to 3, then 4 to 7, so the start at 0 and the end at 8 never branch.
            var half = (g.NrOfPoints / 2);
            var parameters = _subGraphsParameterses.ContainsKey(nrOfBosses) ? _subGraphsParameterses[nrOfBosses] : _subGraphsParameterses[_subGraphsParameterses.Values.Count - 1];

            GraphParameters dp;
            dp = new GraphParameters
            {
                Arc = 180,
                MinDistanceBetweenPoints = 160f,
                MaxDistanceBetweenPoints = 320f,
                NrOfLevels = parameters.NrOfLevels,
                NrOfPointsInEachLevel = parameters.NrOfPointsInEachLevel,
                PointCreationRetryCount = 100
            };

            Debug.LogFormat("Bosses: {2} NrLevels {0}, points{1}", dp.NrOfLevels, dp.NrOfPointsInEachLevel, nrOfBosses);

            CreateSubGraph(g, mlDirection, dp, 1, half);

            CreateSubGraph(g, mlDirection, dp, half, MainlinePoints.Count-1);
        }

        private void CreateSubGraph(
            Graph g,
            GraphGenerationDirection mlDirection,
            GraphParameters parameters,
            int start,
            int end)
        {
            // Odd indices branch along Up45 of the main direction and even ones along Down45, so
            // neighbouring branches alternate sides.
            for (int i = start; i < end; i++)
            {
                GraphGenerationDirection dir;
                if (i%2 != 0)
                {
                    dir = mlDirection.Up45();
                }
                else
                {
                    dir = mlDirection.Down45();
                }

                parameters.Direction = dir;
                g.Generate(MainlinePoints[i],parameters);
            }
        }
    }
}
