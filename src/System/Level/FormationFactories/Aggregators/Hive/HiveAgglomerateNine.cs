/*
 * Defines another fixed hive cluster layout, handing the base class 29 entries that each pair a
 * HiveBodyTypes value with a Vector2 offset. Three entries are HiveLarva and 26 are HiveSimple. No
 * members are added, so everything beyond the data itself comes from HiveAgglomerateFormationBase.
 * Editing the cluster means editing the list literal in the constructor.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators.Hive
{
    /// <summary>
    /// Shares its base and its shape with the other hive layouts; only the list of entries differs.
    /// A new configuration and a new list are built for each instance, so instances do not share
    /// list objects through this code.
    /// </summary>
    public class HiveAgglomerateNine : HiveAgglomerateFormationBase
    {
        /// <summary>
        /// The offsets follow a staggered grid. The x columns lie near 0.69, 1.39, 2.08, 2.77-2.78,
        /// 3.47, 4.16-4.17, 4.86, 5.56 and 6.25, so they are about 0.69-0.70 apart. Within a
        /// column, entries sit about 0.83 apart in y, and neighbouring columns are shifted by about
        /// 0.41. For example, (0.694, 1.204) and (0.693, 2.035) differ by 0.831 in y, and (1.386,
        /// 0.794) lies 0.692 to the right of and 0.41 below the first of them. The first five
        /// entries, in the range 0.69-2.08 for x, include no HiveLarva.
        /// </summary>
        public HiveAgglomerateNine()
            : base(
                new HiveAgglomerateFormationConfiguration
                {
                    SingleTurretsConfiguration = new List<HiveAgglomerateSingleConfiguration>
                    {
                        new HiveAgglomerateSingleConfiguration
                        {
                            // Each HiveLarva offset is ringed by six HiveSimple offsets about 0.8
                            // away. The larva at (3.473, 0.372) has (4.160, -0.044), (4.162,
                            // 0.787), (3.467, 1.202), (2.773, 0.787), (2.774, -0.044) and (3.466,
                            // -0.454) around it. The larva at (5.560, 2.390) has (5.560, 1.570),
                            // (4.860, 1.980), (4.860, 2.810), (5.560, 3.220), (6.250, 2.810) and
                            // (6.250, 1.980). The larva at (5.560, 0.760) shares (5.560, 1.570)
                            // with the second ring. Its other five neighbours are the entries at x
                            // 4.860 and 6.250 with y 0.350 or 1.180, plus (5.560, -0.060).
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(1.386f, 0.794f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(0.694f, 1.204f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(0.693f, 2.035f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(1.387f, 2.450f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.080f, 1.204f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveLarva,
                            Offset = new Vector2(3.473f, 0.372f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.160f, -0.044f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.162f, 0.787f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(3.467f, 1.202f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.773f, 0.787f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.774f, -0.044f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(3.466f, -0.454f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.170f, 1.590f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.170f, 2.420f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.780f, 2.420f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.780f, 1.590f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(5.560f, 1.570f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.860f, 1.980f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.860f, 2.810f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(5.560f, 3.220f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(6.250f, 2.810f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(6.250f, 1.980f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveLarva,
                            Offset = new Vector2(5.560f, 2.390f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveLarva,
                            Offset = new Vector2(5.560f, 0.760f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(6.250f, 0.350f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(6.250f, 1.180f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.860f, 1.180f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.860f, 0.350f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(5.560f, -0.060f),
                        },
                    },
                })
        {
        }
    }
}
