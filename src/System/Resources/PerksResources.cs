/*
 * Supplies display text as 89 pairs of a name and a description, each string fetched by key from
 * the lookup reached through IOToolkit.Resources.ResourceManager. A caller reads a static
 * property, and its getter passes a fixed string literal to GetString and returns whatever comes
 * back, unchanged. The literal always equals the property's own name, so
 * PerksResources.CloakPerk_Name looks up the key "CloakPerk_Name". The class holds no fields, so
 * it keeps no state between reads and needs no set-up call before the first property is used. Each
 * property works only if its key has a matching entry in the resource data.
 */
namespace Assets.Scripts.System.Resources
{
    /// <summary>
    /// Static class with 89 pairs, 178 properties in all, and no fields. Adding an entry means
    /// adding a _Name and a _Description property here and two matching keys in the resource data.
    /// A property's position in the class plays no part in its lookup, so the grouping below is for
    /// reading only.
    /// </summary>
    public static class PerksResources
    {
        /// <summary>
        /// Expression-bodied getter, so reading HealingDronePerk_Name calls
        /// GetString("HealingDronePerk_Name") on every access. Two reads make two lookups, and
        /// nothing is cached in this class. No culture argument is passed, so any choice of
        /// language or fallback is left entirely to the lookup behind ResourceManager.
        /// </summary>
        public static string HealingDronePerk_Name => IOToolkit.Resources.ResourceManager.GetString("HealingDronePerk_Name");
        /// <summary>
        /// The description key shares its stem with the name key above and differs only in the
        /// suffix, _Description instead of _Name. Every pair in the class follows this pattern, so
        /// the two texts for one entry are always fetched with keys that share one stem.
        /// </summary>
        public static string HealingDronePerk_Description => IOToolkit.Resources.ResourceManager.GetString("HealingDronePerk_Description");

        /// <summary>
        /// The drone entries from here through DuplicateDronesPerk are independent keys. This class
        /// links no name to any behaviour; it only hands back text for whichever key a property
        /// carries.
        /// </summary>
        public static string CannonDronePerk_Name => IOToolkit.Resources.ResourceManager.GetString("CannonDronePerk_Name");
        public static string CannonDronePerk_Description => IOToolkit.Resources.ResourceManager.GetString("CannonDronePerk_Description");

        /// <summary>
        /// HomingCannonDronePerk and CannonDronePerk above share part of their stem, but they are
        /// two distinct literals, so each needs its own Name and Description entries in the
        /// resource data.
        /// </summary>
        public static string HomingCannonDronePerk_Name => IOToolkit.Resources.ResourceManager.GetString("HomingCannonDronePerk_Name");
        public static string HomingCannonDronePerk_Description => IOToolkit.Resources.ResourceManager.GetString("HomingCannonDronePerk_Description");

        public static string LaserDronePerk_Name => IOToolkit.Resources.ResourceManager.GetString("LaserDronePerk_Name");
        public static string LaserDronePerk_Description => IOToolkit.Resources.ResourceManager.GetString("LaserDronePerk_Description");

        /// <summary>
        /// MissileDronePerk and ShieldDronePerk follow the same two-line pattern. Each property is
        /// independent, so removing one pair leaves the lookups of all the others as they were.
        /// </summary>
        public static string MissileDronePerk_Name => IOToolkit.Resources.ResourceManager.GetString("MissileDronePerk_Name");
        public static string MissileDronePerk_Description => IOToolkit.Resources.ResourceManager.GetString("MissileDronePerk_Description");

        public static string ShieldDronePerk_Name => IOToolkit.Resources.ResourceManager.GetString("ShieldDronePerk_Name");
        public static string ShieldDronePerk_Description => IOToolkit.Resources.ResourceManager.GetString("ShieldDronePerk_Description");

        /// <summary>
        /// As with every key here, the literal is checked only when the getter runs, not when the
        /// code compiles. A misspelt key therefore builds without complaint and shows up only when
        /// this property is read.
        /// </summary>
        public static string DroneTripleProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("DroneTripleProjectilesPerk_Name");
        public static string DroneTripleProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("DroneTripleProjectilesPerk_Description");

        public static string DuplicateDronesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("DuplicateDronesPerk_Name");
        public static string DuplicateDronesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("DuplicateDronesPerk_Description");

        /// <summary>
        /// The SpacecraftIfHealth keys differ only in their digits and one stat word, for example
        /// 20 against 10 after Health and 15 against 30 after To. A one-digit slip in a literal
        /// would quietly fetch a neighbouring entry's text, such as SpacecraftIfHealth10DamageTo30
        /// in place of SpacecraftIfHealth20DamageTo30, because both keys exist.
        /// </summary>
        public static string SpacecraftIfHealth20DamageTo15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20DamageTo15Perk_Name");
        public static string SpacecraftIfHealth20DamageTo15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20DamageTo15Perk_Description");

        public static string SpacecraftIfHealth10DamageTo30Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth10DamageTo30Perk_Name");
        public static string SpacecraftIfHealth10DamageTo30Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth10DamageTo30Perk_Description");

        public static string SpacecraftIfHealth20DamageTo30Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20DamageTo30Perk_Name");
        public static string SpacecraftIfHealth20DamageTo30Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20DamageTo30Perk_Description");

        /// <summary>
        /// The FireRate group repeats the Damage group's digit pattern, with FireRate in place of
        /// Damage. The digits belong only to the key text, and this class does no arithmetic with
        /// them.
        /// </summary>
        public static string SpacecraftIfHealth20FireRateTo15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20FireRateTo15Perk_Name");
        public static string SpacecraftIfHealth20FireRateTo15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20FireRateTo15Perk_Description");

        public static string SpacecraftIfHealth10FireRateTo30Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth10FireRateTo30Perk_Name");
        public static string SpacecraftIfHealth10FireRateTo30Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth10FireRateTo30Perk_Description");

        public static string SpacecraftIfHealth20FireRateTo30Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20FireRateTo30Perk_Name");
        public static string SpacecraftIfHealth20FireRateTo30Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20FireRateTo30Perk_Description");

        /// <summary>
        /// Two Speed variants follow, 20 with 15 and 10 with 30, against three each for Damage and
        /// FireRate. Any caller needing another combination will find no property for it here.
        /// </summary>
        public static string SpacecraftIfHealth20SpeedTo15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20SpeedTo15Perk_Name");
        public static string SpacecraftIfHealth20SpeedTo15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth20SpeedTo15Perk_Description");

        public static string SpacecraftIfHealth10SpeedTo30Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth10SpeedTo30Perk_Name");
        public static string SpacecraftIfHealth10SpeedTo30Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftIfHealth10SpeedTo30Perk_Description");

        /// <summary>
        /// This stem packs several figures into one key, but its length makes no difference,
        /// because the whole literal is passed to GetString as a single string.
        /// </summary>
        public static string SpacecraftFullHealthTo25Damage33Speed33FireRatePerk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftFullHealthTo25Damage33Speed33FireRatePerk_Name");
        public static string SpacecraftFullHealthTo25Damage33Speed33FireRatePerk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftFullHealthTo25Damage33Speed33FireRatePerk_Description");

        /// <summary>
        /// AvalancheSplashPerk and AttractProjectilesPerk have no digits in their keys. They are
        /// looked up in exactly the same way as the numbered entries.
        /// </summary>
        public static string AvalancheSplashPerk_Name => IOToolkit.Resources.ResourceManager.GetString("AvalancheSplashPerk_Name");
        public static string AvalancheSplashPerk_Description => IOToolkit.Resources.ResourceManager.GetString("AvalancheSplashPerk_Description");

        public static string AttractProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("AttractProjectilesPerk_Name");
        public static string AttractProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("AttractProjectilesPerk_Description");

        /// <summary>
        /// The Cannon group names a stat after Up and then a figure. CannonUpDamage10 and
        /// CannonUpDamage20 are separate entries, as are the two FireRate entries below, so editing
        /// one text in the resource data leaves its twin unchanged.
        /// </summary>
        public static string CannonUpDamage10Perk_Name => IOToolkit.Resources.ResourceManager.GetString("CannonUpDamage10Perk_Name");
        public static string CannonUpDamage10Perk_Description => IOToolkit.Resources.ResourceManager.GetString("CannonUpDamage10Perk_Description");

        public static string CannonUpDamage20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("CannonUpDamage20Perk_Name");
        public static string CannonUpDamage20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("CannonUpDamage20Perk_Description");

        public static string CannonUpFireRate10Perk_Name => IOToolkit.Resources.ResourceManager.GetString("CannonUpFireRate10Perk_Name");
        public static string CannonUpFireRate10Perk_Description => IOToolkit.Resources.ResourceManager.GetString("CannonUpFireRate10Perk_Description");

        public static string CannonUpFireRate20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("CannonUpFireRate20Perk_Name");
        public static string CannonUpFireRate20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("CannonUpFireRate20Perk_Description");

        /// <summary>
        /// In CannonUpDamage075FireRate075 the figure 075 is kept as written, leading zero
        /// included, and the resource key must match it character for character for the lookup to
        /// find it.
        /// </summary>
        public static string CannonUpDamage075FireRate075Perk_Name => IOToolkit.Resources.ResourceManager.GetString("CannonUpDamage075FireRate075Perk_Name");
        public static string CannonUpDamage075FireRate075Perk_Description => IOToolkit.Resources.ResourceManager.GetString("CannonUpDamage075FireRate075Perk_Description");

        public static string CannonUpDamage15FireRate15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("CannonUpDamage15FireRate15Perk_Name");
        public static string CannonUpDamage15FireRate15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("CannonUpDamage15FireRate15Perk_Description");

        /// <summary>
        /// Two Laser entries follow, both for Damage, while the Cannon and Missile groups each
        /// carry both Damage and FireRate variants.
        /// </summary>
        public static string LaserUpDamage075Perk_Name => IOToolkit.Resources.ResourceManager.GetString("LaserUpDamage075Perk_Name");
        public static string LaserUpDamage075Perk_Description => IOToolkit.Resources.ResourceManager.GetString("LaserUpDamage075Perk_Description");

        public static string LaserUpDamage15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("LaserUpDamage15Perk_Name");
        public static string LaserUpDamage15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("LaserUpDamage15Perk_Description");

        /// <summary>
        /// The six Missile entries repeat the Cannon layout: Damage 10 and 20, FireRate 10 and 20,
        /// then two keys that combine both stats with matching figures.
        /// </summary>
        public static string MissileUpDamage10Perk_Name => IOToolkit.Resources.ResourceManager.GetString("MissileUpDamage10Perk_Name");
        public static string MissileUpDamage10Perk_Description => IOToolkit.Resources.ResourceManager.GetString("MissileUpDamage10Perk_Description");

        public static string MissileUpDamage20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("MissileUpDamage20Perk_Name");
        public static string MissileUpDamage20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("MissileUpDamage20Perk_Description");

        public static string MissileUpFireRate10Perk_Name => IOToolkit.Resources.ResourceManager.GetString("MissileUpFireRate10Perk_Name");
        public static string MissileUpFireRate10Perk_Description => IOToolkit.Resources.ResourceManager.GetString("MissileUpFireRate10Perk_Description");

        public static string MissileUpFireRate20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("MissileUpFireRate20Perk_Name");
        public static string MissileUpFireRate20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("MissileUpFireRate20Perk_Description");

        public static string MissileUpDamage10FireRate10Perk_Name => IOToolkit.Resources.ResourceManager.GetString("MissileUpDamage10FireRate10Perk_Name");
        public static string MissileUpDamage10FireRate10Perk_Description => IOToolkit.Resources.ResourceManager.GetString("MissileUpDamage10FireRate10Perk_Description");

        public static string MissileUpDamage20FireRate20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("MissileUpDamage20FireRate20Perk_Name");
        public static string MissileUpDamage20FireRate20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("MissileUpDamage20FireRate20Perk_Description");

        /// <summary>
        /// The three Loadout…Combo keys name Cannon, Missile and Laser in turn. The Laser key
        /// carries a single Damage figure, while the other two carry both FireRate and Damage.
        /// </summary>
        public static string LoadoutCannonComboUpFireRate25Damage25Perk_Name => IOToolkit.Resources.ResourceManager.GetString("LoadoutCannonComboUpFireRate25Damage25Perk_Name");
        public static string LoadoutCannonComboUpFireRate25Damage25Perk_Description => IOToolkit.Resources.ResourceManager.GetString("LoadoutCannonComboUpFireRate25Damage25Perk_Description");

        public static string LoadoutMissileComboUpFireRate25Damage25Perk_Name => IOToolkit.Resources.ResourceManager.GetString("LoadoutMissileComboUpFireRate25Damage25Perk_Name");
        public static string LoadoutMissileComboUpFireRate25Damage25Perk_Description => IOToolkit.Resources.ResourceManager.GetString("LoadoutMissileComboUpFireRate25Damage25Perk_Description");

        public static string LoadoutLaserComboUpDamage25Perk_Name => IOToolkit.Resources.ResourceManager.GetString("LoadoutLaserComboUpDamage25Perk_Name");
        public static string LoadoutLaserComboUpDamage25Perk_Description => IOToolkit.Resources.ResourceManager.GetString("LoadoutLaserComboUpDamage25Perk_Description");

        /// <summary>
        /// Most entries from DamageAllOnHitPerk onward end in OnHit. That suffix is only part of
        /// the key text; this class reads no flag from it.
        /// </summary>
        public static string DamageAllOnHitPerk_Name => IOToolkit.Resources.ResourceManager.GetString("DamageAllOnHitPerk_Name");
        public static string DamageAllOnHitPerk_Description => IOToolkit.Resources.ResourceManager.GetString("DamageAllOnHitPerk_Description");

        public static string DeactivateEnemiesNavigationOnHitPerk_Name => IOToolkit.Resources.ResourceManager.GetString("DeactivateEnemiesNavigationOnHitPerk_Name");
        public static string DeactivateEnemiesNavigationOnHitPerk_Description => IOToolkit.Resources.ResourceManager.GetString("DeactivateEnemiesNavigationOnHitPerk_Description");

        public static string DeactivateEnemyWeaponsOnHitPerk_Name => IOToolkit.Resources.ResourceManager.GetString("DeactivateEnemyWeaponsOnHitPerk_Name");
        public static string DeactivateEnemyWeaponsOnHitPerk_Description => IOToolkit.Resources.ResourceManager.GetString("DeactivateEnemyWeaponsOnHitPerk_Description");

        /// <summary>
        /// PlayerProjectileSpawnsExplosionPerk, ProjectileMissPerk and GiveHealthAfterHitPerk each
        /// form an ordinary pair. The word After in the last key is not OnHit, so a search for
        /// OnHit keys will not find it.
        /// </summary>
        public static string PlayerProjectileSpawnsExplosionPerk_Name => IOToolkit.Resources.ResourceManager.GetString("PlayerProjectileSpawnsExplosionPerk_Name");
        public static string PlayerProjectileSpawnsExplosionPerk_Description => IOToolkit.Resources.ResourceManager.GetString("PlayerProjectileSpawnsExplosionPerk_Description");

        public static string ProjectileMissPerk_Name => IOToolkit.Resources.ResourceManager.GetString("ProjectileMissPerk_Name");
        public static string ProjectileMissPerk_Description => IOToolkit.Resources.ResourceManager.GetString("ProjectileMissPerk_Description");

        public static string GiveHealthAfterHitPerk_Name => IOToolkit.Resources.ResourceManager.GetString("GiveHealthAfterHitPerk_Name");
        public static string GiveHealthAfterHitPerk_Description => IOToolkit.Resources.ResourceManager.GetString("GiveHealthAfterHitPerk_Description");

        public static string MissileSalvoOnHitPerk_Name => IOToolkit.Resources.ResourceManager.GetString("MissileSalvoOnHitPerk_Name");
        public static string MissileSalvoOnHitPerk_Description => IOToolkit.Resources.ResourceManager.GetString("MissileSalvoOnHitPerk_Description");

        public static string ShieldOnHitPerk_Name => IOToolkit.Resources.ResourceManager.GetString("ShieldOnHitPerk_Name");
        public static string ShieldOnHitPerk_Description => IOToolkit.Resources.ResourceManager.GetString("ShieldOnHitPerk_Description");

        /// <summary>
        /// BuggyShieldOnHitPerk is a separate key from ShieldOnHitPerk just above. The two pairs
        /// share no text, and deleting either one leaves the other's lookup working.
        /// </summary>
        public static string BuggyShieldOnHitPerk_Name => IOToolkit.Resources.ResourceManager.GetString("BuggyShieldOnHitPerk_Name");
        public static string BuggyShieldOnHitPerk_Description => IOToolkit.Resources.ResourceManager.GetString("BuggyShieldOnHitPerk_Description");

        /// <summary>
        /// The six multi-projectile entries form two rows of Double, Triple and Quadruple, and the
        /// second row adds Radial to the key. Each of the six needs its own Name and Description
        /// resources.
        /// </summary>
        public static string SpacecraftDoubleProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftDoubleProjectilesPerk_Name");
        public static string SpacecraftDoubleProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftDoubleProjectilesPerk_Description");

        public static string SpacecraftTripleProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftTripleProjectilesPerk_Name");
        public static string SpacecraftTripleProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftTripleProjectilesPerk_Description");

        public static string SpacecraftQuadrupleProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftQuadrupleProjectilesPerk_Name");
        public static string SpacecraftQuadrupleProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftQuadrupleProjectilesPerk_Description");

        public static string SpacecraftDoubleRadialProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftDoubleRadialProjectilesPerk_Name");
        public static string SpacecraftDoubleRadialProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftDoubleRadialProjectilesPerk_Description");

        public static string SpacecraftTripleRadialProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftTripleRadialProjectilesPerk_Name");
        public static string SpacecraftTripleRadialProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftTripleRadialProjectilesPerk_Description");

        public static string SpacecraftQuadrupleRadialProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftQuadrupleRadialProjectilesPerk_Name");
        public static string SpacecraftQuadrupleRadialProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftQuadrupleRadialProjectilesPerk_Description");

        /// <summary>
        /// PiercingShotsPerk sits alone between the projectile-count keys and the SpacecraftUp
        /// keys. Like every other pair, it depends on nothing else in the class.
        /// </summary>
        public static string PiercingShotsPerk_Name => IOToolkit.Resources.ResourceManager.GetString("PiercingShotsPerk_Name");
        public static string PiercingShotsPerk_Description => IOToolkit.Resources.ResourceManager.GetString("PiercingShotsPerk_Description");

        /// <summary>
        /// Eight single-stat SpacecraftUp pairs follow, each stat with two figures: Speed 15 and
        /// 30, FireRate 10 and 20, Damage 10 and 20, and Health 10 and 20.
        /// </summary>
        public static string SpacecraftUpSpeed15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpSpeed15Perk_Name");
        public static string SpacecraftUpSpeed15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpSpeed15Perk_Description");

        public static string SpacecraftUpSpeed30Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpSpeed30Perk_Name");
        public static string SpacecraftUpSpeed30Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpSpeed30Perk_Description");

        public static string SpacecraftUpFireRate10Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate10Perk_Name");
        public static string SpacecraftUpFireRate10Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate10Perk_Description");

        public static string SpacecraftUpFireRate20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate20Perk_Name");
        public static string SpacecraftUpFireRate20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate20Perk_Description");

        public static string SpacecraftUpDamage10Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage10Perk_Name");
        public static string SpacecraftUpDamage10Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage10Perk_Description");

        public static string SpacecraftUpDamage20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage20Perk_Name");
        public static string SpacecraftUpDamage20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage20Perk_Description");

        public static string SpacecraftUpHealth10Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpHealth10Perk_Name");
        public static string SpacecraftUpHealth10Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpHealth10Perk_Description");

        public static string SpacecraftUpHealth20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpHealth20Perk_Name");
        public static string SpacecraftUpHealth20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpHealth20Perk_Description");

        /// <summary>
        /// From here the keys join an Up part and a Down part in one stem, as in
        /// SpacecraftUpDamage40DownHealth075. The class treats the whole stem as one opaque key and
        /// never splits it apart.
        /// </summary>
        public static string SpacecraftUpDamage40DownHealth075Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage40DownHealth075Perk_Name");
        public static string SpacecraftUpDamage40DownHealth075Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage40DownHealth075Perk_Description");

        public static string SpacecraftUpDamage20DownSpeed15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage20DownSpeed15Perk_Name");
        public static string SpacecraftUpDamage20DownSpeed15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage20DownSpeed15Perk_Description");

        public static string SpacecraftUpDamage40DownSpeed20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage40DownSpeed20Perk_Name");
        public static string SpacecraftUpDamage40DownSpeed20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage40DownSpeed20Perk_Description");

        public static string SpacecraftUpFireRate40DownSpeed30Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate40DownSpeed30Perk_Name");
        public static string SpacecraftUpFireRate40DownSpeed30Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate40DownSpeed30Perk_Description");

        public static string SpacecraftUpFireRate40DownHealth075Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate40DownHealth075Perk_Name");
        public static string SpacecraftUpFireRate40DownHealth075Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate40DownHealth075Perk_Description");

        /// <summary>
        /// These keys add a third figure after Down, for instance Health075 then Speed15. Only the
        /// exact literal matters to the lookup; the order of the words inside it has no meaning to
        /// this class.
        /// </summary>
        public static string SpacecraftUpDamage40DownHealth075Speed15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage40DownHealth075Speed15Perk_Name");
        public static string SpacecraftUpDamage40DownHealth075Speed15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage40DownHealth075Speed15Perk_Description");

        public static string SpacecraftUpFireRate40DownHealth075Speed15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate40DownHealth075Speed15Perk_Name");
        public static string SpacecraftUpFireRate40DownHealth075Speed15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpFireRate40DownHealth075Speed15Perk_Description");

        public static string SpacecraftUpDamage60DownHealth075Speed15FireRate20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage60DownHealth075Speed15FireRate20Perk_Name");
        public static string SpacecraftUpDamage60DownHealth075Speed15FireRate20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage60DownHealth075Speed15FireRate20Perk_Description");

        public static string SpacecraftUpDamage100DownHealth15Speed25FireRate20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage100DownHealth15Speed25FireRate20Perk_Name");
        public static string SpacecraftUpDamage100DownHealth15Speed25FireRate20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage100DownHealth15Speed25FireRate20Perk_Description");

        /// <summary>
        /// SpacecraftUpDamage20Health15Speed30FireRate20 has no Down part, so all four of its
        /// figures come after Up in the key.
        /// </summary>
        public static string SpacecraftUpDamage20Health15Speed30FireRate20Perk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage20Health15Speed30FireRate20Perk_Name");
        public static string SpacecraftUpDamage20Health15Speed30FireRate20Perk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftUpDamage20Health15Speed30FireRate20Perk_Description");

        /// <summary>
        /// CloakPerk is a plain pair with no figures in its key.
        /// </summary>
        public static string CloakPerk_Name => IOToolkit.Resources.ResourceManager.GetString("CloakPerk_Name");
        public static string CloakPerk_Description => IOToolkit.Resources.ResourceManager.GetString("CloakPerk_Description");

        /// <summary>
        /// The Graph keys and PerkSelectionIncrementPerk are mixed together rather than grouped.
        /// Since order has no effect on lookup, a new entry may be placed anywhere in the class.
        /// </summary>
        public static string GraphLevelTypeViewPerk_Name => IOToolkit.Resources.ResourceManager.GetString("GraphLevelTypeViewPerk_Name");
        public static string GraphLevelTypeViewPerk_Description => IOToolkit.Resources.ResourceManager.GetString("GraphLevelTypeViewPerk_Description");

        public static string GraphShowAllLevelsPerk_Name => IOToolkit.Resources.ResourceManager.GetString("GraphShowAllLevelsPerk_Name");
        public static string GraphShowAllLevelsPerk_Description => IOToolkit.Resources.ResourceManager.GetString("GraphShowAllLevelsPerk_Description");

        public static string PerkSelectionIncrementPerk_Name => IOToolkit.Resources.ResourceManager.GetString("PerkSelectionIncrementPerk_Name");
        public static string PerkSelectionIncrementPerk_Description => IOToolkit.Resources.ResourceManager.GetString("PerkSelectionIncrementPerk_Description");

        public static string GraphReconPerk_Name => IOToolkit.Resources.ResourceManager.GetString("GraphReconPerk_Name");
        public static string GraphReconPerk_Description => IOToolkit.Resources.ResourceManager.GetString("GraphReconPerk_Description");

        /// <summary>
        /// The consumables keys follow, two of them with figures, 15 and 25. As elsewhere, those
        /// figures are kept only as key text.
        /// </summary>
        public static string IncreaseNumberOfConsumablesAvailablePerk_Name => IOToolkit.Resources.ResourceManager.GetString("IncreaseNumberOfConsumablesAvailablePerk_Name");
        public static string IncreaseNumberOfConsumablesAvailablePerk_Description => IOToolkit.Resources.ResourceManager.GetString("IncreaseNumberOfConsumablesAvailablePerk_Description");

        public static string IncreaseConsumablePoints15Perk_Name => IOToolkit.Resources.ResourceManager.GetString("IncreaseConsumablePoints15Perk_Name");
        public static string IncreaseConsumablePoints15Perk_Description => IOToolkit.Resources.ResourceManager.GetString("IncreaseConsumablePoints15Perk_Description");

        public static string IncreaseConsumablePoints25Perk_Name => IOToolkit.Resources.ResourceManager.GetString("IncreaseConsumablePoints25Perk_Name");
        public static string IncreaseConsumablePoints25Perk_Description => IOToolkit.Resources.ResourceManager.GetString("IncreaseConsumablePoints25Perk_Description");

        /// <summary>
        /// SpacecraftHealth20To100ConsumablePoints and SpacecraftFullHealthTo200ConsumablePoints
        /// reuse the Health and FullHealth wording of the SpacecraftIf keys above, but they are
        /// separate entries with their own text.
        /// </summary>
        public static string SpacecraftHealth20To100ConsumablePointsPerk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftHealth20To100ConsumablePointsPerk_Name");
        public static string SpacecraftHealth20To100ConsumablePointsPerk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftHealth20To100ConsumablePointsPerk_Description");

        public static string SpacecraftFullHealthTo200ConsumablePointsPerk_Name => IOToolkit.Resources.ResourceManager.GetString("SpacecraftFullHealthTo200ConsumablePointsPerk_Name");
        public static string SpacecraftFullHealthTo200ConsumablePointsPerk_Description => IOToolkit.Resources.ResourceManager.GetString("SpacecraftFullHealthTo200ConsumablePointsPerk_Description");

        /// <summary>
        /// Enlarge and Shrink come in two pairs, one for Projectiles and one for Spacecraft. Each
        /// of the four needs its own lookup and its own resource entries.
        /// </summary>
        public static string EnlargeProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("EnlargeProjectilesPerk_Name");
        public static string EnlargeProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("EnlargeProjectilesPerk_Description");

        public static string ShrinkProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("ShrinkProjectilesPerk_Name");
        public static string ShrinkProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("ShrinkProjectilesPerk_Description");

        public static string EnlargeSpacecraftPerk_Name => IOToolkit.Resources.ResourceManager.GetString("EnlargeSpacecraftPerk_Name");
        public static string EnlargeSpacecraftPerk_Description => IOToolkit.Resources.ResourceManager.GetString("EnlargeSpacecraftPerk_Description");

        public static string ShrinkSpacecraftPerk_Name => IOToolkit.Resources.ResourceManager.GetString("ShrinkSpacecraftPerk_Name");
        public static string ShrinkSpacecraftPerk_Description => IOToolkit.Resources.ResourceManager.GetString("ShrinkSpacecraftPerk_Description");

        public static string RangedProjectilesPerk_Name => IOToolkit.Resources.ResourceManager.GetString("RangedProjectilesPerk_Name");
        public static string RangedProjectilesPerk_Description => IOToolkit.Resources.ResourceManager.GetString("RangedProjectilesPerk_Description");

        /// <summary>
        /// IncreaseDamageGivenOnContactPerk and DecreaseDamageTakenOnContactPerk must keep distinct
        /// literals. If the two literals were the same, both properties would return the same text.
        /// </summary>
        public static string IncreaseDamageGivenOnContactPerk_Name => IOToolkit.Resources.ResourceManager.GetString("IncreaseDamageGivenOnContactPerk_Name");
        public static string IncreaseDamageGivenOnContactPerk_Description => IOToolkit.Resources.ResourceManager.GetString("IncreaseDamageGivenOnContactPerk_Description");

        public static string DecreaseDamageTakenOnContactPerk_Name => IOToolkit.Resources.ResourceManager.GetString("DecreaseDamageTakenOnContactPerk_Name");
        public static string DecreaseDamageTakenOnContactPerk_Description => IOToolkit.Resources.ResourceManager.GetString("DecreaseDamageTakenOnContactPerk_Description");

        /// <summary>
        /// TimeScaleSlowdownOnHitPerk and the Buggy variant below are separate keys. As with every
        /// property here, each access makes a new GetString call, so a caller that reads one of
        /// them repeatedly repeats the lookup each time.
        /// </summary>
        public static string TimeScaleSlowdownOnHitPerk_Name => IOToolkit.Resources.ResourceManager.GetString("TimeScaleSlowdownOnHitPerk_Name");
        public static string TimeScaleSlowdownOnHitPerk_Description => IOToolkit.Resources.ResourceManager.GetString("TimeScaleSlowdownOnHitPerk_Description");

        public static string TimeScaleSlowdownBuggyOnHitPerk_Name => IOToolkit.Resources.ResourceManager.GetString("TimeScaleSlowdownBuggyOnHitPerk_Name");
        public static string TimeScaleSlowdownBuggyOnHitPerk_Description => IOToolkit.Resources.ResourceManager.GetString("TimeScaleSlowdownBuggyOnHitPerk_Description");
    }
};
