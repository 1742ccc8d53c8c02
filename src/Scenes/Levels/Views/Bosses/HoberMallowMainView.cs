/*
 * Runs the multi-stage boss body. It links its weapons modules to the loadouts stored in the boss
 * data and advances the stage as health falls. Each fixed step it checks the health threshold
 * first and then runs the current State's action. While CanFire is true, it starts a pair of
 * coroutines that clear CanFire and set it back after a delay. Firing-indicator child sprites are
 * collected so they flash along with the body when it is hit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Scenes.Levels.Models.Bosses.HoberMallow;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class HoberMallowMainView : SpacecraftView
    {
        /// <summary>
        /// Filled in Start from direct children whose name contains Indicator; StartHitBlinking
        /// flashes each one.
        /// </summary>
        private readonly List<SpriteRenderer> _firingIndicatorsSpriteRenderers = new List<SpriteRenderer>();
        protected HoberMallowBossData Boss;
        public HoberMallowWeaponModuleView LeftWm, CenterWm, RightWm;
        public HoberMallowGenericSpawnerWeaponsModuleView LeftSpawnerWm, RightSpawnerWm;
        public bool CanFire = true;
        private Animator _animator;
        private float _initialHealth;
        private IShakingBehaviour _mainCameraShakingBehaviour;
        /// <summary>
        /// Current behaviour object; FixedUpdate passes this view to its Action each step, and
        /// InitializeState sets the first one through the helper.
        /// </summary>
        public HoberMallowState State;

        protected override void Awake()
        {
            base.Awake();
            // Captured in Awake so IncrementStage can shake the main camera later.
            _mainCameraShakingBehaviour = Camera.main.GetShakingBehaviour();
        }

        protected override void Start()
        {
            base.Start();
            _animator = GetComponent<Animator>();

            for (var i = 0; i < transform.childCount; i++)
            {
                var child = transform.GetChild(i);
                if (child.transform.name.Contains("Indicator"))
                {
                    _firingIndicatorsSpriteRenderers.Add(child.GetComponent<SpriteRenderer>());
                }
            }

            // The cast must come before the module setup below, which reads the loadouts and slots
            // from it.
            Boss = (HoberMallowBossData) Spacecraft.BossData;

            LeftWm = GetComponent<HoberMallowLeftWeaponsModuleView>();
            LeftWm.Loadout = Boss.LeftLoadout;
            LeftWm.Slots = Boss.LeftSlots;
            LeftWm.SlotsArch = Boss.LeftSlotsArch;

            CenterWm = GetComponent<HoberMallowCenterWeaponsModuleView>();
            CenterWm.Loadout = Boss.CenterLoadout;
            CenterWm.Slots = Boss.CenterSlots;

            RightWm = GetComponent<HoberMallowRightWeaponsModuleView>();
            RightWm.Loadout = Boss.RightLoadout;
            RightWm.Slots = Boss.RightSlots;
            RightWm.SlotsArch = Boss.RightSlotsArch;

            LeftSpawnerWm = GetComponent<HoberMallowLeftSpawnerWeaponsModuleView>();
            RightSpawnerWm = GetComponent<HoberMallowRightSpawnerWeaponsModuleView>();


            // Health at start is the 100 percent reference that CheckStage measures against.
            _initialHealth = Spacecraft.Health;
            InitializeState();
        }

        private void FixedUpdate()
        {
            CheckStage();
            State.Action(this);

            if (!CanFire) return;

            
            // StartFiring runs up to its first wait at once, so CanFire becomes false in this step
            // and later steps skip here until ReactivateAfter sets it back.
            StartCoroutine(StartFiring());
            // With IntervalBetweenFirings 2 and TimeFiring 3, CanFire becomes true again 5.4
            // seconds later.
            StartCoroutine(ReactivateAfter(Boss.IntervalBetweenFirings + Boss.TimeFiring + 0.4f));
        }

        private void InitializeState()
        {
            HoberMallowHelpers.GoToIdle(this, Boss);
        }

        private IEnumerator StartFiring()
        {
            CanFire = false;
            yield return new WaitForSeconds(Boss.IntervalBetweenFirings);
        }

        private IEnumerator ReactivateAfter(float time)
        {
            yield return new WaitForSeconds(time);
            CanFire = true;
        }

        private void CheckStage()
        {
            // With initial health 500 and current health 200, percent is 40, so a
            // NextHealthThreshold of 50 would advance the stage.
            var percent = (100 * Spacecraft.Health) / _initialHealth;

            if (Boss.CurrentStage <= Boss.NumberOfStages &&
                percent <= Boss.NextHealthThreshold)
            {
                IncrementStage();
            }
        }

        public override void StartHitBlinking(float damage)
        {
            base.StartHitBlinking(damage);

            foreach (var c in _firingIndicatorsSpriteRenderers)
            {
                StartCoroutine(HitBlinking(c));
            }
        }

        private void IncrementStage()
        {
            Boss.CurrentStage += 1;
            _mainCameraShakingBehaviour.StartShake(CamShakeHelpers.Medium);
            // Passes the new stage number to the animator as an integer under the boss data's
            // TriggerStage parameter.
            _animator.SetInteger(HoberMallowBossData.TriggerStage, Boss.CurrentStage);
        }

        protected override MiscSound GetHitSound()
        {
            return MiscSound.HoberMallowDamage;
        }
    }
}
