using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.Unity.Helpers;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.System.Behaviours
{
    /// <summary>
    /// Turns on a growing number of random children at shrinking intervals.
    /// </summary>
    public class EeManagerBehaviour : ViewBase
    {
        public float ShowPeriod = 30;
        private ICollection<GameObject> _children;
        private float _nextTime;
        private int _shows = 1;

        protected override void Start()
        {
            base.Start();
            _nextTime = Time.time + ShowPeriod;
            _children = GameObjectHelpers.GetChildren(this.gameObject);
        }

        private void UpdateTime()
        {
            //This makes the time between shows shorter so the user
            //gets at the end of the game to almost all EEs
            ShowPeriod=Mathf.Max(ShowPeriod / 2, 1);
            // Halving with a floor of 1: a 30 s period gives gaps of 15, 7.5, 3.75 … and then 1
            // second.
            _nextTime = Time.time + ShowPeriod;
        }

        private void Update()
        {
            if (Time.time < _nextTime) return;
            UpdateTime();//Before enabling the EEs
            // Takes _shows items from an endless shuffle, so with few children the same one can
            // come up more than once in a batch.
            var enemiesToShow = _children.InfiniteShuffle().Take(_shows);
            _shows++;
            foreach (var child in enemiesToShow)
            {
                child.SetActive(true);
            }
        }
    }
}
