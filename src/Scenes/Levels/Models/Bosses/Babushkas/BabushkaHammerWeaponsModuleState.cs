/*
 * Defines the hammer attack states. OnStartup installs the loadout and slots and fires the opening
 * trigger, OnStart stops the boss part, and OnEnd closes the animation and restores its speed. The
 * base plays a sound each time OnFireWeapon is called. The two stage classes set only the
 * triggers, Duration (6 and 3) and AnimationDelay 1.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas
{
    public abstract class BabushkaHammerWeaponsModuleStateBase : BabushkaWeaponsModuleState
    {
        private float _speed;
        protected BabushkaHammerWeaponsModuleStateBase(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
        }

        public override void OnStartup()
        {
            BabushkaWeaponsModuleView.Loadout = Loadout;
            BabushkaWeaponsModuleView.Slots = Slots;
            Animator.SetTrigger(TriggerStart);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Speed is saved here rather than in OnStartup, so the part keeps moving through the
            // opening trigger and stops only when OnStart runs. If OnEnd ran without OnStart,
            // _speed would still be 0 and the part would stop.
            _speed = BabushkaWeaponsModuleView.Babushka.Speed;
            BabushkaWeaponsModuleView.Babushka.Speed = 0;
        }

        public override void OnEnd()
        {
            Animator.SetTrigger(TriggerEnd);
            BabushkaWeaponsModuleView.Babushka.Speed = _speed;
        }

        public override void OnFireWeapon()
        {
            // Uses the same per-instance key as the other states. Volume is 0.8 divided by
            // TotalInStage, for example 0.4 with two parts.
            AudioServiceView.Instance.PlayUnique(MiscSound.Telephone, GetHashCode().ToString(),
                new UniqueAudioConfig
                {
                    Volume = (1 / 1.25f) / BabushkaWeaponsModuleView.Babushka.TotalInStage,
                    SourceGameObject = BabushkaWeaponsModuleView.gameObject,
                    Pitch = 0.6f
                });
        }
    }

    public class BabushkaHammerStage2WeaponsModuleState : BabushkaHammerWeaponsModuleStateBase
    {
        public BabushkaHammerStage2WeaponsModuleState(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
            TriggerStart = "EyeFiringStart";
            TriggerEnd = "EyeFiringStop";
            Duration = 6;
            AnimationDelay = 1;
        }
    }

    public class BabushkaHammerStage3WeaponsModuleState : BabushkaHammerWeaponsModuleStateBase
    {
        public BabushkaHammerStage3WeaponsModuleState(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
            TriggerStart = "CircleFiringStart";
            TriggerEnd = "CircleFiringStop";
            Duration = 3;
            AnimationDelay = 1;
        }
    }
}
