/*
 * Runs the homunculus boss fight as stages driven by the boss model. Each frame Update calls
 * Boss.UpdateStage, and when CurrentStage differs from the last seen value it starts the coroutine
 * for that stage. Stage1 starts from Start and, like Stage2, keeps spawning eyes until
 * CurrentStage reaches 2. SpawnPart builds every part by attaching it to the current wave and
 * spawning it through SpawnController. Update keeps the belly and its eye so that boss death can
 * finish them.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Pathing;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses {
    public class HomunculusView : SpacecraftView {

        private int _currStage;
        private HomunculusArmViewController _bellyArmController;
        private GameObject _centerEyeGo;
        /// <summary>
        /// Spawn point shared by the belly, its eye, the belly arm controller and every head.
        /// </summary>
        private readonly Vector3 bellySpawnPosition = new Vector3(6, 0, 0);
        private List<Spacecraft> _lastStageSpacecrafts = new List<Spacecraft>();
        
        [Inject]
        public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }

        [Inject]
        public SpawnController SpawnController { get; set; }

        [Inject]
        public WaveController WaveController { get; set; }

        /// <summary>
        /// Not injected. Stage1 stops spawning as soon as this is missing or destroyed.
        /// </summary>
        public SpacecraftView PlayerSpacecraft { get; set; }

        [Inject]
        public WeaponController WeaponController { get; set; }

        private Homunculus Boss {
            get { return Spacecraft as Homunculus; }
        }

        protected override void Start() {
            base.Start();
            StartCoroutine(Stage1());
        }

        private IEnumerator Stage1() {
            while (true) {
                if (Boss.CurrentStage >= 2) {
                    break;
                }

                yield return new WaitForSeconds(0.5f);
                // Each round places one small eye on the player and, 0.1 s later, one within
                // radius 2 of the player. Both eyes expire after 2 s and have 20 health.
                if (!PlayerSpacecraft) {
                    break;
                }

                var eye1 = CreatePartInstance(HomunculusPartType.SmallEye, 2f, 20);
                SpawnPart(eye1, PlayerSpacecraft.transform.position);

                yield return new WaitForSeconds(0.1f);
                if (!PlayerSpacecraft) {
                    break;
                }

                var eye2 = CreatePartInstance(HomunculusPartType.SmallEye, 2f, 20);
                SpawnPart(eye2, VectorHelpers.GetRandomPointInsideCircle(PlayerSpacecraft.transform.position, 2f));
            }
        }

        private IEnumerator Stage2() {
            while (true) {
                if (Boss.CurrentStage >= 2) {
                    break;
                }

                // During stage 1 this runs alongside Stage1, adding one random eye every 2 s that
                // lives 5 s and has 100 health.
                yield return new WaitForSeconds(2f);
                var eye1 = CreatePartInstance(GetRandomEye(), 5, 100f);
                SpawnPart(eye1, ScreenHelpers.GetRandomPointOnScren(0.8f));
            }
        }

        private IEnumerator Stage3() {
            yield return new WaitForSeconds(1f);
            // The big eye has no timer, and its health equals the boss's total life for stage 2.
            var eye1 = CreatePartInstance(HomunculusPartType.BigEye, 0, Boss.GetTotalLifeForStage(2));
            eye1.Name = "BigEye Stage 3";
            var bigEye = SpawnPart(eye1, Vector2.zero, Quaternion.identity);
            var controller = bigEye.AddComponent<HomunculusArmViewController>();
            yield return new WaitForSeconds(1f);
            // The eye may be destroyed during the second wait. In that case no arms are spawned
            // and _centerEyeGo stays unset.
            if (!bigEye) {
                yield break;
            }

            controller.AngleInterval = new Interval(0, 360);
            controller.WiggleTimeInterval = new Interval(2, 6);
            controller.LifetileInterval = new Interval(7, 10);
            controller.SpeedInterval = new Interval(6, 10);
            controller.MaxArms = 12;
            controller.SpawnAttackArms = false;
            controller.SpawnPosition = Vector2.zero;
            controller.SpawnRadius = 0;
            controller.Spawn();

            _centerEyeGo = bigEye;
        }

        private IEnumerator Stage4() {
            // Explodes the stage 3 eye if it still exists and is not already exploding, then waits
            // 2 s before the belly appears.
            if (_centerEyeGo != null) {
                var view = _centerEyeGo.GetComponent<HomunculusPartView>();
                if (!view.Exploding) {
                    view.Explode();
                }
            }
            yield return new WaitForSeconds(2f);
            var belly = CreatePartInstance(HomunculusPartType.Belly, 0, Boss.Health);
            var bellyGo = SpawnPart(belly, bellySpawnPosition, Quaternion.identity);

            yield return new WaitForSeconds(1f);
            // The belly eye gets float.MaxValue health and is spawned as a child of the belly.
            var eye1 = CreatePartInstance(HomunculusPartType.BellyEye, 0, float.MaxValue);
            var bellyEyeGo = SpawnPart(eye1, bellySpawnPosition, Quaternion.identity, bellyGo);

            var controller = bellyGo.AddComponent<HomunculusArmViewController>();
            controller.AngleInterval = new Interval(90, 90);
            controller.WiggleTimeInterval = new Interval(6, 7);
            controller.LifetileInterval = new Interval(11, 15);
            controller.SpeedInterval = new Interval(6, 10);
            controller.MaxArms = 12;
            controller.SpawnAttackArms = false;
            controller.SpawnPosition = bellySpawnPosition;
            controller.SpawnRadius = 2;
            controller.Spawn();
            // Setting this releases any SpawnHead coroutines that are waiting for it.
            _bellyArmController = controller;

            _lastStageSpacecrafts.Add(belly);
            _lastStageSpacecrafts.Add(eye1);
        }

        private IEnumerator SpawnHead(HomunculusPart head, Vector3 spawnPos) {
            // Heads requested before Stage4 has built the belly controller poll every 0.5 s until
            // it exists. Each head then follows a linear path from spawnPos to spawnPos plus its
            // configured Point, is parented to the belly, and lowers the arm cap by 3.
            while (!_bellyArmController) {
                yield return new WaitForSeconds(0.5f);
            }

            head.EnemyConfiguration.Path = new LinearHorizontalToStaticPath(spawnPos, spawnPos + head.EnemyConfiguration.Point);
            
            SpawnPart(head, spawnPos, head.EnemyConfiguration.Quaternion, _bellyArmController.gameObject);
            _bellyArmController.MaxArms -= 3;
        }

        private HomunculusPartType GetRandomEye() {
            while (true) {
                // Redraws until the value is none of BellyEye, Belly or Head.
                var r = EnumHelpers.GetRandomEnumValue<HomunculusPartType>();
                switch (r) {
                    case HomunculusPartType.BellyEye:
                    case HomunculusPartType.Belly:
                    case HomunculusPartType.Head:
                        break;
                    default:
                        return r;
                }
            }
        }

        private GameObject SpawnPart(HomunculusPart spacecraft, Vector3? position = null, Quaternion? angle = null, GameObject parent = null) {
            
            // Defaults: the parent is this boss object, and the position comes from
            // GetRandomPointOnScren(0.8f). The rotation is a whole-degree z angle from 0 to 359,
            // because the int Random.Range excludes 360.
            parent = parent ?? gameObject;
            var r = position ?? ScreenHelpers.GetRandomPointOnScren(0.8f);
            angle = angle ?? Quaternion.Euler(0, 0, Random.Range(0, 360));

            WaveController.AttachToWave(spacecraft);
                        
            return SpawnController.SpawnHomunculusPart(Boss, spacecraft, parent, r, angle.Value);
        }

        /// <summary>
        /// With the default arguments, a part has no timed destruction (AliveTime 0) and 1 health.
        /// </summary>
        private HomunculusPart CreatePartInstance(HomunculusPartType type, float aliveTime = 0f, float health = 1f) {
            HomunculusPart enemy;
            enemy = new HomunculusPart(Boss) {
                PartType = type,
                EnemyConfiguration = new EnemyConfiguration {
                    DamageOnContact = new DamageOnContactBehaviour(),
                },
                AliveTime = aliveTime
            };

            SpacecraftHelpers.SetHealth(enemy, health);
            return enemy;
        }

        /// <summary>
        /// The boss body neither flashes nor explodes through these overrides. Its death is handled
        /// in Update.
        /// </summary>
        public override void StartHitBlinking(float damage) {
        }

        public override void Explode() {
        }

        private void Update() {
            Boss.UpdateStage();
            // On death each kept last-stage part is set to 1 health and sent exactly 1 damage,
            // then the boss gets 1 damage and the wave ends. The return skips stage changes for
            // this frame.
            if (Boss.Health <= 0) {
                foreach (var bossSpacecraft in _lastStageSpacecrafts) {
                    SpacecraftHelpers.SetHealth(bossSpacecraft, 1);
                    SpacecraftTookDamageSignal.Dispatch(new DamageInfo {
                        Target = bossSpacecraft,
                        Damage = 1
                    });
                }
                SpacecraftTookDamageSignal.Dispatch(new DamageInfo {
                    Target = Boss,
                    Damage = 1
                });

                //Death
                WaveController.EndCurrentWave();
                return;
            }

            // The default branch covers stage 4 and up: stage 4 spawns Boss.Heads[0], stage 5
            // spawns Heads[1], and so on.
            if (_currStage != Boss.CurrentStage) {
                switch (Boss.CurrentStage) {

                    case 1:
                        StartCoroutine(Stage2());
                        break;

                    case 2:
                        StartCoroutine(Stage3());
                        break;

                    case 3:
                        StartCoroutine(Stage4());
                        break;

                    default:
                        SpawnHead(Boss.CurrentStage - 4);
                        break;
                }

                //Stage Change =============================
                _currStage = Boss.CurrentStage;
            }
        }

        private void SpawnHead(int i) {
            StartCoroutine(SpawnHead(Boss.Heads[i], bellySpawnPosition));
        }
    }
}
