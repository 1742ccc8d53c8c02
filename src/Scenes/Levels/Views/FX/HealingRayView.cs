/*
 * Draws a jittering ray of particles from this object toward a spacecraft and heals that
 * spacecraft while it stays close. Initialize must run after Awake, because it uses the emitter
 * cached there to emit a fixed pool of particles once, and it records the target transform and its
 * Spacecraft model. On each physics step, FixedUpdate checks the level state and asks
 * CalculateTarget for the ray's end point. CalculateTarget also applies healing ticks and spawns
 * icons. CalculateParticles then lays the pooled particles along that line with Perlin noise.
 * _time collects fixed time between heals and is reset after each heal.
 */
using Assets.External.Misc;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Levels;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.FX
{
    public class HealingRayView : ViewBase
    {
        /// <summary>
        /// Health added on each heal tick. CalculateParticles also uses this value as the shortest
        /// ray length that is still drawn.
        /// </summary>
        private const float HealthPerTick = 0.05f;
        /// <summary>
        /// A heal happens only once _time exceeds this many seconds of accumulated fixed time.
        /// </summary>
        private const float TickInterval = 0.1f;

        private float _time;
        private Vector3 _target;
        private Transform _desiredTarget;
        private Assets.Scripts.System.Models.Spacecraft.Spacecraft _targetSpacecraft;

        [Inject]
        public GameObjectController GameObjectController { get; set; }
        [Inject]
        public LevelStateController LevelStateController { get; set; }

        private const int Zigs = 100;
        private const float Speed = 1f;
        private const float Scale = 1f;

        private Perlin _noise;
        private float _oneOverZigs;
        private Particle[] _particles;
        private ParticleEmitter _particleEmitter;

        /// <summary>
        /// Within Start the ray locks onto the target and heals. Between Start and End it reaches
        /// only part of the way. Beyond End it collapses onto this object.
        /// </summary>
        private readonly Interval _rayReach = new Interval { Start = 3f, End = 3.5f };
        public bool IsHealing = true;

        public HealingRayView()
        {
        }

        protected override void Awake()
        {
            base.Awake();
            _particleEmitter = GetComponent<ParticleEmitter>();
        }

        public void Initialize(Transform parent)
        {
            _desiredTarget = parent;
            _targetSpacecraft = _desiredTarget.GetComponent<SpacecraftView>().Spacecraft;

            // Equals 1 / Zigs, so particle i sits at fraction i/100 of the way from this object to
            // the target.
            _oneOverZigs = 0.01f;

            // Automatic emission is off and exactly Zigs particles are emitted once. The array
            // read back here is rewritten and reassigned on every physics step.
            _particleEmitter.emit = false;
            _particleEmitter.Emit(Zigs);
            _particles = _particleEmitter.particles;
        }

        private void FixedUpdate()
        {
            CheckLevelState();
            if (!IsHealing)
            {
                // Clearing the particles hides the ray while the level is ended, paused or
                // cleaning up. _time does not advance during this.
                _particleEmitter.particles = null;
                return;
            }
            var offset = _desiredTarget.position - transform.position;
            _target = CalculateTarget(offset);
            _particleEmitter.particles = CalculateParticles();
            _time += Time.fixedDeltaTime;
        }

        private Vector3 CalculateTarget(Vector3 offset)
        {
            // The ray heals only when the target is within close reach and below MaxHealth, and it
            // heals at most once per TickInterval.
            if (offset.magnitude <= _rayReach.Start && _targetSpacecraft.MaxHealth != null && _targetSpacecraft.Health < _targetSpacecraft.MaxHealth)
            {
                if (_time > TickInterval)
                {
                    _targetSpacecraft.Health += HealthPerTick;
                    SpawnIcon<HealingIconView>();
                    _time = 0f;
                }
                return _desiredTarget.position;
            }
            // In the outer band the end point moves along the offset by (End - distance). At
            // distance 3.2 the factor is 0.3, so the end lies 0.3 × 3.2 = 0.96 units toward the
            // target. This band compares against InitialHealth rather than MaxHealth and does not
            // heal.
            if (offset.magnitude > _rayReach.Start && offset.magnitude < _rayReach.End && _targetSpacecraft.InitialHealth != null && _targetSpacecraft.Health < _targetSpacecraft.InitialHealth)
            {
                return transform.position + offset * (_rayReach.End - offset.magnitude);
            }
            // The end point collapses onto this object, which makes CalculateParticles return null
            // and hide the ray.
            return transform.position;
        }

        private Particle[] CalculateParticles()
        {
            if (_noise == null)
            {
                _noise = new Perlin();
            }

            // A ray shorter than HealthPerTick (0.05 units) is hidden by returning null.
            if ((transform.position - _target).magnitude < HealthPerTick)
            {
                return null;
            }

            // Different time rates feed the x and y noise, so the jitter on each axis moves
            // independently.
            var timex = Time.time * Speed * 0.1365143f;
            var timey = Time.time * Speed * 1.21688f;

            for (var i = 0; i < _particles.Length; i++)
            {
                var position = Vector3.Lerp(transform.position, _target, _oneOverZigs * i);
                var offset = new Vector3(_noise.Noise(timex + position.x, timex + position.y, timex + position.z) * (1f - i / (float) _particles.Length), _noise.Noise(timey + position.x, timey + position.y, timey + position.z) * (1f - i / (float) _particles.Length));

                // The noise weight is (1 - i/Length) times (i/Zigs), which is zero at the source
                // and near zero at the far end. At i = 50 it peaks at 0.5 × 0.5 = 0.25. Only x and
                // y are offset. z stays on the straight line.
                position += offset * Scale * (i * _oneOverZigs);

                _particles[i].position = position;
                _particles[i].color = Color.white;
                _particles[i].energy = 1f;
            }

            return _particles;
        }

        /// <summary>
        /// The loop runs once. It spawns one icon of type T within 0.3 units of the healed target,
        /// using this object's tag and layer.
        /// </summary>
        private void SpawnIcon<T>() where T : ViewBase
        {
            for (var i = 0; i < 1; i++)
            {
                var scale = Random.insideUnitCircle * 0.3f;
                GameObjectController.Instantiate<T>(new GameObjectCreatorParams
                {
                    Param = new FxIconConfigOptions(),
                    Name = typeof(T).Name,
                    Position = _desiredTarget.position + (Vector3)scale,
                    Rotation = Quaternion.identity,
                    Tag = transform.tag,
                    Layer = LayerMask.LayerToName(transform.gameObject.layer)
                });
            }
        }

        /// <summary>
        /// Re-evaluated on every physics step. Healing is off in End, Pause or Cleanup and on in
        /// every other state.
        /// </summary>
        private void CheckLevelState()
        {
            if (LevelStateController.CurrentState == LevelState.End || LevelStateController.CurrentState == LevelState.Pause || LevelStateController.CurrentState == LevelState.Cleanup)
            {
                IsHealing = false;
            }
            else
            {
                IsHealing = true;
            }
        }
    }
}
