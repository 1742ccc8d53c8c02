/*
 * Cannon projectile whose launch is delayed. SetParameters only stores the projectile.
 * OnAnimationStateEnd then applies CannonView's impulse and range timer, enables the collider and,
 * if present, the LinearRotatingBehaviour.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;
using Projectile = Assets.Scripts.System.Models.Weapons.Projectile;


namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class GilgameshCannonProjectileView : CannonView
    {
        Projectile _projectile;
        public override void SetParameters(Projectile projectile)
        {
            _projectile = projectile;
        }

        public void OnAnimationStateEnd()
        {
            // Depends on SetParameters having stored _projectile first.
            base.SetParameters(_projectile);
            GetComponent<Collider2D>().enabled = true;
            LinearRotatingBehaviour rot = GetComponent<LinearRotatingBehaviour>();
            if (rot != null)
            {
                rot.enabled = true;
            }
        }

        public override void MarkAsDestroyed()
        {
            Destroy(gameObject);
        }
    }
}
