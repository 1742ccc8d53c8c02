/*
 * Runs the mission reward panel. Start collects the rewards and shows one roulette per reward,
 * reusing MainObject for the first and cloning it for the rest. FixedUpdate waits until the panel
 * has nearly stopped moving, then shows the OK button. The first OK press spins every roulette; a
 * later press slides the parent away and resumes the next scene after half a second. While
 * activated, OK is refocused whenever no roulette is spinning.
 */
using Assets.Scripts.IOToolkit.Helpers;
using Assets.Scripts.Scenes.Components.LevelEnd.Views.Components;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.MissionRewards.ViewModels;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Helpers;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.MissionRewards.Views
{
    public class MissionRewardControllerView : AutoObjectSelectionViewBase
    {
        [Inject]
        public RewardViewModel RewardViewModel { get; set; }

        [Inject]
        public LevelEndViewModel LevelEndViewModel { get; set; }

        [Inject]
        public IAudioService AudioService { get; set; }

        public Button Ok;

        private Vector3 _lastPos;
        private bool _initialized;
        public MissionRouletteControllerView MainObject;
        private bool _activated;
        private bool _leaving;

        private List<MissionRouletteControllerView> _views = new List<MissionRouletteControllerView>();

        protected override void Start()
        {
            base.Start();
            RewardViewModel.CollectReward();

            _views.Add(MainObject);
            // First throws when there are no completed missions, so the panel needs at least one
            // reward.
            MainObject.SetMission(RewardViewModel.Rewards.First());
            foreach (var reward in RewardViewModel.Rewards.Skip(1))
            {
                // Clones are created at the origin and then attached under this panel, each bound
                // to its own reward.
                var g = Instantiate(MainObject.gameObject, new Vector3(), Quaternion.identity);
                g.AddUiToParent(gameObject);
                var view = g.GetComponent<MissionRouletteControllerView>();
                view.SetMission(reward);
                _views.Add(view);
            }
        }

        private void FixedUpdate()
        {
            var move = _lastPos - transform.position;
            // Movement is measured per physics step. _lastPos starts at zero, so a panel already
            // within 1.5 units of the origin initialises on the first step.
            if (!_initialized && Mathf.Abs(move.magnitude) < 1.5)
            {
                _initialized = true;

                Initialize();
            }

            if (_activated)
            {
                // IsRunning reads the roulette created by each view's Activate, and ButtonClick
                // has already run Activate for every view before this branch is reached.
                if (_views.All(v => !v.IsRunning))
                {
                    ConfigureAutoSelect(Ok.gameObject);
                }
            }
            _lastPos = transform.position;
        }

        public void ButtonClick()
        {
            AudioService.PlayUiSound(UiSound.Ok);
            if (!_activated)
            {
                _activated = true;
                Activate();
            }
            else if (!_leaving)
            {
                // Stops a repeated press from starting the exit animation and the scene change
                // twice.
                _leaving = true;
                transform.parent.gameObject.AddComponent<AnimateOnStartBehaviour>().TargetPosition = new Vector3(0, 1000);
                StartCoroutine(NextScene());
            }
        }

        private IEnumerator NextScene()
        {
            yield return new WaitForSeconds(0.5f);
            LevelEndViewModel.ResumeNextScene();
        }

        private void Initialize()
        {
            Ok.gameObject.SetActive(true);
            Ok.gameObject.GetComponentInChildren<Text>().text = MenuStringResources.GetReward;
            ConfigureAutoSelect(Ok.gameObject);
        }

        private void Activate()
        {
            ClearAutoSelect();
            Ok.gameObject.GetComponentInChildren<TextAnimator>().Text = MenuStringResources.GameContinue;

            foreach (var roulette in _views)
            {
                roulette.Activate();
            }
        }
    }
}
