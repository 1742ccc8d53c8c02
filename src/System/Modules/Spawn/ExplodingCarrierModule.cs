/*
 * Spawns the carrier's models once, when the carrier's health reaches zero or below. Initialize
 * copies the current health and binds to later Health changes. The private Health setter calls
 * OnExplode the first time the value is at or below zero.
 */
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Spawn
{
    public class ExplodingCarrierModule : CarrierModuleBase
    {
        protected bool HasExploded;
        
        private float _health;

        //-------------------------------------------------------
        // Constructor
        //-------------------------------------------------------
        public ExplodingCarrierModule()
            : base()
        {

        }

        //-------------------------------------------------------
        // Properties
        //-------------------------------------------------------
        private float Health
        {
            set
            {
                _health = value;

                // HasExploded makes the explosion happen only once, even if health keeps changing
                // after death.
                if (_health <= 0 && !HasExploded)
                {
                    HasExploded = true;
                    OnExplode();
                }
            }
        }

        //-------------------------------------------------------
        // Methods
        //-------------------------------------------------------
        #region Methods

        public override void Initialize(Spacecraft spacecraft)
        {
            base.Initialize(spacecraft);

            // The initial value is set before binding, so a carrier that already has no health
            // explodes right away.
            Health = spacecraft.Health;
            Binder.Bind(spacecraft,"Health", s => {Health = s.Health;});
        }

        protected virtual void OnExplode()
        {
            if(ModelList.Count > 0)
                Spawn();
        }
        #endregion
    }
}
