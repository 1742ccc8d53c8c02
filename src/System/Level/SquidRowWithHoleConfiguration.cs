/*
 * Settings for row-with-hole squid formations: start point, rotation, direction, weapon range,
 * cone angle and an EmptySpot value. SquidName, Weapon and Margin are public fields that default
 * to "SpaceSquid", "SquidGoo" and 0.8, and object initializers can still override them.
 */
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Level.FormationFactories;
using Assets.Scripts.System.Level.FormationsSpawner;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;
using Model_Interval = Assets.Scripts.System.Models.Interval;

namespace Assets.Scripts.System.Level
{
    public class SquidRowWithHoleConfiguration : Model.FormationConfiguration
    {
        public int Rotation { get; set; }
        public Vector2 StartPoint { get; set; }
        public string SquidName = "SpaceSquid";
        public string Weapon = "SquidGoo";
        public float Margin = 0.8f;
        public bool IsVertical { get; set; }
        public float Range { get; set; }
        public float ConeAngle { get; set; }
        public int EmptySpot { get; set; }
    }

}
