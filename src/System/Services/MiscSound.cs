/*
 * Miscellaneous sound identifiers: general game sounds first, then per-boss groups in regions,
 * ending with the Babushka sound.
 */
namespace Assets.Scripts.System.Services
{
    public enum MiscSound
    {
        /// <summary>
        /// Members have no explicit values, so inserting one partway through renumbers every later
        /// sound.
        /// </summary>
        None,
        GameOver,
        PlayerDash,
        LevelComplete,

        #region Homunculus

        HomunculusArmExtending,

        HomunculusSmallEye,
        HomunculusBigEye,
        HomunculusMouth,
        HomunculusHit,
        HomunculusStoneFire,

        #endregion

        #region SpaceWinner

        SpaceWinnerExplosion,
        SpaceWinnerDamage,
        SpaceWinnerClaws,

        #endregion

        #region HoberMallow

        HoberMallowFiring,
        HoberMallowRecharge,
        HoberMallowDamage,

        #endregion

        #region BallyTwins

        BallyBlueBall,
        BallyYellowBall,
        BallyBigBall,
        BallyClusterBall,
        BallyGreenBall,

        #endregion
        #region Gilgamesh
        GilgameshPortalIn,
        GilgameshPortalOut,
        GilgameshPortalAttack,
        GilgameshLaser,
        #endregion
        #region Babushka
        /// <summary>
        /// Telephone is the last member, so appending new sounds here leaves the existing numbers
        /// unchanged.
        /// </summary>
        Telephone
        #endregion
    }
}
