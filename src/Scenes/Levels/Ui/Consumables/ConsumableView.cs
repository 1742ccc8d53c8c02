/*
 * Shows the player's current consumable on the level HUD and turns player input into consumable
 * actions. Start wires the bindings. Consumable changes go through SetConsumable, which swaps the
 * per-consumable count and active-state bindings. Earned points raise a target that Update
 * animates the progress bar toward. The level-state binding decides whether the panel is shown and
 * whether Update reads input at all. RegisterEvents in Start is paired with UnregisterEvents in
 * OnDestroy.
 */
using System.Collections;
using Assets.Scripts.IOToolkit.ComponentModel.Binding;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Features.Consumables;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models.Levels;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.ViewModels;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Levels.Ui.Consumables
{
    public class ConsumableView : ViewBase
    {
        [Inject]
        public IInputManager Input { get; set; }

        [Inject]
        public ConsumableViewModel ViewModel { get; set; }

        [Inject]
        public PlayerController PlayerController { get; set; }

        public GameObject ConsumableName = null;
        public GameObject ConsumableCount = null;
        public GameObject Panel = null;
        public Image Icon = null;

        /// <summary>
        /// Captured once in Start so the green "active" tint and the red failure flash can be
        /// undone later.
        /// </summary>
        private Color _panelDefaultColor;

        public GameObject ProgressBar = null;

        /// <summary>
        /// Fraction of the bar the fill is heading for; Update grows the bar's X scale toward it.
        /// </summary>
        private float _targetProgress;

        public GameObject IncreaseFx = null;

        private DataBinding _countBinding;
        private DataBinding _activeBinding;

        /// <summary>
        /// Set only by the level-state binding; while false, Update ignores input and freezes the
        /// bar.
        /// </summary>
        private bool _isActive;

        private Image _panelImg;

        protected override void Start()
        {
            base.Start();
            _panelImg = Panel.GetComponent<Image>();
            // The color is copied before any binding runs, because the IsActive binding set up in
            // SetConsumable may restore it right away.
            _panelDefaultColor = new Color(_panelImg.color.r, _panelImg.color.g, _panelImg.color.b, _panelImg.color.a);

            ViewModel.RegisterEvents();

            Binder.Bind<ConsumableViewModel>(ViewModel, "PointsEarned",
                (vm) =>
                {
                    IncrementConsumablePointsBar(vm.LastPointsEarned);
                }, false);
            // The PointsEarned and CurrentConsumable bindings are followed by direct calls so the
            // bar and labels match the view model from the first frame.
            ResetConsumablePointsBar();

            Binder.Bind<ConsumableViewModel>(ViewModel, "CurrentConsumable", (vm) =>
            {
                SetConsumable(vm.CurrentConsumable);
                ResetConsumablePointsBar();
            }, false);
            SetConsumable(ViewModel.CurrentConsumable);

            Binder.Bind<LevelStateController>(ViewModel.LevelStateController.Proxy, "CurrentState", (ls) =>
            {
                // Start, Wave and Boss enable the panel; End, PlayerDead and Cleanup disable it.
                // Any other state keeps the previous flag but still reapplies it to the panel.
                switch (ls.CurrentState)
                {
                    case LevelState.Start:
                    case LevelState.Wave:
                    case LevelState.Boss:
                        _isActive = true;
                        break;
                    case LevelState.End:
                    case LevelState.PlayerDead:
                    case LevelState.Cleanup:
                        _isActive = false;
                        break;
                }
                Panel.SetActive(_isActive);
            }, true);
        }

        protected override void OnDestroy()
        {
            ViewModel.UnregisterEvents();
            base.OnDestroy();
        }

        /// <summary>
        /// Converts raw points into bar fraction, e.g. 5 points toward a PointsToIncrease of 20
        /// adds 0.25. The bar itself moves later in Update.
        /// </summary>
        void IncrementConsumablePointsBar(float value)
        {
            _targetProgress += value / ViewModel.CurrentConsumable.PointsToIncrease;
        }

        void ResetConsumablePointsBar()
        {
            if (ViewModel.CurrentConsumable == null)
                return;
            // Jumps the bar straight to the consumable's stored ratio, with no animation, and
            // makes that the new target.
            var p = ViewModel.CurrentConsumable.CurrentPoints / ViewModel.CurrentConsumable.PointsToIncrease;
            ProgressBar.transform.localScale = new Vector2(p, 1);
            _targetProgress = p;
        }

        void SetConsumable(IConsumable c)
        {
            // The old consumable's bindings are dropped first so its count and active changes stop
            // writing into this view.
            if (_countBinding != null)
            {
                Binder.Unbind(_countBinding);
            }

            if (_activeBinding != null)
            {
                Binder.Unbind(_activeBinding);
            }

            // With no consumable left, the whole view removes itself; Update also returns early
            // while CurrentConsumable is null.
            if (c == null)
            {
                Destroy(gameObject);
                return;
            }
            
            ConsumableName.GetComponent<Text>().text = c.GetName();

            _countBinding = Binder.Bind<IConsumable>(c, "ActiveCount", (newc) =>
            {
                ConsumableCount.GetComponent<Text>().text = newc.ActiveCount.ToString();
            }, true);

            _activeBinding = Binder.Bind<IConsumable>(c, "IsActive", (newc) =>
            {
                if (newc.IsActive)
                {
                    StartCoroutine(ChangePanelColor(new Color(0f, 1f, 0f, _panelDefaultColor.a)));
                }
                else
                {
                    StartCoroutine(ChangePanelColor(_panelDefaultColor));
                }
            }, true);

            // The icon is looked up by the consumable's Id under the consumables sprite folder.
            Icon.LoadSprite("Sprites/UI/Consumables/", c.Id);
        }

        void Update()
        {
            if (!_isActive)
                return;

            if (ViewModel.CurrentConsumable == null)
                return;

            // Cleared every frame and set only on a frame where activation is pressed, so the flag
            // never stays set from an earlier frame.
            this.PlayerController.IsUsingConsumable = false;

            // Only one action runs per frame; activation wins over cycling left, which wins over
            // cycling right.
            if (Input.ConsumableActivate)
            {
                this.PlayerController.IsUsingConsumable = true;

                var success = ViewModel.Activate();

                if (!success)
                {
                    this.ReportCantActivate();
                }
            }
            else if (Input.ConsumableCycleLeft)
            {
                ViewModel.CycleLeft();
            }
            else if (Input.ConsumableCycleRight)
            {
                ViewModel.CycleRight();
            }

            // A full bar means a threshold was reached: it snaps back to the stored ratio and the
            // increase animation is triggered.
            if (ProgressBar.transform.localScale.x >= 1f)
            {
                ResetConsumablePointsBar();
                FireIncreaseFx();
            }
            else if (ProgressBar.transform.localScale.x < _targetProgress)
            {
                // Fills at 1 unit per second without passing the target, e.g. scale 0.5, target
                // 0.75, deltaTime 0.1 gives 0.6.
                var nv = Mathf.Min(ProgressBar.transform.localScale.x + Time.deltaTime * 1f, _targetProgress);
                ProgressBar.transform.localScale = new Vector2(nv, 1);
            }
        }

        void FireIncreaseFx()
        {
            IncreaseFx.GetComponent<Animator>().SetTrigger("IncreaseCount");
        }
        
        private void ReportCantActivate()
        {
            // The panel turns red now. Restoring the default color is handed to Coroutiner with an
            // extra 1f argument.
            Coroutiner.StartCoroutine(ChangePanelColor(_panelDefaultColor), 1f);

            _panelImg.color = new Color(1f, 0f, 0f, _panelDefaultColor.a);
        }

        private IEnumerator ChangePanelColor(Color c)
        {
            // Only RGB is applied and the panel's current alpha is kept. The change happens on the
            // coroutine's first step, before it yields.
            _panelImg.color = new Color(c.r, c.g, c.b, _panelImg.color.a);

            yield return 0;
        }
    }
}
