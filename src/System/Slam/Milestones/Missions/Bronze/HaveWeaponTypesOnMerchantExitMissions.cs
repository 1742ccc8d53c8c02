/*
 * Six Bronze missions, each of which sets up the shared merchant-exit loadout base with one weapon
 * subtype and weapon type pair. The classes carry no logic of their own, so any check made on
 * leaving a merchant lives in HaveLoadoutOnMerchantExitMissionBase. A new loadout mission only
 * needs another pair passed to the same constructor. The two missile missions differ only by
 * subtype, and so do the three cannon missions.
 */
namespace Assets.Scripts.System.Slam.Milestones.Missions.Bronze
{
    public class HaveOnlyTorpedoesOnMerchantExitMission : HaveLoadoutOnMerchantExitMissionBase
    {
        /// <summary>
        /// Torpedo and Homing both use the Missile type, so the subtype is the only thing that
        /// tells these two missions apart.
        /// </summary>
        public HaveOnlyTorpedoesOnMerchantExitMission() : base(Models.WeaponSubType.Torpedo, Models.WeaponType.Missile, MissionType.Bronze)
        {
        }
    }

    public class HaveOnlyHomingMissilesOnMerchantExitMission : HaveLoadoutOnMerchantExitMissionBase
    {
        public HaveOnlyHomingMissilesOnMerchantExitMission() : base(Models.WeaponSubType.Homing, Models.WeaponType.Missile, MissionType.Bronze)
        {
        }
    }

    #region Cannons

    public class HaveOnlyShotgunOnMerchantExitMission : HaveLoadoutOnMerchantExitMissionBase
    {
        public HaveOnlyShotgunOnMerchantExitMission() : base(Models.WeaponSubType.Shotgun, Models.WeaponType.Cannon, MissionType.Bronze)
        {
        }
    }

    public class HaveOnlyMachineGunOnMerchantExitMission : HaveLoadoutOnMerchantExitMissionBase
    {
        /// <summary>
        /// The Wonky subtype is the one passed here, paired with the Cannon type.
        /// </summary>
        public HaveOnlyMachineGunOnMerchantExitMission() : base(Models.WeaponSubType.Wonky, Models.WeaponType.Cannon, MissionType.Bronze)
        {
        }
    }

    public class HaveOnlyCannonOnMerchantExitMission : HaveLoadoutOnMerchantExitMissionBase
    {
        /// <summary>
        /// Passes subtype None with Cannon. How None is matched against equipped weapons is up to
        /// the base class.
        /// </summary>
        public HaveOnlyCannonOnMerchantExitMission() : base(Models.WeaponSubType.None, Models.WeaponType.Cannon, MissionType.Bronze)
        {
        }
    }

    #endregion

    #region Lasers

    public class HaveOnlyLasersOnMerchantExitMission : HaveLoadoutOnMerchantExitMissionBase
    {
        /// <summary>
        /// The laser mission also passes subtype None, so here the weapon type alone tells it apart
        /// from the cannon mission.
        /// </summary>
        public HaveOnlyLasersOnMerchantExitMission() : base(Models.WeaponSubType.None, Models.WeaponType.Laser, MissionType.Bronze)
        {
        }
    }

    #endregion
}
