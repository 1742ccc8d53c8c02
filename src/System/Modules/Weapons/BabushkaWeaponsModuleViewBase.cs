/*
 * Holds shared state for the boss weapons module: the animator found at start-up, the boss model
 * and player view set from outside, and the list of attack states with the one now running, which
 * the derived module fills and cycles.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushka;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.System.Services;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.System.Modules.Weapons
{
    public abstract class BabushkaWeaponsModuleViewBase : EnemyWeaponsModuleView
    {
        protected Animator Animator;

        public Babushka Babushka { get; set; }

        public SpacecraftView PlayerView { get; set; }

        protected List<BabushkaWeaponsModuleState> WeaponModuleActiveStates;

        protected BabushkaWeaponsModuleState CurrentState;

        protected override void Start()
        {
            base.Start();

            Animator = GetComponent<Animator>();
        }
    }
}
