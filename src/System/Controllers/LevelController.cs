/*
 * Builds and plays through a run's level map. GenerateGraph creates one graph of LevelDetails per
 * run, sized from the number of boss types already beaten. It then scores each open level's chance
 * of having a boss, merchant or ship unlock nearby. A chosen level goes through GenerateLevel,
 * which builds its wave setup, or MerchantLevel, which ends at once. Both store the result in the
 * static NextLevelConfiguration, which LevelEnded reads to rescore only the finished level's
 * special type. RunEnded clears the map and run state so the next GenerateGraph starts fresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.IOToolkit.Helpers;
using Assets.Scripts.Scenes.Components.Ui.Model.Graphs;
using Assets.Scripts.System.Components;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam;
using Assets.Scripts.System.Slam.Milestones;
using UnityEngine;

namespace Assets.Scripts.System.Controllers
{
    public class LevelController : IDataController
    {
        #region Constructor
        /// <summary>
        /// CompletedLevels starts empty so GenerateLevel and MerchantLevel can add to it even if
        /// Load is never called.
        /// </summary>
        public LevelController()
        {
            CompletedLevels = new List<GraphPoint<LevelDetails>>();
        }
        #endregion

        #region Parameters
        [Inject]
        public WaveGenerator WaveGenerator { get; set; }

        [Inject]
        public LevelComponentCollection LevelComponentCollection { get; set; }

        [Inject]
        public PlayerController PlayerController { get; set; }
        
        [Inject]
        public PerkController PerkController { get; set; }
        
        [Inject]
        public ConsumableController ConsumableController { get; set; }
        
        [Inject]
        public StellarNetController StellarNetController { get; set; }
        
        [Inject]
        public PerkContainer PerkContainer { get; set; }

        [Inject]
        public MissionController MissionController { get; set; }
        
        [Inject]
        public MetricsController MetricsController { get; set; }

        public Graph<LevelDetails> Map { get; private set; }

        public List<GraphPoint<LevelDetails>> CompletedLevels { get; private set; }

        /// <summary>
        /// Static, so the upcoming level's configuration is reachable without this instance. It
        /// stays set after the level until RunEnded nulls it, and LevelEnded assumes it is set.
        /// </summary>
        public static LevelConfiguration NextLevelConfiguration;

        public LevelGraphGenerator GraphGenerator { get; private set; }

        public int NrOfBosses { get; private set; }
        public int NrOfMerchants { get; private set; }
        /// <summary>
        /// Counts merchant levels entered this run; only RunEnded resets it to zero.
        /// </summary>
        public int NrOfMerchantVisits { get; private set; }

        #endregion

        #region Methods
        public void Load()
        {
            CompletedLevels = new List<GraphPoint<LevelDetails>>();
        }

        public void Save()
        {

        }

        public void GenerateGraph()
        {
            // Once a map exists the call does nothing, so a run keeps one map until RunEnded sets
            // it back to null.
            if (Map != null)
                return;
            
            // One boss more than the boss types already beaten, capped at the number of bosses: 2
            // types beaten with 5 bosses gives 3, while 7 beaten with 5 bosses gives 5. Merchants
            // follow the boss count but never exceed 5.
            NrOfBosses = StellarNetController.GetNrOfTypesBossesDefeated() + 1 ;
            NrOfBosses = Math.Min(NrOfBosses, StellarNetController.GetBosses().Count);
            NrOfMerchants = Math.Min(NrOfBosses, 5);
            WaveGenerator.CleanUpRunState();
            Debug.LogFormat("Graph generating for {0} bosses", NrOfBosses);
            
            GraphGenerator = new LevelGraphGenerator();
            // The last argument is true when a ship can be unlocked now or no ship is left to
            // unlock.
            Map = GraphGenerator.GenerateGraph(NrOfBosses, NrOfMerchants,StellarNetController.CanUnlockShip() || StellarNetController.GetNextSpacecraftToUnlock() == null);
            
            // With no mask, this creates LevelProbabilities on every open level, which later
            // masked refreshes from LevelEnded update in place.
            RefreshGraphProbabilties();
            Log.Instance.RunStart(Map);
            MissionController.GenerateNewSetOfMissions();
            Log.Instance.ReportMissions(false, MissionController.CurrentMissions.ToArray());

        }

        private void PrintMapInfo()
        {
            StringBuilder mapInfo = new StringBuilder();
            // Logs one line per level type with how many map points have that type.
            IEnumerable<IGrouping<LevelType, GraphPoint<LevelDetails>>> eventLevels = Map.GroupBy(m => m.Item.LevelType);
            foreach (IGrouping<LevelType, GraphPoint<LevelDetails>> eventLevel in eventLevels)
            {
                mapInfo.AppendLine($"{eventLevel.Key} - {eventLevel.Count()}");
            }
            Debug.Log(mapInfo);
        }

        public void RefreshGraphProbabilties(LevelType[] refreshMask = null)
        {
            // Completed levels keep their old probabilities; only levels still open are rescored.
            foreach (GraphPoint<LevelDetails> level in Map.Where(l => !l.Item.Completed))
            {
                SetLevelAndChildrenProbabilities(level, refreshMask);
            }
        }

        private void SetLevelAndChildrenProbabilities(GraphPoint<LevelDetails> level, LevelType[] refreshMask = null)
        {
            // Neighbours are found through the other end of each connection. The first ring is
            // filtered at the call below. The second ring drops the first ring and the level
            // itself, keeps only special open levels, and removes duplicates reached through two
            // first-ring neighbours.
            List<GraphPoint<LevelDetails>> level1Children = level.Connections.Select(c => c.GetChildPoint(level)).ToList();
            List<GraphPoint<LevelDetails>> level2Children = new List<GraphPoint<LevelDetails>>();
            foreach (GraphPoint<LevelDetails> childLevel in level1Children)
            {
                level2Children.AddRange(childLevel.Connections.Select(c => c.GetChildPoint(childLevel)));
            }

            level2Children = level2Children.Except(level1Children).Except(new[] {level})
                .Where(l => l.Item.IsSpecialLevel && !l.Item.Completed).Distinct().ToList();

            // Set probability based on children and level
            SetProbabilties(level, level1Children.Where(l=>l.Item.IsSpecialLevel && !l.Item.Completed).ToList(), level2Children, refreshMask);
        }

        private void SetProbabilties(GraphPoint<LevelDetails> level, List<GraphPoint<LevelDetails>> level1Children, List<GraphPoint<LevelDetails>> level2Children, LevelType[] refreshMask = null)
        {
            // Without a mask all three probabilities are replaced by a new object. With a mask
            // only the listed types are recomputed on the existing object, and types other than
            // Boss, Merchant and ShipUnlock are ignored.
            if (refreshMask == null)
            {
                level.Item.LevelProbabilities = new LevelProbabilities
                {
                    Boss = HandleEventLevels(level, l => l.IsBossOrFinal, level1Children, level2Children),
                    Merchant =  HandleEventLevels(level, l => l.IsMerchant, level1Children, level2Children),
                    ShipUnlock = HandleEventLevels(level, l => l.IsShipUnlock, level1Children, level2Children)
                };
            }
            else
            {
                foreach (LevelType levelType in refreshMask)
                {
                    switch (levelType)
                    {
                        case LevelType.Boss:
                            level.Item.LevelProbabilities.Boss = HandleEventLevels(level, l => l.IsBossOrFinal, level1Children, level2Children);
                            break;
                        case LevelType.Merchant:
                            level.Item.LevelProbabilities.Merchant = HandleEventLevels(level, l => l.IsMerchant, level1Children, level2Children);
                            break;
                        case LevelType.ShipUnlock:
                            level.Item.LevelProbabilities.ShipUnlock = HandleEventLevels(level, l => l.IsShipUnlock, level1Children, level2Children);
                            break;
                    }
                }
            }
        }

        private float HandleEventLevels(GraphPoint<LevelDetails> level, Func<LevelDetails, bool> eventExtractor, List<GraphPoint<LevelDetails>> l1, List<GraphPoint<LevelDetails>> l2)
        {
           

            // Each active Graph Recon perk narrows the sigma: two active perks give half of
            // DefaultSigma, three give a third. A count of zero skips the update, so there is no
            // division by zero.
            if (PerkContainer.GraphReconPerkActiveCount > 0)
            {
                float sigma = LevelProbabilities.DefaultSigma / PerkContainer.GraphReconPerkActiveCount;
                level.Item.LevelProbabilities.UpdateSigmas(sigma);
            }
            // The probability is computed from three flags. The first is whether this level itself
            // is the event type. The second is whether any special open direct neighbour is. The
            // third is whether any level two steps away is.
            return level.Item.LevelProbabilities.GetProbability(eventExtractor(level.Item), l1.Any(l => eventExtractor(l.Item)), l2.Any(l => eventExtractor(l.Item)));

        }
        public void MerchantLevel(GraphPoint<LevelDetails> level)
        {
            Log.Instance.LevelStart(level.Item);
            
            // Incremented before the level is logged as ended, and never decremented during a run.
            NrOfMerchantVisits++;
            // The configuration must be set before LevelEnded, which reads its LevelDetails. A
            // merchant level carries no waves, so it ends as soon as it starts and is only then
            // recorded as completed.
            NextLevelConfiguration = new LevelConfiguration
            {
                LevelDetails = level.Item
            };
            
            LevelEnded();
            CompletedLevels.Add(level);
        }

        public void GenerateLevel(GraphPoint<LevelDetails> level)
        {
            // Recorded as completed before play starts, unlike merchant levels, which are added
            // after LevelEnded.
            CompletedLevels.Add(level);
            // Difficulty is taken from the point's Level value in the graph.
            level.Item.Difficulty = level.Level;
            
            // The spacecraft is regenerated first so the waves below are generated against the
            // current ship.
            PlayerController.GenerateSpacecraft();
            Log.Instance.LevelStart(level.Item);
            
            NextLevelConfiguration = new LevelConfiguration
            {
                // Set all the data required for the level
                WaveConfiguration = WaveGenerator.GenerateLevel(level.Item, PlayerController.Spacecraft, Scenes.Levels.Views.SceneryType.DeepSpace),
                PlayerSpacecraft = PlayerController.Spacecraft,
                Components = LevelComponentCollection,
                LevelDetails = level.Item,
            };
        }

        public void LevelEnded()
        {
            // The spacecraft is rebuilt after every level, merchant levels included.
            PlayerController.GenerateSpacecraft();
            
            // Only the finished level's own type is rescored: after a boss level, only Boss
            // probabilities are recomputed on the open levels. Ordinary levels trigger no
            // rescoring.
            if (NextLevelConfiguration.LevelDetails.IsSpecialLevel)
            {
                RefreshGraphProbabilties(new [] {NextLevelConfiguration.LevelDetails.LevelType});
            }
            
            // after each level, save metrics
            MetricsController.Save(false);
        }

        public void RunEnded(RunEndedReason reason)
        {
            // Clearing Map lets the next GenerateGraph build a new map. NrOfBosses and
            // NrOfMerchants are left as they are, since GenerateGraph recomputes them.
            Map = null;
            NrOfMerchantVisits = 0;
            PlayerController.Clear();
            CompletedLevels.Clear();
            PerkController.ClearPerks();
            ConsumableController.ClearUnlockedConsumables();
            NextLevelConfiguration = null;
            // Completed missions are reported after the run state above has been cleared.
            Log.Instance.ReportMissions(true, MissionController.GetCompletedMissions().ToArray());
            Log.Instance.RunEnd(reason);

        }

        /// <summary>
        /// Runs ten graph generations and generates waves for every point, each with a random RAM
        /// from 20 to 99. It then logs how often each scenery type was picked.
        /// </summary>
        private void GenGraphAndWavesAndCheckScenaries(int nrOfBosses)
        {
            int nrOfNodes = 0;
            
            Dictionary<Scenes.Levels.Views.SceneryType, int> sceanryTypeCounter = new Dictionary<Scenes.Levels.Views.SceneryType, int>();
            
            for (int i = 0; i < 10; i++)
            {
                LevelGraphGenerator generator = new LevelGraphGenerator();
                var points = generator.GenerateGraph(3, nrOfBosses, true);
                nrOfNodes += points.NrOfPoints;
                
                foreach (GraphPoint<LevelDetails> gp in points)
                {
                    WaveGenerator.GenerateLevel(gp.Item, new Spacecraft()
                    {
                        Ram = UnityEngine.Random.Range(20, 100)
                    }, Scenes.Levels.Views.SceneryType.DeepSpace);

                    // Tallies one more point for the scenery type the wave generation gave this
                    // level.
                    DictionaryHelpers.AddAndIncrement(sceanryTypeCounter, gp.Item.SceneryType, 0);
                }
            }

            Debug.Log("***********************************************");
            Debug.Log("***********************************************");
            
            Debug.LogFormat("Tested With {0} graph gens with {1} levels", 10, nrOfNodes);
            
            foreach (KeyValuePair<Scenes.Levels.Views.SceneryType, int> p in sceanryTypeCounter)
            {
                // The share is the count over all generated points: 45 of 300 points gives 15
                // percent.
                Debug.Log($"{p.Key} --> {p.Key}  %{((float)p.Value / (float)nrOfNodes) * 100f}");
            }
            
            Debug.Log("***********************************************");
            Debug.Log("***********************************************");
        }
        #endregion
    }
}
