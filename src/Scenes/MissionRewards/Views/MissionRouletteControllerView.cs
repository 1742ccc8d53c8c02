/*
 * Animates the reward reveal for each mission. MissionRouletteControllerView shows one mission
 * and, on Activate, adds a CartdridgeRoulette. The roulette spins for a random 3.1 to 5 seconds,
 * flicking a placeholder cartridge through rarities drawn from the mission type's reward
 * probabilities, then shows the real cartridge. IsRunning can only be read after Activate, because
 * the roulette component is created there.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Scenes.Components.LevelEnd.Views.Components;
using Assets.Scripts.Scenes.Components.Ui;
using Assets.Scripts.Scenes.MissionRewards.ViewModels;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Resources;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam.Milestones;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.MissionRewards.Views
{
    public class CartdridgeRoulette : ViewBase
    {
        [Inject]
        public IAudioService AudioService { get; set; }

        public CartdridgeTemplate Cartdridge;
        public const float RouletteSpeed = 3f; //rotations per second
        private float _spinEnd;
        private CartdridgeInfo _result;
        private CartridgeRarity[] _options;
        private bool _enable;

        public bool IsRunning;
        private int _currIdx;
        private CartdridgeInfo _mockCart;
        private float _nextSwapTime;

        public void StartRoulette(float spinTime, CartdridgeInfo result, params CartridgeRarity[] options)
        {
            Cartdridge.IsSelected = true;
            _result = result;
            _options = options;
            // The placeholder copies the real count but has an empty reward type, so during the
            // spin only its rarity changes.
            _mockCart = new CartdridgeInfo(new Cartdridge { Count = result.TotalCount, RewardType = string.Empty });
            Cartdridge.Item = _mockCart;
            Cartdridge.DoStart();
            _spinEnd = spinTime + Time.time;
            IsRunning = true;
        }

        private void FixedUpdate()
        {
            if (Time.time < _spinEnd)
            {
                if (_nextSwapTime > Time.time)
                {
                    return;
                }

                CartridgeRarity next;
                do
                {
                    next = _options[Random.Range(0, _options.Length)];
                } while (next == _mockCart.Cartdridge.Rarity);
                _mockCart.Cartdridge.Rarity = next;
                Cartdridge.DoStart();
                AudioService.PlayUiSound(UiSound.Selected);
                // The interval is 1 / (3 x seconds left). With 4 s left it is about 0.083 s, and
                // with 0.5 s left about 0.67 s, so flicks slow toward the end. An interval that
                // runs past _spinEnd just lets the reveal branch take over.
                var timePerRotation = _spinEnd - Time.time;
                _nextSwapTime = 1f / (RouletteSpeed * timePerRotation) + Time.time;
            }
            else if (Cartdridge.Item != _result)
            {
                // The reveal runs once, because Item then holds _result and the else-if fails on
                // later steps.
                Cartdridge.Item = _result;
                Cartdridge.DoStart();

                var textParent = Cartdridge.GetComponentInChildren<TextAnimator>();
                // Clears the label's current text before handing the reward name to the animator.
                textParent.gameObject.GetComponentInChildren<Text>().text = string.Empty;
                textParent.Text = _result.Cartdridge.RewardType.GetName();
                AudioService.PlayUiSound(UiSound.StartGame);
                _currIdx = 0;
                IsRunning = false;
            }
        }
    }

    public class MissionRouletteControllerView : ViewBase
    {
        public MissionView View;
        public CartdridgeTemplate Template;

        private CartdridgeRoulette _roulette;

        private MissionReward _missionReward;

        public bool IsRunning
        {
            get { return _roulette.IsRunning; }
        }

        [Inject]
        public MissionController MissionController { get; set; }


        public void SetMission(MissionReward mr)
        {
            View.Type = mr.Mission.MissionType;
            View.SetMission(mr.Mission, false, false);
            _missionReward = mr;
        }

        public void Activate()
        {
            Template.gameObject.SetActive(true);
            _roulette = gameObject.AddComponent<CartdridgeRoulette>();
            _roulette.Cartdridge = Template;
            _roulette.StartRoulette(Random.Range(3.1f, 5f),
                new CartdridgeInfo(_missionReward.Cartdridge), GetOptionsFor(_missionReward.Mission.MissionType));
        }

        private CartridgeRarity[] GetOptionsFor(MissionType missionType)
        {
            // Builds a weighted pick list by repetition: each rarity appears Probability x 100
            // times, with any fraction rounded up. Probabilities 0.5 and 0.25 give 50 and 25
            // entries, so a uniform draw picks them 2:1. A fractional count such as 12.5 from
            // 0.125 becomes 13 entries.
            var values = MissionController.MissionRewardProbabilties[missionType];
            var options = new List<CartridgeRarity>();
            var debug = new StringBuilder();
            foreach (var value in values)
            {
                for (int i = 0; i < value.Probability * 100; i++)
                {
                    options.Add(value.Rarity);
                    debug.AppendLine(value.ToString());
                }
            }
            return options.ToArray();
        }
    }
}
