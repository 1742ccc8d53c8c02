/*
 * Main data context root for the splash screen scene, constructed with true for its base.
 */
using Assets.Scripts.Scenes.Components.MainData;

namespace Assets.Scripts.Scenes.SplashScreen.Contexts
{
    public class SplashScreenRoot : MainDataContext
    {
        public SplashScreenRoot() : base(true) { }

        private void Awake()
        {
        }
    }
}
