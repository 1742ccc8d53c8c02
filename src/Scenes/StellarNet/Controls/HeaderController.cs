/*
 * Keeps one header active at a time. Activating a header first deactivates the one activated
 * before it.
 */
using Assets.Scripts.IOToolkit.Views;
using UnityEngine;

namespace Assets.Scripts.Scenes.StellarNet.Controls
{
    public class HeaderController : ViewBase
    {
        private HeaderTemplate _lastActiveHeader;

        public void SetHeaderActive(GameObject header)
        {
            if (_lastActiveHeader != null)
            {
                _lastActiveHeader.SetActive(false);
            }

            // The given object must carry a HeaderTemplate, which becomes the new active header.
            _lastActiveHeader = header.GetComponent<HeaderTemplate>();
            _lastActiveHeader.SetActive(true);
        }
    }
}
