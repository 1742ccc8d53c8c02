/*
 * Defines the sickle attack states. While the attack runs, the base cuts the boss part's speed to
 * a quarter and plays a looping firing sound. The three stage classes differ only in Duration (12,
 * 8, 2). OnStartup installs the loadout and slots, slows the boss and fires the opening trigger.
 * OnStart starts the sound, and OnEnd closes the animation, stops the sound and scales the speed
 * back up.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka
{
    public abstract class BabushkaSickleWeaponsModuleStateBase : BabushkaWeaponsModuleState
    {
        private const float SpeedModifier = 4;
        protected BabushkaSickleWeaponsModuleStateBase(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
        }

        public override void OnStartup()
        {
            BabushkaWeaponsModuleView.Loadout = Loadout;
            BabushkaWeaponsModuleView.Slots = Slots;
            // The speed is scaled rather than saved: a speed of 2 becomes 0.5 here and 2 again in
            // OnEnd. It returns to the same value only when OnStartup and OnEnd come in pairs and
            // nothing else changes Speed in between.
            BabushkaWeaponsModuleView.Babushka.Speed *= 1 / SpeedModifier;
            Animator.SetTrigger(TriggerStart);
        }

        public override void OnStart()
        {
            // Keyed by this instance's hash code so OnEnd stops the same sound. With TotalInStage
            // 2 the volume is 0.6 / 2 = 0.3.
            AudioServiceView.Instance.PlayUnique(MiscSound.HoberMallowFiring, GetHashCode().ToString(), 
                new UniqueAudioConfig
                {
                    Loop = true,
                    Volume = 0.6f / BabushkaWeaponsModuleView.Babushka.TotalInStage,
                    SourceGameObject = BabushkaWeaponsModuleView.gameObject,
                    Pitch = 0.5f
                });
        }

        public override void OnEnd()
        {
            Animator.SetTrigger(TriggerEnd);
            AudioServiceView.Instance.StopUnique(MiscSound.HoberMallowFiring, GetHashCode().ToString());
            BabushkaWeaponsModuleView.Babushka.Speed *= SpeedModifier;
        }
    }

    public class BabushkaSickleStage0WeaponsModuleState : BabushkaSickleWeaponsModuleStateBase
    {
        public BabushkaSickleStage0WeaponsModuleState(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
            Duration = 12;
            AnimationDelay = 1.5f;
            TriggerStart = "CircleFiringStart";
            TriggerEnd = "CircleFiringStop";
        }
    }

    public class BabushkaSickleStage1WeaponsModuleState : BabushkaSickleWeaponsModuleStateBase
    {
        public BabushkaSickleStage1WeaponsModuleState(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
            Duration = 8;
            AnimationDelay = 1.5f;
            TriggerStart = "CircleFiringStart";
            TriggerEnd = "CircleFiringStop";
        }
    }

    public class BabushkaSickleStage2WeaponsModuleState : BabushkaSickleWeaponsModuleStateBase
    {
        public BabushkaSickleStage2WeaponsModuleState(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
            Duration = 2;
            AnimationDelay = 1.5f;
            TriggerStart = "CircleFiringStart";
            TriggerEnd = "CircleFiringStop";
        }
    }
}
