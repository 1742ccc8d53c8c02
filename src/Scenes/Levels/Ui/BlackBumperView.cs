/*
 * A UI view that finds its Top and Bottom child transforms when it starts; its Update is empty.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Services;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.Levels.Ui
{
    public class BlackBumperView : ViewBase
    {
        /// <summary>
        /// Public, so a value set in the Unity inspector replaces this default.
        /// </summary>
        public float StretchDistance = 20;

        public float AnimationTime = 2;

        private Transform _top;

        private Transform _bottom;

        protected override void Start()
        {
            base.Start();
            // Transform.Find returns null when no child has that name.
            _top = transform.Find("Top");
            _bottom = transform.Find("Bottom");
           
            
        }

        private void Update()
        {
            
        }
    }
}
