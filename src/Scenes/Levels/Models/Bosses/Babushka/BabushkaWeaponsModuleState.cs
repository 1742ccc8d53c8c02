/*
 * Defines the common shape of a boss part's attack state: the constructor stores the loadout,
 * slots and idle duration, and subclasses set Duration, AnimationDelay and the trigger names.
 * Initialize binds the view and its Animator, so it must come before OnStartup, OnStart, OnEnd and
 * OnFireWeapon, whose defaults do nothing.
 */
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka
{
    public abstract class BabushkaWeaponsModuleState
    {
        protected Animator Animator;
        protected Loadout Loadout { get; set; }
        protected BabushkaWeaponsModuleView BabushkaWeaponsModuleView;
        public float Duration { get; set; }
        public float AnimationDelay;
        protected Slots Slots;
        public float IdleDuration;
        protected string TriggerStart { get; set; }
        protected string TriggerEnd { get; set; }

        protected BabushkaWeaponsModuleState(Loadout loadout, Slots slots, float idleduration)
        {
            Loadout = loadout;
            Slots = slots;
            IdleDuration = idleduration;
        }

        public virtual void Initialize(BabushkaWeaponsModuleView babushkaWeaponsModuleView)
        {
            BabushkaWeaponsModuleView = babushkaWeaponsModuleView;
            // Read from the view's own object. The states fire TriggerStart and TriggerEnd on it.
            Animator = babushkaWeaponsModuleView.GetComponent<Animator>();
        }

        public virtual void OnStartup() { }
        public virtual void OnStart(){}
        public virtual void OnEnd(){}
        public virtual void OnFireWeapon() { }
    }
}
