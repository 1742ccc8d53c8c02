/*
 * Three horizontal laser patterns. Each Activate clears the tracked laser list through the base,
 * then starts timed lasers with FireLaserWithDuration; it launches all but the last without
 * waiting and yields on the last, so Activate ends when that laser stops. Positions derive from
 * the right-centre screen point, shifted by ±3 in y or mirrored through the origin by negation.
 */
using System.Collections;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh
{
    public class GilgameshHorizontalEdgeLaserFiringState : GilgameshLaserFiringStateBase
    {
        private const float Duration = 3f;

        public override IEnumerator Activate()
        {
            // The base Activate is a plain method rather than an iterator, so this call runs at
            // once and clears the list; its null result is discarded.
            base.Activate();
            
            var point = ScreenHelpers.MiddleRightCloseStaticPoint;
            var step = new Vector2(0, 3);
            // Not awaited, so this laser runs alongside the next one; the lower laser starts 0.2 s
            // later and ends at 3.2 s, just after the upper one stops at 3.0 s.
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(point + step, Quaternion.Euler(0, 0, 90), Duration));
            yield return new WaitForSeconds(0.2f);
            yield return WeaponsModuleView.StartCoroutine(
                FireLaserWithDuration(point - step, Quaternion.Euler(0, 0, 90), Duration));
        }
    }
    
    public class GilgameshHorizontalCentralLaserFiringState : GilgameshLaserFiringStateBase
    {
        private const float Duration = 2f;

        public override IEnumerator Activate()
        {
            base.Activate();
            
            var point = ScreenHelpers.MiddleRightCloseStaticPoint;
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(point, Quaternion.Euler(0, 0, 90), Duration));
            yield return new WaitForSeconds(2);
            // Negating the point mirrors it to the left side, fired at -90°; it starts at 2 s, as
            // the first laser stops, so Activate takes 4 s.
            yield return WeaponsModuleView.StartCoroutine(
                FireLaserWithDuration(-point, Quaternion.Euler(0, 0, -90), Duration));
        }
    }
    
    public class GilgameshHorizontalAllLaserFiringState : GilgameshLaserFiringStateBase
    {
        private const float Duration = 2f;

        public override IEnumerator Activate()
        {
            base.Activate();
            
            var point = ScreenHelpers.MiddleRightCloseStaticPoint;
            var step = new Vector2(0, 3);
            // Timeline: upper laser at 0 s and lower at 0.1 s, both off by 2.1 s; the centre laser
            // runs from 2.1 to 4.1 s, then the mirrored one from 4.1 to 6.1 s, when Activate ends.
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(point + step, Quaternion.Euler(0, 0, 90), Duration));
            yield return new WaitForSeconds(0.1f);
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(point - step, Quaternion.Euler(0, 0, 90), Duration));
            yield return new WaitForSeconds(Duration);
            WeaponsModuleView.StartCoroutine(FireLaserWithDuration(point, Quaternion.Euler(0, 0, 90), Duration));
            yield return new WaitForSeconds(Duration);
            yield return WeaponsModuleView.StartCoroutine(
                FireLaserWithDuration(-point, Quaternion.Euler(0, 0, -90), Duration));
        }
    }
}
