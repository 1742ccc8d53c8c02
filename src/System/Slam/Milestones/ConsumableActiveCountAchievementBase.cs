/*
 * Completes when any unlocked consumable is active more times than the target. It listens to the
 * injected ConsumableController rather than to a metric, so the controller must be injected before
 * Register runs.
 */
using System.ComponentModel;
using Assets.Scripts.System.Controllers;
using System.Linq;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.Slam.Milestones
{
    public class ConsumableActiveCountAchievementBase : AchievementBase
    {
        private readonly int _consumableTargetActiveCount;

        [Inject]
        public ConsumableController ConsumableController { get; set; }

        protected ConsumableActiveCountAchievementBase(MilestoneType type, int consumableTargetActiveCount)
            :base(type)
        {
            _consumableTargetActiveCount = consumableTargetActiveCount;
        }

        public override void Register(MetricDatabase database)
        {
            Configure(ConsumableController, OnConsumablesChanged);
        }

        /// <summary>
        /// The comparison is strict: with a target of 2 a consumable needs ActiveCount 3. With no
        /// unlocked consumables IsCompleted is left unchanged; otherwise it is recomputed and can
        /// go back to false.
        /// </summary>
        private void OnConsumablesChanged(PropertyChangedEventArgs args, INotifyPropertyChanged instance)
        {
            if(ConsumableController.UnlockedConsumables.Count == 0) return;

            IsCompleted = ConsumableController.UnlockedConsumables.Any(c => c.ActiveCount > _consumableTargetActiveCount);
        }
    }
}
