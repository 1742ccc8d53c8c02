/*
 * Drives the consumable selector: it keeps the selected consumable from ConsumableController's
 * unlocked list, cycles through that list with wraparound, activates the selection, and turns each
 * enemy the player destroys into consumable points. RegisterEvents subscribes to the wave
 * controller's kill event and picks the first unlocked consumable; UnregisterEvents detaches the
 * handler again.
 */
using System.Linq;
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Features.Perks;
using Assets.Scripts.System.Models.Spacecraft;

namespace Assets.Scripts.System.ViewModels
{
    public class ConsumableViewModel : ObservableObject
    {
        public ConsumableViewModel()
        {
        }

        [Inject]
        public EnemyPointsController EnemyPointsController { get; set; }

        [Inject]
        public ConsumableController ConsumableController { get; set; }

        [Inject]
        public PerkContainer PerkContainer { get; set; }

        [Inject]
        public InjectionProxy<LevelStateController> LevelStateController { get; set; }

        [Inject]
        public InjectionProxy<WaveController> WaveController { get; set; }

        public void SelectCurrentConsumable()
        {
            CurrentConsumable = ConsumableController.UnlockedConsumables.FirstOrDefault();
        }

        public void CycleRight()
        {
            GetNextConsumable(1);
        }

        public void CycleLeft()
        {
            GetNextConsumable(-1);
        }

        /// <summary>
        /// Does nothing while no consumable is selected, and clears the selection if the list has
        /// become empty.
        /// </summary>
        private void GetNextConsumable(int offset)
        {
            if (CurrentConsumable == null) return;

            if (ConsumableController.UnlockedConsumables.Count == 0)
            {
                CurrentConsumable = null;
                return;
            }

            // With three items, index 2 moving right gives 3, and 3 % 3 wraps to 0; index 0 moving
            // left gives -1, which is reset to 2. A selection not in the list has index -1, so
            // moving right picks the first item.
            var index = ConsumableController.UnlockedConsumables.IndexOf(CurrentConsumable);

            index += offset;

            if (index < 0)
            {
                index = ConsumableController.UnlockedConsumables.Count - 1;
            }

            CurrentConsumable =
                ConsumableController.UnlockedConsumables.ElementAt(index%ConsumableController.UnlockedConsumables.Count);
        }

        public bool Activate()
        {
            var result = ConsumableController.Activate(CurrentConsumable);

            // Moves to the next consumable once a successful use leaves the current one with no
            // active count.
            if (result && CurrentConsumable.ActiveCount <= 0) 
                CycleRight();

            return result;
        }

        /// <summary>
        /// Scales base kill points by one plus the perk multiplier; 100 points with 0.25 gives 125.
        /// </summary>
        private float GetSpacecraftKillValue(Spacecraft spacecraft)
        {
            var basePoints = EnemyPointsController.GetSpacecraftKillPoints(spacecraft);
            return basePoints*(1 + PerkContainer.GetConsumablePointsIncreaseMultiplier);
        }

        public const string PointsEarnedPropertyName = "PointsEarned";

        private float _lastPointsEarned;

        public float LastPointsEarned
        {
            get { return _lastPointsEarned; }
            // Raises a notification on every set, even when the value is unchanged.
            set
            {
                _lastPointsEarned = value;
                RaisePropertyChanged(PointsEarnedPropertyName);
            }
        }

        public const string CurrentConsumablePropertyName = "CurrentConsumable";

        private IConsumable _currConsumable;

        public IConsumable CurrentConsumable
        {
            get { return _currConsumable; }
            set
            {
                if (_currConsumable == value) return;
                _currConsumable = value;
                RaisePropertyChanged(CurrentConsumablePropertyName);
            }
        }

        public void RegisterEvents()
        {
            WaveController.Proxy.PlayerDestroyedSpacecraft += PlayerDestroyedSpacecraft;
            SelectCurrentConsumable();
        }

        public void UnregisterEvents()
        {
            WaveController.Proxy.PlayerDestroyedSpacecraft -= PlayerDestroyedSpacecraft;
        }

        /// <summary>
        /// Stores the scaled value first so listeners of LastPointsEarned see it, then credits it
        /// and asks the controller to check for a count increase.
        /// </summary>
        private void PlayerDestroyedSpacecraft(Spacecraft spacecraft)
        {
            LastPointsEarned = GetSpacecraftKillValue(spacecraft);
            ConsumableController.IncrementConsumablesPoints(LastPointsEarned);
            ConsumableController.CheckForCountIncrement();
        }
    }
}
