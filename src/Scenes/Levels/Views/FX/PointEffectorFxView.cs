/*
 * Configures a particle system to show a point effector's field as particles flowing inward or
 * outward. Each initializer sets speed and lifetime so particles cross the gap between the inner
 * radius and the given radius. Attracting particles spawn on the outer edge and move inward.
 * Repelling particles spawn at the inner radius and move outward.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.FX
{
    [RequireComponent(typeof(ParticleSystem))]
    public class PointEffectorFxView : ViewBase
    {
        private ParticleSystem _particleSystem;
        private ParticleSystem.ShapeModule _shapeModule;

        private const float InteralRadius = 0.8f;
        private const float RepellingStartSpeed = 4f;
        private const float AttractingStartSpeed = -4f;

        public PointEffectorFxView()
        {
        }
        protected override void Awake()
        {
            base.Awake();
            _particleSystem = GetComponent<ParticleSystem>();
            _shapeModule = _particleSystem.shape;
        }

        public void InitialzeAsAttracting(float radius)
        {
            _shapeModule.radius = radius;
            _particleSystem.startSpeed = AttractingStartSpeed;
            // For radius 4.8 the lifetime is (4.8 - 0.8) / 4 = 1 second, which is the time needed
            // to travel from the edge to the inner radius.
            _particleSystem.startLifetime = (radius - InteralRadius) / Mathf.Abs(AttractingStartSpeed);
        }
        public void InitialzeAsRepelling(float radius)
        {
            _shapeModule.radius = InteralRadius;
            _particleSystem.startSpeed = RepellingStartSpeed;
            _particleSystem.startLifetime = (radius - InteralRadius) / Mathf.Abs(_particleSystem.startSpeed);
        }
    }
}
