/*
 * Routes a damage event by comparing the target with the level's PlayerSpacecraft. The player goes
 * to PlayerTookDamageSignal. Any other target goes to EnemyTookDamageSignal with true for its
 * dealthByPlayer flag.
 */
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;

namespace Assets.Scripts.Scenes.Levels.Models.Signals
{
    public class SpacecraftTookDamageSignal : IoSignal<DamageInfo>
    {
        [Inject]
        public PlayerTookDamageSignal PlayerTookDamageSignal { get; set; }

        [Inject]
        public EnemyTookDamageSignal EnemyTookDamageSignal { get; set; }

        [Inject]
        public InjectionProxy<LevelConfiguration> LevelConfiguration { get; set; }

        protected override void DoDispatch(DamageInfo damageInfo)
        {
            var target = damageInfo.Target;


            if (target == LevelConfiguration.Proxy.PlayerSpacecraft)
            {
                PlayerTookDamageSignal.Dispatch(damageInfo);
            }
            else
            {
                EnemyTookDamageSignal.Dispatch(damageInfo, true);
            }

        }
    }
}
