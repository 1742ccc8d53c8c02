/*
 * Activates a random other consumable, excluding the given types, and stays locked for that
 * consumable's ActivationTime.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;

namespace Assets.Scripts.System.Features.Consumables.Generic
{
    public class RandomConsumableConsumableBase : DisableWhileActiveConsumable<SpacecraftFeatureConfig>
    {
        private readonly List<Type> _exceptionTypes;

        protected RandomConsumableConsumableBase(List<Type> exceptionTypes)
        {
            _exceptionTypes = exceptionTypes;
        }

        [Inject] public ConsumableController ConsumableController { get; set; }

        public override void Activate()
        {
            base.Activate();
            //use same time for duration as the randomly picked consumable
            var consumableToUse = ConsumableController.GetRandomConsumable(_exceptionTypes.ToArray());
            consumableToUse.Activate();
            // Read after the chosen consumable's Activate and before the timer starts. A one-shot
            // pick such as AtomicBombConsumable leaves ActivationTime at 0, giving a zero delay.
            ActivationTime = consumableToUse.ActivationTime;

            StartDeactivateTimer();
        }
    }
}
