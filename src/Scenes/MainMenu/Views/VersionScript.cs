/*
 * Sets the attached Text in Start to the game version followed by a space and the platform name.
 */
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.PlatformBuild.Platforms;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.MainMenu.Views
{
    [RequireComponent(typeof(Text))]
    public class VersionScript : ComponentMonoBehaviour<Text>
    {
        protected override void Start()
        {
            base.Start();
            Component.text = string.Format("{0} {1}", GameLifecycleBehavior.Version, GameConstants.PlatformName);
        }
    }
}
