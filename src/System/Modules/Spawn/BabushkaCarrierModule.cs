/*
 * Spawns its models into the current wave once, when the carrier's health reaches zero. Initialize
 * seeds the health and binds to the spacecraft's Health changes, so each change runs the setter.
 * The first time health is zero or below, the setter spawns through OnExplode, and HasExploded
 * stops later updates from spawning again.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Spawn
{
    public class BabushkaCarrierModule : SpawningModuleBase<Babushka>
    {
        protected bool HasExploded;

        [Inject]
        public WaveController WaveController {get; set;}

        private float _health;
        private float Health
        {
            set
            {
                _health = value;

                if(_health > 0)
                {
                    return;
                }

                if(HasExploded)
                {
                    return;
                }

                HasExploded = true;
                OnExplode();
            }
        }

        public void Initialize(Spacecraft spacecraft)
        {
            // If the starting health is already zero or below, the spawn happens right here.
            Health = spacecraft.Health;
            Binder.Bind<Spacecraft>(spacecraft, "Health", (s) =>
             {
                 Health = s.Health;
             });
        }

        public override void Spawn()
        {
            foreach(var m in ModelList)
            {
                // Each spawned model starts its path at the carrier's position at the moment of
                // the explosion.
                m.EnemyConfiguration.Path.StartingPoint = gameObject.transform.position;
                WaveController.AttachBabushkaToCurrentWaveAndSpawn(m);
            }
        }

        private void OnExplode()
        {
            if(ModelList.Count > 0)
            {
                Spawn();
            }
        }
    }
}
