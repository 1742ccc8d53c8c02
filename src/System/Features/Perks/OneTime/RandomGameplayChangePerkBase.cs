/*
 * Picks one of six gameplay-change perks at random and raises it while this perk is active, then
 * restores it. Activate draws until it finds a perk below MaxActiveCount and remembers its
 * previous count. It then raises the perk either through PerkController or directly. Deactivate
 * uses the remembered count to undo the change, so it needs a preceding Activate to have set
 * _selectedPerk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Configs;
using Assets.Scripts.System.Features.Perks.Objects;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class RandomGameplayChangePerkBase : OneTimePerk<SpacecraftFeatureConfig>, IChanceRelatedPerk
    {
        private int _oldCount;
        private IPerk _selectedPerk;

        private readonly List<Type> _perks = new List<Type>
        {
            typeof (AttractProjectilesPerk),
            typeof (EnlargeProjectilesPerk),
            typeof (ShrinkProjectilesPerk),
            typeof (RangedProjectilesPerk),
            typeof (EnlargeSpacecraftPerk),
            typeof (ShrinkSpacecraftPerk),
        };

        protected RandomGameplayChangePerkBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration)
            : base(perkAvailabilityConfiguration)
        {
            ActivationPriority = 1000000;
        }

        [Inject]
        public PerkController PerkController { get; set; }

        public override void Activate()
        {
            while (true)
            {
                var type = CollectionHelpers.Shuffle(_perks).First();
                var perk = PerkController.GetPerk(type);
                _selectedPerk = perk;
                if (perk.ActiveCount != perk.MaxActiveCount)
                    break;
            }
            _oldCount = _selectedPerk.ActiveCount;
            // A perk already running goes through PerkController.ActivatePerk, called
            // MaxActiveCount times. An inactive one has its count set to the maximum and is
            // activated directly.
            if (_oldCount != 0)
            {
                for (var i = 0; i < _selectedPerk.MaxActiveCount; i++)
                    PerkController.ActivatePerk(_selectedPerk);
            }
            else
            {
                _selectedPerk.ActiveCount = _selectedPerk.MaxActiveCount;
                _selectedPerk.Activate();
            }
        }

        public override void Deactivate()
        {
            base.Deactivate();

            if (_oldCount != 0)
            {
                // The loop bound is read once. Going from ActiveCount 3 back to an old count of 1,
                // RemovePerk is called twice.
                for (var i = _selectedPerk.ActiveCount; i > _oldCount; i--)
                    PerkController.RemovePerk(_selectedPerk);
            }
            else
            {
                _selectedPerk.ActiveCount = 0;
                _selectedPerk.Deactivate();
            }

            _selectedPerk = null;
        }
    }
}
