/*
 * Scene component that publishes itself through a static Instance set in Awake. It exposes the
 * GameJolt API object, its child UI manager and the mouse-hiding behaviour.
 */
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Behaviours;
using UnityEngine;

namespace Assets.Scripts.System
{
    public class PlatformObjects : ViewBase
    {
        /// <summary>
        /// Singleton
        /// </summary>
        public static PlatformObjects Instance { get; private set; }

        /// <summary>
        /// Gets a reference to the GameJoltUiManager
        /// </summary>
        public GameJolt.UI.Manager GameJoltUiManager
        {
            // Searches GameJoltApi and its children on every read, yielding null if no Manager is
            // found.
            get { return GameJoltApi.GetComponentInChildren<GameJolt.UI.Manager>(); }
        }

        // GameJolt Api
        public GameObject GameJoltApi;
        public HideMouseCursorBehaviour MouseBehaviour;

        protected override void Awake()
        {
            base.Awake();
            // If several instances wake, the last one to run Awake wins.
            Instance = this;
        }
    }
}
