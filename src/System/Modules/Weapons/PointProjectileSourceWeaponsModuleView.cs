/*
 * Moves a projectile source in a straight line along its up direction. Once its lifetime has
 * elapsed, it bursts into its pattern's sub-projectiles, hides itself and marks its
 * DestroyIfBehaviour as having no children. SetParameters supplies speed and lifetime and must run
 * before Start, which sets the velocity once.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using UnityEngine;

// ReSharper disable once CheckNamespace

namespace Assets.Scripts.System.Modules.Weapons
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class PointProjectileSourceWeaponsModuleView : PatternedWeaponsModuleView
    {
        public ExplosionType ExplosionType;
        private DestroyIfBehaviour _destroyIfBehaviour;
        protected float Lifetime;
        private float _time = 0;
        private float _speed;
        private bool _exploded = false;

        protected override void Start()
        {
            base.Start();
            _destroyIfBehaviour = GetComponent<DestroyIfBehaviour>();
            GetComponent<Rigidbody2D>().velocity = transform.up * _speed;
        }

        private void Update()
        {
            _time += Time.deltaTime;
            // _exploded makes the burst happen only once. A lifetime of 0 bursts on the first
            // Update.
            if (_time >= Lifetime && !_exploded)
            {
                FireSubprojectiles();
                GetComponent<Renderer>().enabled = false;
                _exploded = true;
                _destroyIfBehaviour.NoChildren = true;
            }
        }

        /// <summary>
        /// Replaces the empty base hook. An ExplosionType of None bursts without a sound.
        /// </summary>
        protected override void OnFireSubProjectiles()
        {
            if (ExplosionType != ExplosionType.None)
                AudioServiceView.Instance.PlayExplosion(ExplosionType);
        }

        public void SetParameters(Projectile projectile)
        {
            _speed = projectile.Speed;
            Lifetime = projectile.Lifetime;
        }

    }
}
