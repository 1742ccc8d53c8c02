/*
 * Records who fired a projectile, with which weapon, and how many splashes it has made.
 */
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Models.Spacecraft;
using JetBrains.Annotations;

namespace Assets.Scripts.System.Models.Weapons
{
    public class ProjectileInformation
    {
        public ProjectileInformation()
        {
        }

        public int SplashCount { get; set; }

        public bool CreatedByFeature { get; set; }
        public SpacecraftView CreatedBy { get; set; }
        public Spacecraft.Spacecraft CreatorSpacecraft { get; set; }
        public string Creator { get; set; }
        public Weapon Weapon { get; set; }
        
        /// <summary>
        /// Copies only SplashCount and CreatedBy and marks the copy as CreatedByFeature, leaving
        /// CreatorSpacecraft, Creator and Weapon null; a null info throws NullReferenceException.
        /// </summary>
        public static ProjectileInformation CreateCopy(ProjectileInformation info)
        {
            var copy = new ProjectileInformation
                       {
                           SplashCount = info.SplashCount,
                           CreatedBy = info.CreatedBy,
                           CreatedByFeature = true
                       };

            return copy;
        }
    }
}
