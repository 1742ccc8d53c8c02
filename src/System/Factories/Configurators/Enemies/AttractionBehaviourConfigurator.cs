/*
 * Turns an enemy into a point attractor. It scales the pull by the player's initial speed, picks
 * which tags are affected, and then spawns both a visual effect and a 2D point effector on the
 * object with the same force and radius. Enemies that do not look at the player are also made to
 * spin.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Common;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Enemies;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators.Enemies
{
    public class AttractionBehaviourConfigurator : EnemyBehaviourConfiguratorBase<AttractionBehaviour>
    {
        [Inject]
        public InjectionProxy<SpawnController> SpawnControllerProxy { get; set; }

        public override void Configure(AttractionBehaviour behaviour, GameObject o, GameObjectCreatorParams param, EnemySpacecraftViewConfigOptions config)
        {
            const bool trueBool = true;
            // An unset AttractionForce falls back to 35.
            float attractionForce = behaviour.AttractionForce ?? 35f;
            // The product is nullable, so an unset InitialSpeed makes Value throw; for example, a
            // speed of 2 times the default 35 gives a force of 70.
            float force = (config.PlayerView.Spacecraft.InitialSpeed * attractionForce).Value; //the force is proportional to player speed.

            // The second slot stays null unless enemies are added as an extra tag.
            var tags = new string[] { "Player", null };
            // Check what does the behaviour affect, default being player
            if (behaviour.OnlyAffectEnemies == trueBool)
            {
                // OnlyAffectEnemies is checked first and replaces "Player", so AlsoAffectEnemies
                // matters only when it is not set.
                tags[0] = "Enemies";
            }
            else if (behaviour.AlsoAffectEnemies == trueBool) // extra tag
            {
                tags[1] = "Enemies";
            }
            // The radius is 4 unless AttractionRadius is set.
            float radius = 4f; //basically attracts everything for now.
            if(behaviour.AttractionRadius != null)
            {
                radius = (float)behaviour.AttractionRadius;
            }
            SpawnControllerProxy.Proxy.SpawnPointEffectorFx(o, force, radius);
            // The effector uses constant force mode, so the pull does not change with distance
            // inside the radius.
            SpawnControllerProxy.Proxy.SpawnPointEffector(tags, force, EffectorForceMode2D.Constant, radius, o);

            // We disable angular drag if the object does not look at the player
            if (config.Spacecraft.EnemyConfiguration.Rotation == null
                || config.Spacecraft.EnemyConfiguration.Rotation.LookAtPlayer == false)
            {
                // Disable drag
                o.GetComponent<Rigidbody2D>().angularDrag = 0;
                // Add rotation
                var rotatingComponent = o.AddComponent<LinearRotatingBehaviour>();
                // With angular drag at zero, this torque keeps the body spinning.
                rotatingComponent.Torque = 5f;
            }
        }
    }
}
