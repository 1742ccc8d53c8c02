/*
 * Defines one fixed hive cluster layout by passing its base class a configuration of 29 body
 * entries, each pairing a HiveBodyTypes value with a Vector2 offset. Three entries use HiveLarva
 * and the other 26 use HiveSimple. The class adds no members of its own, so any behaviour at
 * runtime comes from HiveAgglomerateFormationBase reading SingleTurretsConfiguration. The layout
 * is pure data: changing the cluster means editing, adding or removing entries in the list
 * literal.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Level.Model;
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories.Aggregators.Hive
{
    /// <summary>
    /// Differs from its sibling layouts only in the list handed to the base constructor. Each new
    /// instance builds a fresh configuration object and a fresh list, so two instances never share
    /// one list through this code. The constructor is parameterless, so a caller needs to supply
    /// nothing to create one.
    /// </summary>
    public class HiveAgglomerateEight : HiveAgglomerateFormationBase
    {
        /// <summary>
        /// The offsets sit on a staggered grid. The x values cluster into columns about 0.69 apart:
        /// 0.69-0.71, 1.38-1.40, 2.066-2.071, 2.761-2.766, 3.451-3.466, 4.134-4.142, 4.832-4.834
        /// and 5.524. Within a column, neighbours are about 0.82 apart in y, and adjacent columns
        /// are shifted by about 0.41. For example, (2.066, -0.292) and (2.066, 0.528) differ by
        /// 0.82 in y, and (2.766, -0.702) lies 0.7 to the right of and 0.41 below the first of
        /// them. A new entry placed off this lattice would break the spacing that the other entries
        /// keep.
        /// </summary>
        public HiveAgglomerateEight()
            : base(
                new HiveAgglomerateFormationConfiguration
                {
                    SingleTurretsConfiguration = new List<HiveAgglomerateSingleConfiguration>
                    {
                        new HiveAgglomerateSingleConfiguration
                        {
                            // Only Name and Offset are set on each entry, so any other property of
                            // HiveAgglomerateSingleConfiguration keeps its default value. The
                            // entries are not listed in spatial order. Each of the three HiveLarva
                            // offsets has HiveSimple offsets about 0.8 away. For example, (5.524,
                            // 0.895) sits 0.692 to the right and 0.409 above or below (4.832,
                            // 0.486) and (4.832, 1.316), about 0.80 from each. Likewise, (3.454,
                            // -2.729) lies about 0.79 from (2.766, -2.342) and 0.80 from (4.134,
                            // -2.313).
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.766f, -0.702f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.066f, -0.292f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.066f, 0.528f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(3.456f, -1.112f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(0.71f, -0.25f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(1.4f, -0.67f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(0.7f, -1.08f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveLarva,
                            Offset = new Vector2(3.454f, -2.729f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.832f, 0.486f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveLarva,
                            Offset = new Vector2(5.524f, 0.895f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.832f, 1.316f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.14f, 0.9f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(1.38f, -1.5f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.766f, 0.108f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(3.456f, 0.508f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.071f, -3.556f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.071f, -2.726f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.761f, -3.146f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(0.691f, -1.906f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(3.466f, -1.932f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(2.766f, -2.342f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveLarva,
                            Offset = new Vector2(2.761f, -3.956f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(3.451f, -4.346f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(1.381f, -2.316f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.134f, -2.313f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.834f, -1.913f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.832f, -3.529f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.142f, -3.109f),
                        },
                        new HiveAgglomerateSingleConfiguration
                        {
                            Name = HiveBodyTypes.HiveSimple,
                            Offset = new Vector2(4.142f, -3.939f),
                        },
                    },
                })
        {
        }
    }
}
