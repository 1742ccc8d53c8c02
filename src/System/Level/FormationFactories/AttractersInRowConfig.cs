/*
 * Settings for an attracter row: where it spawns and holds, the offsets from those points, the
 * companion pair count, force direction, attraction radius and base speed.
 */
using UnityEngine;

namespace Assets.Scripts.System.Level.FormationFactories
{
    public class AttractersInRowConfig: StaircaseFormationConfiguration
    {
        /// <summary>
        /// The defaults are no companion pairs, normal force, offsets of (2, 0) and base speed 6.
        /// AttractionRadius, SpawnPoint and StaticPoint keep their type defaults unless a preset
        /// sets them.
        /// </summary>
        public AttractersInRowConfig()
        {
            NumberOfCompaionPairs = 0;
            ReverseForce = false;
            OffsetSpawn = new Vector2(2, 0);
            OffsetStatic = new Vector2(2, 0);
            BaseSpeed = 6;
        }

        public int NumberOfCompaionPairs { get; set; }
        public bool ReverseForce { get; set; }
        public Vector2 SpawnPoint { get; set; }
        public Vector2 StaticPoint { get; set; }
        public Vector2 OffsetSpawn { get; set; }
        public Vector2 OffsetStatic { get; set; }
        public float AttractionRadius { get; set; }
        public float BaseSpeed { get; set; }
    }
}
