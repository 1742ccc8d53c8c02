/*
 * Holds laser turret formation settings; the constructor seeds four defaults, including
 * TargetSpeed from FormationConfiguration, and leaves the rest at type defaults, such as zero
 * turrets and a null turret name.
 */
using Assets.Scripts.System.Level.Model;
using UnityEngine;

namespace Assets.Scripts.System.Level
{
    public class LaserFormationConfiguration : FormationConfiguration
    {
        public LaserFormationConfiguration()
        {
            HealthMultiplier = 5;

            SpawnInterval = 1.5f;

            Damage = 1;

            TargetSpeed = 3;
        }

        public int Rotation { get; set; }
        public Vector3 StartPoint { get; set; }
        public float SpawnInterval { get; set; }
        public int NumberOfTurrets { get; set; }
        public int HealthMultiplier { get; set; }
        public float Damage { get; set; }
        public string TurretName { get; set; }
        public bool IsVertical { get; set; }
    }
}
