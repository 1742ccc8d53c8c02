/*
 * Switches the Hober Mallow main view into a randomly chosen single-fire or double-fire state, or
 * into idle; each new state is built from the given boss data.
 */
using UnityEngine;

using Assets.Scripts.Scenes.Levels.Views.Bosses;
using Assets.Scripts.Scenes.Levels.Models.Bosses.HoberMallow;

namespace Assets.Scripts.System.Helpers
{
    public static class HoberMallowHelpers
    {
        public static void GoToRandomMainSingleState(this HoberMallowMainView mainView, HoberMallowBossData bossData)
        {
            // Integer Random.Range excludes 3, so each of the three firing states has a
            // one-in-three chance. The default branch, which logs and falls back to idle, is
            // reached only if that range is widened.
            switch (Random.Range(0, 3))
            {
                case 0:
                    mainView.State = new HoberMallowLeftFire(bossData);
                    break;
                case 1:
                    mainView.State = new HoberMallowCenterFire(bossData);
                    break;
                case 2:
                    mainView.State = new HoberMallowRightFire(bossData);
                    break;
                default:
                    Debug.LogError("Hober Mallow could not reach desired firing state.");
                    mainView.GoToIdle(bossData);
                    break;
            }
        }

        public static void GoToRandomMainDoubleState(this HoberMallowMainView mainView, HoberMallowBossData bossData)
        {
            // Same one-in-three choice, here among the paired firing states; the fully qualified
            // Random is the same UnityEngine class used above.
            switch (UnityEngine.Random.Range(0, 3))
            {
                case 0:
                    mainView.State = new HoberMallowLeftRightFire(bossData);
                    break;
                case 1:
                    mainView.State = new HoberMallowCenterLeftFire(bossData);
                    break;
                case 2:
                    mainView.State = new HoberMallowCenterRightFire(bossData);
                    break;
                default:
                    Debug.LogError("Hober Mallow could not reach desired firing state.");
                    mainView.GoToIdle(bossData);
                    break;
            }
        }

        public static void GoToIdle(this HoberMallowMainView mainView, HoberMallowBossData bossData)
        {
            // Assigning State replaces whatever state the view held with a fresh idle state.
            mainView.State = new HoberMallowIdle(bossData);
        }
    }
}
