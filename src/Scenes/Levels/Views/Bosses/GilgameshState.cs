/*
 * Makes up a two-state cycle for the portal boss, a visible state and an invisible state. Each
 * state creates the other from NextState, so the driving view only calls OnStateExit, NextState
 * and OnStateEnter in that order. A state reads its duration once, in its constructor, from the
 * config array indexed by the boss's current stage. When entered, each state plays its portal
 * sound through a shared unique-audio setting and fires an animator trigger.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public abstract class GilgameshState
    {
        protected Gilgamesh Gilgamesh;
        protected Animator Animator;
        protected GilgameshWeaponsModuleView VisibleWeaponsModule;
        protected GilgameshWeaponsModuleView InvisibleWeaponsModule;
        protected IAudioService AudioService;
        protected MiscSound OnStateEnterSfx;
        protected UniqueAudioConfig AudioConfig;

        /// <summary>
        /// Seconds the state should last, compared by the view against its own elapsed-time
        /// counter.
        /// </summary>
        public float TimeActive { get; set; }

        public abstract GilgameshState NextState();

        public virtual void OnStateExit()
        {
        }

        public abstract void OnStateEnter();

        protected GilgameshState(Gilgamesh gilgamesh, Animator animator, IAudioService audioService)
        {
            Gilgamesh = gilgamesh;
            Animator = animator;
            AudioService = audioService;

            VisibleWeaponsModule = gilgamesh.VisibleWeaponsModuleView;
            InvisibleWeaponsModule = gilgamesh.InvisibleWeaponsModuleView;
            // Each new state gets a fresh config with volume 2, used for its entry sound.
            AudioConfig = new UniqueAudioConfig {Volume = 2};
        }
    }

    public class GilgameshVisibleState : GilgameshState
    {
        public GilgameshVisibleState(Gilgamesh gilgamesh, Animator animator, IAudioService audioService)
            : base(gilgamesh, animator, audioService)
        {
            // Stage is read at construction, so a stage change takes effect only when the next
            // visible state is created.
            TimeActive = Gilgamesh.Config.IntervalVisible[Gilgamesh.CurrentStage];
            OnStateEnterSfx = MiscSound.GilgameshPortalIn;
        }

        public override GilgameshState NextState()
        {
            return new GilgameshInvisibleState(Gilgamesh, Animator, AudioService);
        }

        public override void OnStateEnter()
        {
            AudioService.PlayUnique(OnStateEnterSfx, config: AudioConfig);
            // Sets the animator trigger named Enter for the appear transition.
            Animator.SetTrigger("Enter");
        }
    }

    public class GilgameshInvisibleState : GilgameshState
    {
        public GilgameshInvisibleState(Gilgamesh gilgamesh, Animator animator, IAudioService audioService)
            : base(gilgamesh, animator, audioService)
        {
            // Indexed like IntervalVisible, so both arrays need an entry for every stage the boss
            // can reach.
            TimeActive = Gilgamesh.Config.IntervalInvisible[Gilgamesh.CurrentStage];
            OnStateEnterSfx = MiscSound.GilgameshPortalOut;
        }

        public override GilgameshState NextState()
        {
            return new GilgameshVisibleState(Gilgamesh, Animator, AudioService);
        }

        public override void OnStateEnter()
        {
            AudioService.PlayUnique(OnStateEnterSfx, config: AudioConfig);
            // Sets the animator trigger named Exit for the disappear transition.
            Animator.SetTrigger("Exit");
        }
    }
}
