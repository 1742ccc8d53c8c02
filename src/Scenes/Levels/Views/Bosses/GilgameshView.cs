/*
 * Steps the portal boss through its state cycle on a fixed timestep and switches its hit box and
 * weapons when it appears or disappears. Start enters the visible state, and FixedUpdate updates
 * the boss stage, then swaps states once the elapsed time reaches the current state's TimeActive.
 * OnVisible and OnInvisible enable the collider and exactly one of the two weapons modules.
 */
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Modules.Weapons;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class GilgameshView : SpacecraftView
    {
        private float _time;
        private GilgameshState _currentState;

        public Gilgamesh Gilgamesh { get; set; }

        public GilgameshWeaponsModuleView VisibleWeaponsModule { get; set; }

        public GilgameshWeaponsModuleView InvisibleWeaponsModule { get; set; }

        protected override void Start()
        {
            base.Start();

            _currentState = new GilgameshVisibleState(Gilgamesh, Animator, AudioService);
            _currentState.OnStateEnter();
        }

        protected void FixedUpdate()
        {
            // Runs before the time check so that a state created in this step reads the updated
            // stage.
            Gilgamesh.UpdateStage();
            
            if (_time >= _currentState.TimeActive)
            {
                _currentState.OnStateExit();
                _currentState = _currentState.NextState();
                _currentState.OnStateEnter();
                // Resets the counter before this step's delta is added, so the new state starts at
                // one fixed step of elapsed time.
                _time = 0;
            }

            _time += Time.fixedDeltaTime;
        }

        public void OnVisible()
        {
            Gilgamesh.GilgameshView.GetComponent<Collider2D>().enabled = true;
            VisibleWeaponsModule.enabled = true;
            InvisibleWeaponsModule.enabled = false;
        }

        public void OnInvisible()
        {
            // With the collider off, the boss cannot be hit while only the invisible module fires.
            Gilgamesh.GilgameshView.GetComponent<Collider2D>().enabled = false;
            VisibleWeaponsModule.enabled = false;
            InvisibleWeaponsModule.enabled = true;
        }
    }
}
