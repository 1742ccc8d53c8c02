/*
 * Defines the laser attack states for the boss parts: a shared base plus one class per stage that
 * sets Duration, AnimationDelay, spin speed and trigger names in its constructor. Initialize
 * caches the rotating behaviour from the view. OnStartup hands this state's loadout and slots to
 * the view and fires the opening trigger. OnStart starts a looping charge sound and turns the spin
 * on when a speed is set, and OnEnd undoes both. Stages 2 and 3 also stop the boss for the attack
 * and point the laser slots toward the player's side.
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
    public abstract class BabushkaLaserWeaponsModuleStateBase : BabushkaWeaponsModuleState
    {
        /// <summary>
        /// Cached in Initialize. It is null when the view has no such component, and then OnStart
        /// and OnEnd leave the spin alone.
        /// </summary>
        private System.Behaviours.NonRigidbodyRotatingBehaviour _rotatingBehaviour;

        protected BabushkaLaserWeaponsModuleStateBase(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
        }
        /// <summary>
        /// Spin speed copied into the rotating behaviour in OnStart. Zero switches the spin
        /// handling off, so stages 2 and 3 never touch the behaviour.
        /// </summary>
        protected float AngularSpeed { get; set; }

        public override void Initialize(BabushkaWeaponsModuleView babushka0WeaponsModuleView)
        {
            base.Initialize(babushka0WeaponsModuleView);

            _rotatingBehaviour = babushka0WeaponsModuleView.GetComponent<System.Behaviours.NonRigidbodyRotatingBehaviour>();
        }

        public override void OnStartup()
        {
            // After this the view's Slots is the same object that stages 2 and 3 rotate in
            // OnStart.
            BabushkaWeaponsModuleView.Loadout = Loadout;
            BabushkaWeaponsModuleView.Slots = Slots;
            Animator.SetTrigger(TriggerStart);
        }

        public override void OnStart()
        {
            // The key is this instance's hash code, so each state object owns one looping sound,
            // and OnEnd stops it with the same key. Volume is split among parts spawned together:
            // with TotalInStage 2 it is 0.7 / 2 = 0.35.
            AudioServiceView.Instance.PlayUnique(MiscSound.HoberMallowRecharge, GetHashCode().ToString(),
                new UniqueAudioConfig
                {
                    Loop = true,
                    Volume = 0.7f / BabushkaWeaponsModuleView.Babushka.TotalInStage,
                    SourceGameObject = BabushkaWeaponsModuleView.gameObject,
                    Pitch = 0.7f
                });

            // A zero speed means this stage does not spin, and a missing behaviour would throw on
            // the assignments below.
            if (AngularSpeed == 0 || _rotatingBehaviour == null)
                return;

            _rotatingBehaviour.AngularSpeed = AngularSpeed;
            _rotatingBehaviour.enabled = true;
        }

        public override void OnEnd()
        {
            AudioServiceView.Instance.StopUnique(MiscSound.HoberMallowRecharge, GetHashCode().ToString());
            Animator.SetTrigger(TriggerEnd);

            // Uses the same guard as OnStart, so a state that never enabled the spin never
            // switches off a spin started elsewhere.
            if (AngularSpeed == 0 || _rotatingBehaviour == null)
                return;

            _rotatingBehaviour.AngularSpeed = 0;
            _rotatingBehaviour.enabled = false;
        }
    }

    
    public class BabushkaLaserStage0WeaponsModuleState : BabushkaLaserWeaponsModuleStateBase
    {
        public BabushkaLaserStage0WeaponsModuleState(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
            // Stage 0 has the fastest spin, 180, for Duration 5. Stage 1 below spins at 135 for 4.
            Duration = 5;
            AnimationDelay = 1;
            AngularSpeed = 180;
            TriggerStart = "LeftOpen";
            TriggerEnd = "LeftClose";
        }
    }
    public class BabushkaLaserStage1WeaponsModuleState : BabushkaLaserWeaponsModuleStateBase
    {
        public BabushkaLaserStage1WeaponsModuleState(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
            Duration = 4;
            AnimationDelay = 1;
            AngularSpeed = 135;
            TriggerStart = "MiddleOpen";
            TriggerEnd = "MiddleClose";
        }
    }
    public class BabushkaLaserStage2WeaponsModuleState : BabushkaLaserWeaponsModuleStateBase
    {
        private float _speed;
        public BabushkaLaserStage2WeaponsModuleState(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
            Duration = 1;
            AnimationDelay = 2;
            AngularSpeed = 0;
            TriggerStart = "BottomFiringStart";
            TriggerEnd = "BottomFiringStop";
        }

        public override void OnStartup()
        {
            // Speed is saved and zeroed before the base call, so the boss is stopped from the
            // opening trigger until OnEnd writes the value back. This depends on OnStartup running
            // before OnEnd.
            _speed = BabushkaWeaponsModuleView.Babushka.Speed;
            BabushkaWeaponsModuleView.Babushka.Speed = 0;
            base.OnStartup();
        }

        public override void OnStart()
        {
            base.OnStart();
            // Without a player the slots keep whatever rotation they last had.
            if (BabushkaWeaponsModuleView.PlayerView == null)
                return;

            var pos = BabushkaWeaponsModuleView.PlayerView.transform.position;

            // A player at greater x sets every slot to -90, and any other position sets 90, so
            // equal x counts as the left side. The value is written into the Slots object this
            // state gave the view, so it stays until the next OnStart.
            if (pos.x > BabushkaWeaponsModuleView.transform.position.x)
            {
                foreach (var slot in BabushkaWeaponsModuleView.Slots)
                    slot.Rotation = -90;
            }
            else
            {
                foreach (var slot in BabushkaWeaponsModuleView.Slots)
                    slot.Rotation = 90;
            }
        }

        public override void OnEnd()
        {
            // Writes back the speed saved in OnStartup before the base closes the animation and
            // stops the sound.
            BabushkaWeaponsModuleView.Babushka.Speed = _speed;
            base.OnEnd();
        }
    }
    public class BabushkaLaserStage3WeaponsModuleState : BabushkaLaserWeaponsModuleStateBase
    {
        private float _speed;
        public BabushkaLaserStage3WeaponsModuleState(Loadout loadout, Slots slots, float idleDuration) : base(loadout, slots, idleDuration)
        {
            Duration = 2;
            AnimationDelay = 1;
            AngularSpeed = 0;
            // Stays empty until OnStartup picks a side from the player position.
            TriggerStart = string.Empty;
            TriggerEnd = string.Empty;
        }

        public override void OnStartup()
        {
            // The speed is saved first, so with no player the boss keeps moving, OnEnd sets back
            // the speed it has, and the loadout and the opening trigger are skipped.
            _speed = BabushkaWeaponsModuleView.Babushka.Speed;
            if (BabushkaWeaponsModuleView.PlayerView == null)
                return;

            BabushkaWeaponsModuleView.Babushka.Speed = 0;

            var pos = BabushkaWeaponsModuleView.PlayerView.transform.position;

            // Uses the same side test as OnStart: a player at greater x gets the left triggers
            // here and -90 on the slots there.
            if (pos.x > BabushkaWeaponsModuleView.transform.position.x)
            {
                TriggerStart = "LeftOpenStart";
                TriggerEnd = "LeftOpenStop";
            }
            else
            {
                TriggerStart = "RightOpenStart";
                TriggerEnd = "RightOpenStop";
            }

            // Called only after the triggers are chosen, because the base fires TriggerStart.
            base.OnStartup();
        }

        public override void OnStart()
        {
            base.OnStart();
            if (BabushkaWeaponsModuleView.PlayerView == null)
                return;

            var pos = BabushkaWeaponsModuleView.PlayerView.transform.position;

            // The side is tested again here. If the player has crossed sides since OnStartup, the
            // slots follow the new side while the animation keeps the side chosen earlier.
            if (pos.x > BabushkaWeaponsModuleView.transform.position.x)
            {
                foreach (var slot in BabushkaWeaponsModuleView.Slots)
                    slot.Rotation = -90;
            }
            else
            {
                foreach (var slot in BabushkaWeaponsModuleView.Slots)
                    slot.Rotation = 90;
            }
        }

        public override void OnEnd()
        {
            // When OnStartup returned early, this writes back the speed the boss already had.
            BabushkaWeaponsModuleView.Babushka.Speed = _speed;
            base.OnEnd();
        }
    }
}
