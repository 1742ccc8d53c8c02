/*
 * Fires a projectile pattern once, right away, when SetParameters hands it the pattern, source tag
 * and projectile information.
 */
using Assets.Scripts.System.Factories.Weapons.Patterns;
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class SplashPerkWeaponsModuleView : PatternedWeaponsModuleView
    {
        public void SetParameters(ProjectilePattern projectilePattern, string sourceTag, ProjectileInformation information)
        {
            ProjectilePattern = projectilePattern;
            FireSubprojectiles(sourceTag, information);
        }
    }
}
