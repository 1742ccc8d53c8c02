/*
 * Unity tag strings; None maps to Untagged, Unity's built-in tag for untagged objects.
 */
namespace Assets.Scripts.System.Models
{
    public static class Tags
    {
        public const string Player = "Player";
        public const string Enemy = "Enemy";
        public const string Debris = "Debris";
        public const string DamageAll = "DamageAll";
        public const string None = "Untagged";
    }
}
