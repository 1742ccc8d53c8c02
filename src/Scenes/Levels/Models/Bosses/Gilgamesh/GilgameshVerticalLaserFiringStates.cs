/*
 * Vertical laser patterns built on the base's FireLaserWithDuration. They fire lasers at 180° from
 * the top-centre point shifted by ±4.25 in x; the cross state combines these with horizontal
 * lasers from the right-centre point shifted by ±3 in y.
 */
using System.Collections;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
    public class GilgameshVerticalEdgeLaserFiringState : GilgameshLaserFiringStateBase
    {
        private const float Duration = 3f;

        public override IEnumerator Activate()
        {
            base.Activate();
            
            var point = ScreenHelpers.MiddleTopCloseStaticPoint;
            var step = new Vector2(4.25f, 0);
            // The right laser is not awaited; the left one starts 0.2 s later and Activate waits
            // for it, ending at 3.2 s.
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(point + step, Quaternion.Euler(0, 0, 180), Duration));
            yield return new WaitForSeconds(0.2f);
            yield return WeaponsModuleView.StartCoroutine(
                FireLaserWithDuration(point - step, Quaternion.Euler(0, 0, 180), Duration));
        }
    }
    
    public class GilgameshVerticalCrossLasersFiringState : GilgameshLaserFiringStateBase
    {
        private const float Duration = 3f;

        public override IEnumerator Activate()
        {
            base.Activate();
            
            var pointV = ScreenHelpers.MiddleTopCloseStaticPoint;
            var pointH = ScreenHelpers.MiddleRightCloseStaticPoint;
            var stepV = new Vector2(4.25f, 0);
            var stepH = new Vector2(0, 3);
            // These vertical lasers last 6 s rather than Duration, so they are still on when the
            // horizontal pair fires at 3.15 s and 3.3 s; all four overlap until 6.0 s.
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(pointV + stepV, Quaternion.Euler(0, 0, 180), 6));
            yield return new WaitForSeconds(0.15f);
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(pointV - stepV, Quaternion.Euler(0, 0, 180), 6));
            yield return new WaitForSeconds(Duration);
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(pointH + stepH, Quaternion.Euler(0, 0, 90), Duration));
            yield return new WaitForSeconds(0.15f);
            // Awaiting the last horizontal laser ends Activate at 6.3 s, after the vertical lasers
            // have stopped at 6.0 s and 6.15 s.
            yield return WeaponsModuleView.StartCoroutine(
                FireLaserWithDuration(pointH - stepH, Quaternion.Euler(0, 0, 90), Duration));
        }
    }
}
