/*
 * Spacecraft categories with explicit values 0 to 16: generic kinds, the three starting classes at
 * 5 to 7, drone kinds from 8 to 14, then Hive and Babushka.
 */
namespace Assets.Scripts.System.Models
{
    public enum SpacecraftType
    {
        None = 0, All = 1, 
        Enemy = 2, Boss = 3, BossPart = 4,
        Arnold = 5, DeSade = 6, Gambler = 7, 
        HealingDrone = 8, AttackingDrone = 9, ShieldDrone = 10, HomingDrone = 11,FlamethrowerDrone=12,VomitDrone=13,
        CopycatDrone = 14, 
        Hive = 15, Babushka = 16
    }
}
