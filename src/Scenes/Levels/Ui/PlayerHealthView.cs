/*
 * Player health bar whose frame and fill grow with the player's maximum health. It uses a fixed
 * pixel-per-health scale, so a larger max health means a longer bar. Damage, healing and critical
 * health each switch on a separate behaviour component, and damage also shakes the main camera.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Behaviours.UI;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Ui
{
    public class PlayerHealthView : HealthViewBase
    {
        public GameObject HealthContainer;

        private RectTransform _healthContainerRectTransform;

        private Rect _healthContainerBaseSize;

        private IShakingBehaviour _mainCameraShakeBehaviour;

        private HealthBarHealingBehaviour _healthBarHealing;

        private HealthBarLowHealthBehaviour _healthBarLowHealth;

        private HealthBarDamageTakenBehaviour _healthBarDamageTaken;

        protected override PixelsPerHealthMode PPHMode
        {
            get
            {
                // Variable mode uses the base PPHValue of 1, so the bar lengthens with max health
                // instead of compressing.
                return PixelsPerHealthMode.Variable;
            }
        }

        protected override float CriticalHealthThreshold
        {
            get { return 0.2f; }
        }

        protected override void Awake()
        {
            base.Awake();

            _healthContainerRectTransform = HealthContainer.GetComponent<RectTransform>();
            // The base size is captured before any resize, so the frame's margin around the bar
            // stays fixed.
            _healthContainerBaseSize = _healthContainerRectTransform.rect;

            // Damage-taken is looked up on this object, while low-health and healing are looked up
            // in children.
            _healthBarDamageTaken = GetComponent<HealthBarDamageTakenBehaviour>();
            _healthBarLowHealth = GetComponentInChildren<HealthBarLowHealthBehaviour>();
            _healthBarHealing = GetComponentInChildren<HealthBarHealingBehaviour>();
            _mainCameraShakeBehaviour = CamShakeHelpers.GetShakingBehaviour(Camera.main);
        }

        protected override void InitializeHealth(Spacecraft spacecraft)
        {
            base.InitializeHealth(spacecraft);

            // Both frame and fill are resized to the accumulated max health after the base class
            // has added this spacecraft.
            ResizeHealthContainerToHealth(this.MaxHealth);
            ResizeHealthBarToHealth(this.MaxHealth);
        }

        protected override void UpdateHealthBar(float health, bool enableFx)
        {
            base.UpdateHealthBar(health, enableFx);

            // The base call already handled a drop; an equal or higher total resizes the bar as a
            // heal. This includes the zero-delta call made during initialization.
            if (health < _currentTotalHealth)
            {
                return;
            }
            
            IncreaseHealthBar(health);

            if (enableFx)
            {
                IncreaseHealthBarFx();
            }
        }

        private void IncreaseHealthBar(float health)
        {
            this.ResizeHealthBarToHealth(health);
        }

        private void IncreaseHealthBarFx()
        {
            this._healthBarHealing.enabled = true;
        }
        
        private void ResizeHealthContainerToHealth(float health)
        {
            // The frame keeps its original margin over the bar, e.g. frame 220, bar 200, scale 1
            // and max health 150 give a width of 170.
            _healthContainerRectTransform.sizeDelta = new Vector2(PixelsPerHealth * health + (_healthContainerBaseSize.width - HealthBarBaseSize.width), _healthContainerBaseSize.height);
        }

        protected override void DecreaseHealthBarFx()
        {
            _healthBarDamageTaken.enabled = true;
            _mainCameraShakeBehaviour.StartShake(CamShakeHelpers.Small);
        }

        protected override void CriticallyLowHealthFx(bool enable, float healthPercentage = 1)
        {
            _healthBarLowHealth.enabled = enable;

            if (!enable)
                return;

            // The value passed in is health relative to the threshold, e.g. 10% health gives 0.1 /
            // 0.2 = 0.5.
            _healthBarLowHealth.UpdateAnimationSpeed(healthPercentage / CriticalHealthThreshold);
        }
    }
}
