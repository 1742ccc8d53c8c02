/*
 * Mine that explodes as soon as its assigned RadarView has a target; SetParameters only copies the
 * explosion scale.
 */
using Assets.Scripts.System.Models.Weapons;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class MineView : CircleExplosionProjectileView
    {
        private void Update()
        {
            // Radar must be assigned before the first Update; Explode's own guard stops repeat
            // explosions.
            if (Radar.Target)
            {
                Explode();
            }
        }
        public RadarView Radar { private get; set; }

        public void SetParameters(Projectile projectile)
        {
            ExplosionRadius = projectile.ExplosionRadius;
        }
    }
}
