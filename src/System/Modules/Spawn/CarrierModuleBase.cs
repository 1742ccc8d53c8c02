/*
 * Spawns clones of a carrier spacecraft's stored models into the current wave, optionally after an
 * open animation. Initialize must run first, because it stores the carrier and its Carrier
 * configuration, which DoSpawn and AddForce read. Spawn starts the DoSpawn coroutine. For each
 * model, DoSpawn clones it Multiplier times. Each clone gets either a formation balance or the
 * carrier's firing setup plus an auto loadout, and a path from the carrier's position. DoSpawn
 * then hands the clone to the wave controller and pushes its rigidbody. Derived modules decide
 * when Spawn is called.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Level;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Spawn
{
    public abstract class CarrierModuleBase : SpawningModuleBase<Spacecraft>
    {
        private Rigidbody2D _ribidbody;

        private const float DistanceFromParent = 0.25f;

        private const string OpenAnimationTrigger = "Open";

        private const string CloseAnimationTrigger = "Close";

        [Inject]
        public WaveController WaveController { get; set; }

        [Inject]
        public PathFactory PathFactory { get; set; }

        [Inject]
        public WeaponController WeaponController { get; set; }

        protected CarrierBehaviour Configuration { get; set; }

        protected Spacecraft Spacecraft { get; set; }

        //-------------------------------------------------------
        // Constructor
        //-------------------------------------------------------
        protected CarrierModuleBase()
            : base()
        {

        }

        //-------------------------------------------------------
        // Methods
        //-------------------------------------------------------
        #region Methods

        protected override void Start()
        {
            base.Start();

            _ribidbody = GetComponent<Rigidbody2D>();
        }

        public override void Spawn()
        {
            // An empty model list means there is nothing to spawn, so no coroutine or animation
            // starts.
            if (ModelList.Count <= 0)
                return;

            StartCoroutine(DoSpawn());
        }

        private IEnumerator DoSpawn()
        {
            //if set to use animations
            if (Configuration.AnimationDuration != null)
            {
                GetComponent<Animator>().SetTrigger(OpenAnimationTrigger);

                // Waiting the configured duration lets the open animation play before the first
                // clone appears.
                yield return new WaitForSeconds(Configuration.AnimationDuration.Value);
            }

            // Health is checked before every clone, so a carrier destroyed mid-spawn stops the
            // remaining clones unless AlsoOnExplode is set.
            for (var i = 0; i < ModelList.Count * Multiplier; i++)
            {
                //if the spacecraft has no health left (means it was destroyed)
                //stop when spawning on explode is explicitly turned off
                if (Spacecraft.Health <= 0 && Configuration.AlsoOnExplode == false)
                    yield break;

                // Dividing i by Multiplier picks the model: with two models and Multiplier 3, i =
                // 0..5 maps to indices 0,0,0,1,1,1.
                var spacecraft = Cloner.Clone(ModelList[Mathf.FloorToInt(i*1f/Multiplier)]);

                if (Configuration.Formation != null)
                {
                    Configuration.Formation.Balance(Configuration.GenOptions, spacecraft, Configuration.FormationAutoConfigOptions);
                }
                else
                {
                    // Without a formation, the clone takes on the carrier's firing configuration
                    // and gets an automatic weapon loadout.
                    spacecraft.EnemyFiringConfiguration = Spacecraft.EnemyFiringConfiguration;
                    WeaponController.ApplyAutoLoadout(spacecraft);
                }

                if (Configuration.RotationOfSpawn != null)
                {
                    spacecraft.EnemyConfiguration.RotationDegrees = Configuration.RotationOfSpawn.Value;
                }



                // The path starts at the carrier's current position, so each clone sets off from
                // where the carrier is at that moment.
                LevelGenHelpers.SetPathOnSpacecraft(WaveController.WaveConfiguration.LevelGenerationOptions, PathFactory, spacecraft, transform.position);

                var view = WaveController.AttachToCurrentWaveAndSpawn(spacecraft);

                // A missing view ends the whole spawn run, not just this clone.
                if (!view)
                    yield break;

                var go = view.gameObject;
                AddForce(go.GetComponent<Rigidbody2D>());

                if (Configuration.SpawnIntervalBetweenSpacecrafts != null)
                {
                    yield return new WaitForSeconds(Configuration.SpawnIntervalBetweenSpacecrafts.Value);
                }
            }
            GetComponent<Animator>().SetTrigger(CloseAnimationTrigger);
        }

        private void AddForce(Rigidbody2D rb)
        {
            if (Configuration.DirectionOfSpawn != null)
            {
                // The carrier's velocity is added to the configured direction so clones keep its
                // motion: direction (0,2) and carrier velocity (1,0) give an impulse of (1,2).
                rb.AddForce((Vector2)Configuration.DirectionOfSpawn.Value + _ribidbody.velocity, ForceMode2D.Impulse);
            }
            else
            {
                // With no direction set, clones are pushed only when the carrier is destroyed,
                // which scatters them with a random impulse of up to 10 on each axis.
                if (Spacecraft.Health <= 0)
                {
                    var randomX = Random.Range(-10f, 10f);
                    var randomY = Random.Range(-10f, 10f);
                    rb.AddForce(new Vector2(randomX, randomY), ForceMode2D.Impulse);
                }
            }

        }

        public virtual void Initialize(Spacecraft spacecraft)
        {
            Configuration = spacecraft.EnemyConfiguration.Carrier;
            Spacecraft = spacecraft;
        }
        #endregion
    }
}
