/*
 * Locks a radar onto a spacecraft with another tag that enters it, storing the spacecraft's game
 * object as the radar's target and setting the radar's Enabled flag to false.
 */
using System;
using Assets.Scripts.Scenes.Levels.Views;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Collisions;

namespace Assets.Scripts.Scenes.Levels.Models.Collisions
{
    public class RadarSpacecraftCollisionHandler
        : AllSubclassesFromSingleColliderCollisionHandler<SpacecraftView, RadarView>
    {
        /// <summary>
        /// Trigger and Collider are overridden to the same types as the generic arguments.
        /// </summary>
        public override Type Trigger => typeof(SpacecraftView);
        protected override Type Collider => typeof(RadarView);

        protected override void HandleOnTriggerEnter(SpacecraftView spacecraft, RadarView radar)
        {
            if (spacecraft.tag == radar.tag)
                return;
            
            radar.Target = spacecraft.gameObject;
            radar.Enabled = false;
        }
    }
}
