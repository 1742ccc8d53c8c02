/*
 * Deals periodic damage to a spacecraft for the view's lifetime. On Start it adds a DamageIconView
 * effect with the Upwards behaviour to the spacecraft for Lifetime seconds and deals the first
 * tick at once. After that, Update dispatches a SpacecraftTookDamageSignal with DamagePerTick and
 * Creator every Period seconds of CurrentTime. Creator, SpacecraftView, DamagePerTick and Period
 * must be set before Start.
 */
using UnityEngine;

using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Fx;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.FX;
using Assets.Scripts.System.Factories.Configurators.Model;

namespace Assets.Scripts.Scenes.Levels.Common
{
    public class DamageOverTimeView : LifetimeAwareViewBase
    {
        [Inject]
        public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }

        public string Creator { get; set; }
        public SpacecraftView SpacecraftView { get; set; }
        public float DamagePerTick { get; set; }
        // 1 tick every Period seconds
        public float Period { get; set; }

        // Implementation Specifics
        float _nextHit;

        protected override void Start()
        {
            base.Start();

            FxControllerView.AddFx<DamageIconView>(SpacecraftView.gameObject, FxBehaviours.Upwards, Lifetime);
            TakeDamage();
        }

        private void Update()
        {
            if (_nextHit <= CurrentTime)
            {
                TakeDamage();
            }
        }

        private void TakeDamage()
        {
            // The next tick is scheduled from the current time, so a late frame pushes later ticks
            // back: with Period 0.5, a tick at 1.02 schedules the next one at 1.52.
            _nextHit = CurrentTime + Period;
            SpacecraftTookDamageSignal.Dispatch(new Assets.Scripts.System.Models.DamageInfo
            {
                Target = SpacecraftView.Spacecraft,
                Damage = DamagePerTick,
                FrameworkSource = Creator
            });
        }
    }
}
