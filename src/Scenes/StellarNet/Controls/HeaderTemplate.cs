/*
 * Header tab that enables exactly one of its two images, Active or Inactive.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine.UI;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class HeaderTemplate : ViewBase
    {
        public Image Inactive;
        public Image Active;

        public void SetActive(bool isActive)
        {
            Active.enabled = isActive;
            Inactive.enabled = !isActive;
        }
    }
}
