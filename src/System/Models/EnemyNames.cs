/*
 * Enemy identifier strings; note that Bomber's value is Bomber1, not Bomber.
 */
namespace Assets.Scripts.System.Models
{
    public static class EnemyNames
    {
        public const string BulletMinion = "BulletMinion";
        public const string Bomber = "Bomber1";
    }
}
