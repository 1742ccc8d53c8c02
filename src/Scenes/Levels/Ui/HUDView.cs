/*
 * Places the HUD canvas in front of the main camera and forwards the player's spacecraft to the
 * PlayerHealthView on its health object.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Models.Spacecraft;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Ui
{
    public class HUDView : ViewBase
    {
        public GameObject HealthGameObject;

        protected override void Start()
        {
            base.Start();

            GetComponent<Canvas>().worldCamera = Camera.main;
            GetComponent<Canvas>().planeDistance = 5f;
        }

        public void InitializeHealth(Spacecraft spacecraft)
        {
            HealthGameObject.GetComponent<PlayerHealthView>()
                .Initialize(spacecraft);
        }
    }
}
