/*
 * Stores at Start the SpacecraftView found on this object or a parent, so other code can reach the
 * spacecraft from this component.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views
{
    public class OneHitKillView : ViewBase
    {
        public OneHitKillView()
        {
        }

        protected override void Start()
        {
            base.Start();
            SpacecraftView = GetComponentInParent<SpacecraftView>();
        }

        public SpacecraftView SpacecraftView { get; set; }
    }
}
