/*
 * Shows a boss badge that reflects how often the selected spacecraft has killed one boss. Start
 * hides the badge, then binds to the selection. Each selection change switches off the child
 * animators and sprite renderers, reads the kill count for that spacecraft and boss, and picks the
 * hidden, bronze, silver or gold sprite. For a ranked badge it then starts a coroutine that turns
 * the matching animations on after short random delays.
 */
using System.Collections;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.ViewModels;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Scenes.Components.Ui
{
    public class BadgeView : ViewBase
    {
        public Image BadgeImage;

        private Animator[] _animators;
        private SpriteRenderer[] _spriteRenderers;
        private Spacecraft _currSpacecraft;
        public string HiddenBadgeName = "None";
        public string BaseBadgeSpriteName = "BaseBadgeSprites";
        public string BossName = string.Empty;

        [Inject]
        public MetricsController MetricsController { get; set; }

        [Inject]
        public SelectionViewModel SelectionViewModel { get; set; }

        protected override void Start()
        {
            base.Start();

            // Without a boss name or a hidden-badge sprite name, the view keeps its initial look
            // and never binds to the selection.
            if (string.IsNullOrEmpty(BossName) || string.IsNullOrEmpty(HiddenBadgeName)) { return; }

            _animators = GetComponentsInChildren<Animator>();
            _spriteRenderers = GetComponentsInChildren<SpriteRenderer>();

            SetDefaultSprite();

            Binder.Bind(SelectionViewModel, "CurrentSelectedSpacecraft", (SelectionViewModel vm) =>
            {
                // Animations are switched off first so that the previous spacecraft's badge
                // animation does not carry over to the new selection.
                SetEnableOnObjects(_animators, false);

                _currSpacecraft = vm.CurrentSelectedSpacecraft;

                if (_currSpacecraft == null) { SetDefaultSprite(); return; }

                var numberOfKills = MetricsController.Metrics.PlayerMetrics.SpacecraftRelatedMetrics.GetNrOfTimesThatBossWasKilled(_currSpacecraft, BossName);

                if (numberOfKills == 0) { SetDefaultSprite(); return; }

                var badgeType = string.Empty;
                // Rank thresholds: 5 or more kills is gold, 3 or 4 is silver, and 1 or 2 is
                // bronze; for example, 4 kills gives silver.
                if (numberOfKills >= 5) { badgeType = "gold"; }
                else if (numberOfKills >= 3) { badgeType = "silver"; }
                else { badgeType = "bronze"; }

                SetBossSprite(badgeType);
                StartCoroutine(EnableAnimatorsAfterRandomTime(_animators, badgeType, _currSpacecraft));
            }, true);
        }

        private void SetDefaultSprite()
        {
            SetEnableOnObjects(_animators, false);
            SetSprite(BaseBadgeSpriteName, HiddenBadgeName);
        }

        private void SetSprite(string baseName, string name)
        {
            BadgeImage.sprite = BadgeHelpers.GetBossBadge(baseName, name);
        }

        private void SetBossSprite(string rank)
        {
            SetSprite(BossName, rank);
        }

        /// <summary>
        /// Runs the two SetAnimator waits one after the other, so the second animation starts after
        /// both delays. It indexes animators and sprite renderers 0 and 1, so the children must
        /// supply at least two of each.
        /// </summary>
        IEnumerator EnableAnimatorsAfterRandomTime(Animator[] animators, string badgeType, Spacecraft currSpacecraft)
        {
            yield return SetAnimator(badgeType, _animators[0], currSpacecraft, _spriteRenderers[0]);
            yield return SetAnimator(badgeType, _animators[1], currSpacecraft, _spriteRenderers[1]);
        }

        private IEnumerator SetAnimator(string badgeType, Animator ani, Spacecraft currSpacecraft, SpriteRenderer r)
        {
            // With int arguments, Random.Range excludes the upper bound, so each wait is 0 or 1
            // second.
            yield return new WaitForSeconds(Random.Range(0, 2));
            // If the selection changed during the wait, this coroutine stops so it cannot animate
            // the newer spacecraft's badge.
            if (_currSpacecraft != currSpacecraft) { yield break; }
            ani.enabled = r.enabled = true;
            ani.SetBool(badgeType, true);
        }

        /// <summary>
        /// All three rank flags are cleared on every animator, so only the rank set afterwards by
        /// SetAnimator is active.
        /// </summary>
        private void SetEnableOnObjects(Animator[] animators, bool val)
        {
            foreach (var a in animators)
            {
                a.SetBool("gold", false);
                a.SetBool("silver", false);
                a.SetBool("bronze", false);
                a.enabled = val;
            }

            foreach (var r in _spriteRenderers)
            {
                r.enabled = val;
            }
        }

    }
}
