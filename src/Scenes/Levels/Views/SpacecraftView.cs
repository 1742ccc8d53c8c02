/*
 * Base view for spacecraft. It ties a GameObject to its Spacecraft model and handles hit feedback,
 * the player's tilt animation and the explosion. StartHitBlinking sets Hit and starts a short
 * colour flash. Update then plays at most one hit sound per HitPeriod and clears Hit. Start must
 * run first, because it caches the renderer, rigidbody, animator and explosion handler these
 * methods use. Explode, StartHitBlinking and GetHitSound are virtual so subclasses can change
 * them.
 */
using System.Collections;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Fx;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Modules.Perk;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class SpacecraftView : CollisionAwareView
    {
        private Rigidbody2D _rigidbody2D;
        private SpriteRenderer _renderer;
        private RuntimeFeatureModule _featureModule;
        private ProjectileExplosionControllerView _projExplosionHandler;

        /// <summary>
        /// Hit is set by StartHitBlinking and cleared by Update after a sound plays. IsBlinking
        /// stops flash coroutines from overlapping.
        /// </summary>
        protected bool Hit;
        protected bool IsBlinking;

        /// <summary>
        /// Update skips hit handling before this Time.time, so hits arriving within 0.1 s share one
        /// sound.
        /// </summary>
        private float _nextHitCheck;

        private const float HitPeriod = 0.1f;

        protected Animator Animator;

        [Inject]
        public IAudioService AudioService { get; set; }

        public Assets.Scripts.System.Models.Spacecraft.Spacecraft Spacecraft { get; set; }

        public bool DeactivateSameLayerCollisions { get; set; }

        /// <summary>
        /// Fetched on first use and cached.
        /// </summary>
        private RuntimeFeatureModule FeatureModule { get { return _featureModule ?? (_featureModule = GetComponent<RuntimeFeatureModule>()); } }

        /// <summary>
        /// Set in Start from the Drones layer. Drones tagged Player skip the tilt animation.
        /// </summary>
        private bool _isDrone;

        public SpacecraftView()
        {
        }

        /// <summary>
        /// Flashes for 0.05 s, then restores the colour and allows the next hit to start a new
        /// flash.
        /// </summary>
        protected virtual IEnumerator HitBlinking(SpriteRenderer sRenderer)
        {
            sRenderer.SimpleHitColor();
            yield return new WaitForSeconds(0.05f);
            sRenderer.ResetColor();
            IsBlinking = false;
        }


        public virtual void StartHitBlinking(float damage)
        {
            Hit = true;
            // Hit is recorded even during a flash, so the sound still plays while the flash is
            // skipped. damage is not used here.
            if (IsBlinking) return;
            StartCoroutine(HitBlinking(_renderer));
            IsBlinking = true;
        }

        protected virtual void Update()
        {
            if ((tag == "Player") && !_isDrone)
            {
                UpdateRotationAnimation();
            }
            // The tilt animation above runs every frame. Only hit handling is throttled.
            if (Time.time < _nextHitCheck)
            {
                return;
            }
            if (Hit)
            {
                if ("Player" == transform.tag)
                {
                    AudioService.PlayPlayerHit(Spacecraft);
                }
                else
                {
                    var hitSound = GetHitSound();
                    // GetHitSound returns None here, so non-player ships stay silent unless a
                    // subclass supplies a sound.
                    if (hitSound != MiscSound.None && AudioService != null)
                    {
                        AudioService.PlayMiscSound(hitSound);    
                    }
                }
                Hit = false;
                _nextHitCheck = Time.time + HitPeriod;
            }            
        }

        private void UpdateRotationAnimation()
        {
            // No tilt update while the time scale is zero.
            if (Time.timeScale == 0) return;

            var velocityY = _rigidbody2D.velocity.y;
            // The animator gets the absolute vertical speed, and the sprite flips while moving up.
            Animator.SetFloat("Y", Mathf.Abs(velocityY));
            _renderer.flipX = velocityY > 0f;
        }

        protected virtual MiscSound GetHitSound()
        {
            return MiscSound.None;
        }

        protected override void Start()
        {
            base.Start();
            _renderer = GetComponent<SpriteRenderer>();
            _rigidbody2D = GetComponent<Rigidbody2D>();
            _projExplosionHandler = gameObject.GetOrAddComponent<ProjectileExplosionControllerView>();
            Animator = GetComponent<Animator>();
            if (Animator != null)
            {
                // The animator steps in the physics loop, in step with the rigidbody velocity that
                // UpdateRotationAnimation reads.
                Animator.updateMode = AnimatorUpdateMode.AnimatePhysics;
            }
            if (gameObject.tag == "Player")
            {
                Animator.SetTriggerIfExists(!Spacecraft.IsGold ? "IsPlayer" : "isGold");
            }
            _isDrone = gameObject.layer == LayerMask.NameToLayer("Drones");
        }

        public virtual void Explode()
        {
            var weaponsModuleView = GetComponent<WeaponsModuleView>();
            var anim = GetComponent<Animator>();

            if (weaponsModuleView != null)
            {
                weaponsModuleView.IsEnabled = false;
            }
            // Only the first Collider2D is disabled. TurretView's override disables all of them.
            GetComponent<Collider2D>().enabled = false;

            if (anim != null)
            {
                anim.SetTrigger("isDead");
            }
        }

        /// <summary>
        /// Returns true for every object, so stay collisions are always dispatched.
        /// </summary>
        public override bool CanDispatchOnTriggerStayCollision(GameObject go)
        {
            return true;
        }

        public override bool CanDispatchOnCollisionEnterCollision(GameObject go)
        {
            return true;
        }

        public void SetCloaking(bool isActive)
        {
            FeatureModule.SetCloaking(isActive);
        }

        /// <summary>
        /// Hands the hit to the explosion handler added in Start.
        /// </summary>
        public void SpawnProjectileExplosion(ProjectileView projectile) { _projExplosionHandler.HandleProjectileHit(projectile); }
    }
}
