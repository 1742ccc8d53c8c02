/*
 * Collects layer names as string constants; Composite groups some of them into arrays for laser
 * raycasts.
 */
namespace Assets.Scripts.System.Models
{
    public static class Layers
    {
        public const string Projectiles = "Projectiles";
        public const string PlayerProjectiles = "PlayerProjectiles";
        public const string EnemyProjectiles = "EnemyProjectiles";
        public const string DamageAllProjectiles = "DamageAllProjectiles";
        public const string Player = "Player";
        public const string Drones = "Drones";
        public const string PlayerDash = "PlayerDash";
        public const string Enemies = "Enemies";
        public const string CollidingProjectiles = "CollidingProjectiles";
        public const string UI = "UI";
        public const string AreaLimiter = "AreaLimiter";

        public static class Composite
        {
            /// <summary>
            /// Holds Player and Drones. These are static arrays that are not readonly, so every
            /// user shares the same instance.
            /// </summary>
            public static string[] LaserRaycast =
        {
            Player, 
            Drones
        };

            /// <summary>
            /// Holds only Enemies, as the counterpart to LaserRaycast.
            /// </summary>
            public static string[] LaserPlayerRaycast =
            {
                Enemies
            };
        }
    }
}
