/*
 * Enemy variants whose names mostly group them by archetype (attracter, repeller, debris, turret
 * and carrier variants), plus Minion, Bomber, Vomiter and Other.
 */
namespace Assets.Scripts.System.Models
{
    public enum EnemySubModel
    {
        None,
        Classic,
        SimpleAttracter,
        AimingAttracter,
        DamageOnContactAttracter,
        SimpleRepeller,
        AimingRepeller,
        DesertedDebris,
        AimingColonizedDebris,
        PingPongTurret,
        AimingTurret,
        ExplodingCarrier,
        StaticCarrier,
        TransientCarrier,
        Minion, 
        Bomber,
        Vomiter,
        Other
    };
}
