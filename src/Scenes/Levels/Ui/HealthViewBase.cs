/*
 * Shared health-bar logic for one or more spacecraft. Each spacecraft's health is kept in a
 * dictionary, and the bar shows their sum. Binding on each spacecraft's Health funnels changes
 * into SetCurrentHealth. SetCurrentHealth resizes the bar, drives the low-health effects and
 * reports depletion. Subclasses choose how pixels map to health, the critical threshold and the
 * effects.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Ui
{
    public abstract class HealthViewBase : ViewBase
    {
        public GameObject HealthBar;

        private RectTransform HealthBarRectTransform;

        protected Rect HealthBarBaseSize;
        /// <summary>
        /// Width in bar units per point of health; the bar's width is always this times a health
        /// total.
        /// </summary>
        protected float PixelsPerHealth;

        protected abstract PixelsPerHealthMode PPHMode { get; }

        protected virtual float PPHValue
        {
            get { return 1f; }
        }

        protected enum PixelsPerHealthMode
        {
            Constant,
            Variable
        }

        protected float MaxHealth;

        protected float _currentTotalHealth
        {
            // Summed on each read, so it reflects the dictionary as it stands at that moment.
            get { return CurrentHealths.Sum(x => x.Value); }
        }

        Dictionary<Spacecraft, float> CurrentHealths { get; set; }

        protected float GetCurrentHealth(Spacecraft spacecraft)
        {
            return CurrentHealths[spacecraft];
        }

        protected Dictionary<Spacecraft, float> GetCurrentHealths()
        {
            return CurrentHealths;
        }

        protected void SetCurrentHealth(Spacecraft spacecraft, float value, bool enableFx = true)
        {
            // The new total is computed and passed to UpdateHealthBar before the dictionary is
            // written. During that call, _currentTotalHealth still returns the old total, which is
            // how the bar tells damage from healing. Example: A=30, B=20, A set to 25 gives
            // UpdateHealthBar(45) compared against 50, a decrease.
            var delta = value - CurrentHealths[spacecraft];

            UpdateHealthBar(_currentTotalHealth + delta, enableFx);

            CurrentHealths[spacecraft] = value;

            // Compared to the subclass threshold, e.g. 9 of 50 is 0.18, which is at or under 0.2
            // and switches the low-health effect on.
            var healthPercentage = _currentTotalHealth / MaxHealth;
            if (healthPercentage <= CriticalHealthThreshold)
            {
                CriticallyLowHealthFx(true, healthPercentage);
            }
            else
            {
                CriticallyLowHealthFx(false);
            }
            
            if (_currentTotalHealth <= 0)
            {
                OnHealthDepleted();
            }
        }

        protected override void Awake()
        {
            HealthBarRectTransform = HealthBar.GetComponent<RectTransform>();
            HealthBarBaseSize = HealthBarRectTransform.rect;
            // The dictionary only exists after Awake, so Initialize must come after it.
            CurrentHealths = new Dictionary<Spacecraft, float>();

            base.Awake();
        }

        public void Initialize(Spacecraft spacecraft)
        {
            InitializeHealth(spacecraft);
            InitializeText(spacecraft.DisplayName);
        }

        public void Initialize(IEnumerable<Spacecraft> spacecrafts)
        {
            foreach (var spacecraft in spacecrafts)
            {
                Initialize(spacecraft);
            }
        }

        protected virtual void InitializeHealth(Spacecraft spacecraft)
        {
            // Dictionary.Add throws if the same spacecraft is initialized twice.
            CurrentHealths.Add(spacecraft, spacecraft.Health);

            Binder.Bind<Spacecraft>(
                spacecraft,
                "Health",
                s =>
                {
                    SetCurrentHealth(s, s.Health, true);
                },
                false
            );

            // Stored health equals the new value here, so the delta is 0 and no damage effect
            // plays.
            SetCurrentHealth(spacecraft, spacecraft.Health, false);
            // Max health accumulates across spacecraft, and the pixel scale is recomputed after
            // each one is added.
            this.MaxHealth += spacecraft.MaxHealth.Value;
            UpdatePPH();
        }

        protected virtual void OnHealthDepleted()
        { }

        public virtual void InitializeText(string name)
        { }

        protected virtual void UpdateHealthBar(float health, bool enableFx)
        {
            // The base class only shrinks the bar; growth is left to overrides.
            if (health < _currentTotalHealth)
            {
                DecreaseHealthBar(health);

                if (enableFx)
                {
                    DecreaseHealthBarFx();
                }
            }
        }

        protected void DecreaseHealthBar(float health)
        {
            ResizeHealthBarToHealth(health);
        }

        protected void ResizeHealthBarToHealth(float health)
        {
            HealthBarRectTransform.sizeDelta = new Vector2(PixelsPerHealth * health, HealthBarBaseSize.height);
        }

        private void UpdatePPH()
        {
            switch (PPHMode)
            {
                case PixelsPerHealthMode.Constant:
                    // Constant mode keeps the full bar at its original width, e.g. width 200 over
                    // max health 50 gives 4 per health.
                    PixelsPerHealth = HealthBarBaseSize.width / MaxHealth;
                    break;
                case PixelsPerHealthMode.Variable:
                    PixelsPerHealth = PPHValue;
                    break;
            }
        }

        protected abstract void DecreaseHealthBarFx();

        protected abstract float CriticalHealthThreshold { get; }

        protected abstract void CriticallyLowHealthFx(bool enable, float healthPercentage = 1f);
    }
}
