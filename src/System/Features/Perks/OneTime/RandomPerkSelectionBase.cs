/*
 * Activates randomly drawn perks from a tiered pool as this perk's active count rises, and forgets
 * them as it falls. Activate does nothing; the work happens in a handler attached to
 * PropertyChanged in the constructor, which compares ActiveCount with how many perks it has
 * recorded. When ActiveCount is higher, it merges the two tiers picked by the level, draws a type,
 * asks PerkController to activate it and records the resulting perk. PerkController must be
 * injected before any property change reaches the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Perks.Objects;
using Assets.Scripts.Unity.Helpers;

namespace Assets.Scripts.System.Features.Perks.OneTime
{
    public class RandomPerkSelectionBase : OneTimePerk<Configs.SpacecraftFeatureConfig>, IChanceRelatedPerk
    {
        private readonly int _index;
        private readonly List<IPerk> _selectedPerks = new List<IPerk>();

        /// <summary>
        /// Six tiers of four types each; a level reads tiers level*2 and level*2+1, so only levels
        /// 0, 1 and 2 stay inside the array.
        /// </summary>
        private readonly List<Type>[] _selectablePerks =
        {
            new List<Type>
            {
                typeof(CannonDronePerk), typeof(MissileDronePerk), typeof(SpacecraftUpSpeed15Perk),
                typeof(SpacecraftUpHealth10Perk)
            },
            new List<Type>
            {
                typeof(SpacecraftUpFireRate10Perk), typeof(SpacecraftFullHealthTo15Damage15Speed05FireRatePerk),
                typeof(FlamethrowerDronePerk), typeof(HomingCannonDronePerk)
            },
            new List<Type>
            {
                typeof(PerkSelectionIncrementPerk), typeof(EnlargeProjectilesPerk), typeof(ShieldDronePerk),
                typeof(HealingDronePerk)
            },
            new List<Type>
            {
                typeof(GraphLevelTypeViewPerk), typeof(AvalancheSplashPerk), typeof(DiarrheaPerk),
                typeof(PiercingShotsPerk)
            },
            new List<Type>
            {
                typeof(GraphShowAllLevelsPerk), typeof(HealOnEnemyDestroyedPerk), typeof(SpacecraftQuadrupleRadialProjectilesPerk),
                typeof(SpacecraftUpHealth30Perk)
            },
            new List<Type>
            {
                typeof(CloakPerk), typeof(SpacecraftQuintupleProjectilesPerk), typeof(SpacecraftQuintupleRadialProjectilesPerk),
                typeof(SpacecraftUpDamage30Health30Speed30FireRate20Perk)
            }
        };

        protected RandomPerkSelectionBase(PerkAvailabilityConfiguration perkAvailabilityConfiguration, int level) : base(perkAvailabilityConfiguration)
        {
            PropertyChanged += RandomPerkSelectionBase_PropertyChanged;
            _index = level * 2;
        }

        [Inject]
        public PerkController PerkController { get; set; }

        private void RandomPerkSelectionBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ActiveCount == 0)
            {
                _selectedPerks.Clear();
            }

            // A drop in ActiveCount removes only the most recently recorded perk from the list,
            // one entry per event.
            if (ActiveCount < _selectedPerks.Count)
            {
                _selectedPerks.RemoveAt(_selectedPerks.Count - 1);
                return;
            }

            if (ActiveCount <= _selectedPerks.Count) return;
            // Union merges the two tiers and drops any type listed in both.
            var selectablePerks = _selectablePerks[_index].Union(_selectablePerks[_index + 1]).ToList();
            // With the post-decrement check the body runs at most four times: retry is tested at
            // 3, 2, 1 and 0, and the loop stops on 0.
            var retry = 3;
            do
            {
                var perkType = CollectionHelpers.Shuffle(selectablePerks).First();
                var perk = PerkController.GetPerk(perkType);
                // A type is accepted when its perk has MaxActiveCount zero or has not reached it;
                // otherwise another draw is tried.
                if (perk.MaxActiveCount == 0 || perk.MaxActiveCount != perk.ActiveCount)
                {
                    PerkController.ActivatePerk(perkType);
                    _selectedPerks.Add(PerkController.GetPerk(perkType));
                    break;
                }
            } while (retry-- > 0);
        }

        public override void Activate()
        {
        }
    }
}
