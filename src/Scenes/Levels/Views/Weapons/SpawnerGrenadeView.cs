/*
 * Projectile view for a spawner grenade that only adds a required Rigidbody2D, cached in Awake
 * after the base setup runs.
 */
using Assets.Scripts.IOToolkit.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class SpawnerGrenadeView : ProjectileView
    {
        protected Rigidbody2D Rigidbody2D;

        protected override void Awake()
        {
            base.Awake();
            Rigidbody2D = GetComponent<Rigidbody2D>();
        }
    }
}
