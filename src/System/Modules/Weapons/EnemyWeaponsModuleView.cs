/*
 * Turns the enemy AI's flags into weapon actions on every physics step. EnemyAiManager records the
 * rising and falling edges of FireSimple. FixedUpdate fires while the flag is on, starts lasers on
 * a rising edge and stops them on a falling edge. It then clears the edge flags.
 */
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class EnemyWeaponsModuleView : SpacecraftWeaponsModuleView
    {
        public EnemyAiManager AiManager = new EnemyAiManager();
       
        public bool AiIsFiringSimple()
        {
            return AiManager.FireSimple;
        }

        public bool AiIsEnabled()
        {
            return AiManager.IsEnabled;
        }

        void FixedUpdate()
        {
            if (!AiManager.IsEnabled)
            {
                // While the AI is disabled, lasers are stopped on every step.
                StopLasers();
                return;
            }

            if (AiManager.FireSimple)
                FireSimple();

            if (AiManager.FireSimpleDown) // make sure this way was treated, reach this state only once per call.
            {
                StartLasers();
            }

            if (AiManager.FireSimpleUp) // make sure this way was treated
            {
                StopLasers();
            }

            if (AiManager.ResetTriggerKeys)
            {
                ResetTriggerKeys();
            }
        }

        private void ResetTriggerKeys()
        {
            AiManager.FireSimpleDown = false;
            AiManager.FireSimpleUp = false;
            AiManager.ResetTriggerKeys = false;
        }
    }

    public class EnemyAiManager
    {
        public bool IsEnabled { get; set; }

        private bool _fireSimple;

        public bool FireSimple
        {
            get { return _fireSimple; }
            set
            {
                // Setting the current value again records no edge.
                if (value == _fireSimple) return;

                if (value && !_fireSimple) // going from false to true
                {
                    FireSimpleDown = true;
                    // Edge flags stay set until the next FixedUpdate reads them. Turning firing on
                    // and off within one frame sets both, and that step starts and then stops the
                    // lasers.
                    ResetTriggerKeys = true;
                }
                else if (!value && _fireSimple) // going from true to false
                {
                    FireSimpleUp = true;
                    ResetTriggerKeys = true;
                }

                _fireSimple = value;
            }
        }

        public bool FireSimpleUp;
        public bool FireSimpleDown;

        public bool ResetTriggerKeys;
    }
}
