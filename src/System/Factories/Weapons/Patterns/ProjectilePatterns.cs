/*
 * Projectile pattern names as string constants; each general constant's value equals its member
 * name except ArchTop, and boss-specific patterns sit in a nested class with prefixed values.
 */
namespace Assets.Scripts.System.Factories.Weapons.Patterns
{
    public static class ProjectilePatterns
    {
        public const string Horizontal = "Horizontal";
        public const string Vertical = "Vertical";
        public const string VerticalLeft = "VerticalLeft";
        public const string VerticalRight = "VerticalRight";
        public const string Arc = "Arc";
        public const string Radial = "Radial";
        public const string Lower45Pattern = "Lower45Pattern";
        public const string Upper45Pattern = "Upper45Pattern";
        public const string ForwardLowAnglePattern = "ForwardLowAnglePattern";
        public const string Forward = "Forward";
        /// <summary>
        /// The value is ArchTopPatter rather than the member name, so string comparisons must use
        /// this value.
        /// </summary>
        public const string ArchTop = "ArchTopPatter";




        /// <summary>
        /// Patterns specific to the HoberMallow boss; their values carry a HoberMallow prefix that
        /// keeps them distinct from the general names.
        /// </summary>
        public static class HoberMallow
        {
            public const string HorizontalPattern = "HoberMallowHorizontalPattern";
            public const string RadialPattern = "HoberMallowRadialPattern";
        }

      
    }
}
