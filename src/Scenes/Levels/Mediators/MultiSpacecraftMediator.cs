/*
 * Reacts to spacecraft damage and destruction signals by finding the matching view in
 * SpacecraftMapper and driving its effects: a hit makes the view blink by the damage amount, and a
 * destruction makes it explode and plays a small explosion sound. Views already destroyed are left
 * alone in both cases.
 */
using Assets.Scripts.Scenes.Levels.Models;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.IOToolkit.Mediators;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using Assets.Scripts.System.Models;

namespace Assets.Scripts.Scenes.Levels.Mediators
{
    public class MultiSpacecraftMediator : MediatorBase
    {
        [Inject]
        public DestroySpacecraftSignal DestroySpacecraftSignal { get; set; }

        [Inject]
        public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        [Inject]
        public SpacecraftMapper SpacecraftMapper { get; set; }

        public override void OnRegister()
        {
            // Signals are subscribed through SignalController in OnRegister, once the mediator is
            // attached to its view.
            SignalController
                .WithSignal(DestroySpacecraftSignal, DestroySpacecraft)
                .WithSignal(SpacecraftTookDamageSignal, SpacecraftTookDamage);
        }

        private void SpacecraftTookDamage(DamageInfo damage)
        {
            var view = GetSpacecraft(damage.Target);

            if (view.IsDestroyed())
                return;

            view.StartHitBlinking(damage.Damage);
        }

        private void DestroySpacecraft(Spacecraft spacecraft)
        {
            var view = GetSpacecraft(spacecraft);

            if (view.IsDestroyed())
                return;

            view.Explode();
            AudioService.PlayExplosion(ExplosionType.Small);
        }

        /// <summary>
        /// Linear search over the mapper's view-to-spacecraft pairs, comparing each spacecraft with
        /// ==; returns the first matching view, or null when none matches.
        /// </summary>
        private SpacecraftView GetSpacecraft(Spacecraft spacecraft)
        {
            foreach (var pair in SpacecraftMapper)
            {
                if (pair.Value == spacecraft)
                {
                    return pair.Key;
                }
            }

            return null;
        }
    }
}
