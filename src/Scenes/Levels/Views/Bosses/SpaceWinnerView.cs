/*
 * Runs the whole boss as a set of worms, each an ordered list of parts from the head at index 0 to
 * the tail at the end, with a part view for each part in WinnerParts. When the model reports a
 * destroyed part, ReportPartDestroyed reshapes the worms. Losing an end part promotes the next
 * body part by respawning it as a head or tail, losing an inner body part splits the worm in two,
 * and a two-part worm is finished off. After each change, ConfigureWorm rescales speed, turning
 * force and fire period from the worm's length compared with the first worm's starting length.
 * Update reports the boss itself once its health reaches zero.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Models.Signals;
using Assets.Scripts.System;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Modules.Navigation;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class SpaceWinnerView : SpacecraftView
    {
        public SpaceWinner SpaceWinner;
        /// <summary>
        /// Length of the first worm when Start runs; every scaling factor divides by it, so a
        /// full-length worm has t = 1.
        /// </summary>
        private int _initialPartCount;

        [Inject] public SpacecraftTookDamageSignal SpacecraftTookDamageSignal { get; set; }
        [Inject] public SpawnController SpawnController { get; set; }
        private IShakingBehaviour _mainCamShakingBehaviour;

        public List<SpaceWinnerPartView> WinnerParts { get; private set; }

        public SpaceWinnerView()
        {
            // Created in the constructor so the list exists before Start runs.
            WinnerParts = new List<SpaceWinnerPartView>();
        }

        protected override void Start()
        {
            base.Start();
            // The sender of the event is ignored; only the destroyed part is passed on.
            SpaceWinner.OnPartDestroyed += (w, p) => ReportPartDestroyed(p);
            var firstWorm = SpaceWinner.Worms.First();
            _initialPartCount = firstWorm.Count;

            // Only the first worm is configured at start; later worms are configured as they are
            // created.
            ConfigureWorm(firstWorm);

            _mainCamShakingBehaviour = Camera.main.GetShakingBehaviour();
        }

        public void ReportPartDestroyed(SpaceWinnerPart winnerPart)
        {
            _mainCamShakingBehaviour.StartShake(CamShakeHelpers.Medium);
            var worm = winnerPart.Parent;

            // A worm of two parts is removed and cleared, and its remaining part is sent damage
            // equal to twice its health.
            if (winnerPart.Parent.Count == 2)
            {
                SpaceWinner.Worms.Remove(worm);
                var lastPart = worm.First(p => p != winnerPart);
                worm.Clear();
                SpacecraftTookDamageSignal.Dispatch(new DamageInfo
                {
                    Damage = lastPart.Health*2,
                    Target = lastPart
                });

                return;
            }

            //Destroying body part
            if (winnerPart.PartType == SpaceWinnerPartType.Body)
            {
                var winnerPartIdx = worm.IndexOf(winnerPart);
                // Losing the part right behind the head (index 1) or right in front of the tail
                // (Count-2) closes the gap. In a worm of 6, index 1 joins part 2 to part 0, and
                // index 4 joins part 5 to part 3. Any other index splits the worm.
                if (winnerPartIdx == 1)
                {
                    AttachNextPartToIndex(worm, 1);
                }
                else if (winnerPartIdx == worm.Count - 2)
                {
                    AttachNextPartToIndex(worm, worm.Count - 2);
                }
                else
                {
                    //need split
                    SpaceWinner.Worms.Remove(worm);
                    // In a worm of 7 losing index 3, parts 0 to 2 keep the old head and need a new
                    // tail, and parts 4 to 6 keep the old tail and need a new head. The destroyed
                    // part goes into neither worm.
                    var newWormTail = CreateWorm(worm, 0, winnerPartIdx);
                    var newWormHead = CreateWorm(worm, winnerPartIdx + 1, worm.Count);
                    worm.Clear();
                    SpawnHead(newWormHead);
                    SpawnTail(newWormTail);

                    SpaceWinner.Worms.Add(newWormHead);
                    SpaceWinner.Worms.Add(newWormTail);

                    ConfigureWorm(newWormHead);
                    ConfigureWorm(newWormTail);
                    return;
                }
            }
            else if (winnerPart.PartType == SpaceWinnerPartType.Head)
            {
                // A lost head makes the first body part the new head; a lost tail makes the last
                // body part the new tail.
                SpawnHead(worm);
            }
            else
            {
                SpawnTail(worm);
            }

            // The destroyed part leaves the view list and the worm only after the promotion, and
            // the shorter worm is then reconfigured.
            WinnerParts.Remove(GetWinnerPartView(winnerPart));
            worm.Remove(winnerPart);
            ConfigureWorm(worm);
        }

        /// <summary>
        /// Turns the last body part into the tail, replaces its view and attaches the new view to
        /// the part in front of it.
        /// </summary>
        private void SpawnTail(SpaceWinnerWorm wormWithHead)
        {
            var newTail = wormWithHead.Last(p => p.PartType == SpaceWinnerPartType.Body);
            newTail.PartType = SpaceWinnerPartType.Tail;
            Spawn(newTail);
            Attach(newTail, wormWithHead[wormWithHead.IndexOf(newTail) - 1]);
        }

        /// <summary>
        /// Turns the first body part into the head, replaces its view and reattaches the part
        /// behind it to the new head view.
        /// </summary>
        private void SpawnHead(SpaceWinnerWorm wormWithTail)
        {
            var newHead = wormWithTail.First(p => p.PartType == SpaceWinnerPartType.Body);
            newHead.PartType = SpaceWinnerPartType.Head;
            Spawn(newHead);
            Attach(wormWithTail[wormWithTail.IndexOf(newHead) + 1], newHead);
        }

        /// <summary>
        /// The new view takes the old view's sibling index and velocity, and the old view detaches
        /// and explodes. The old view leaves WinnerParts here, so Attach calls made after Spawn
        /// find the new view.
        /// </summary>
        private void Spawn(SpaceWinnerPart part)
        {
            var curPartView = GetWinnerPartView(part);
            var newPartView = SpawnController.SpawnSpaceWinnerPart(part, SpaceWinner, curPartView, this);
            var idx = curPartView.transform.GetSiblingIndex();
            newPartView.transform.SetSiblingIndex(idx);

            var rgbVelocity = curPartView.GetComponent<Rigidbody2D>().velocity;
            newPartView.GetComponent<Rigidbody2D>().velocity = rgbVelocity;

            curPartView.DetachAndExplode();
            WinnerParts.Remove(curPartView);
            WinnerParts.Add(newPartView);

            newPartView.Grow();
        }

        /// <summary>
        /// Moves the parts in the range from startIdx up to but not including endIdx into a new
        /// worm and points each part's Parent at it.
        /// </summary>
        private SpaceWinnerWorm CreateWorm(SpaceWinnerWorm old, int startIdx, int endIdx)
        {
            var newWorm = new SpaceWinnerWorm(SpaceWinner);

            for (int i = startIdx; i < endIdx; i++)
            {
                var part = old[i];
                part.Parent = newWorm;
                newWorm.Add(part);
            }
            return newWorm;
        }

        /// <summary>
        /// Needs parts on both sides of i: the part after i is attached to the part before it.
        /// </summary>
        private void AttachNextPartToIndex(SpaceWinnerWorm worm, int i)
        {
            var toConnectPart = worm.ElementAt(i + 1);
            var parentPart = worm.ElementAt(i - 1);

            Attach(toConnectPart, parentPart);
        }

        private void Attach(SpaceWinnerPart toConnectPart, SpaceWinnerPart parentPart)
        {
            var toConnectPartView = GetWinnerPartView(toConnectPart);
            var parentPartView = GetWinnerPartView(parentPart);
            toConnectPartView.AttachTo(parentPartView);
        }

        private void ConfigureWorm(SpaceWinnerWorm worm)
        {
            ConfigureHead(worm);

            var fireInterval = SpaceWinner.WinnerConfig.FireRateInterval;

            // All parts between the head and the tail get a fire period interpolated from Start to
            // End by length; with 10 starting parts, a worm of 5 gets the midpoint. Mathf.Lerp
            // clamps t to the range 0 to 1.
            foreach (var part in worm.Skip(1).Where(p => p.PartType != SpaceWinnerPartType.Tail))
            {
                part.EnemyFiringConfiguration.FirePeriod =
                    Mathf.Lerp(fireInterval.Start, fireInterval.End, (float) worm.Count/_initialPartCount);
            }

            // On equal lengths, the stable sort keeps the first such worm in Worms order. Heads of
            // every other worm may leave off following the player.
            var theBiggestWorm = SpaceWinner.Worms.OrderByDescending(w => w.Count).First();

            foreach (var hp in WinnerParts.Where(p => p.Part.IsHead))
            {
                hp.CanDivergeFromFollowingPlayer = (hp.Part.Parent != theBiggestWorm);
            }
        }

        /// <summary>
        /// The head must be a HeadSpaceWinnerView. InitialSpeed is set together with Speed, so a
        /// head that finishes growing returns to this length-scaled speed.
        /// </summary>
        private void ConfigureHead(SpaceWinnerWorm worm)
        {
            var head = worm.First();
            var headView = GetWinnerPartView(head);
            var headTorqueInterval = SpaceWinner.WinnerConfig.HeadTorqueInterval;
            var speedInterval = SpaceWinner.WinnerConfig.SpeedInterval;
            float t = (float) worm.Count/(float) _initialPartCount;
            head.InitialSpeed = head.Speed = Mathf.Lerp(speedInterval.Start, speedInterval.End, t);

            float torque = Mathf.Lerp(headTorqueInterval.Start, headTorqueInterval.End, t);
            headView.GetComponent<FollowTarget2NavigationModule>().Torque = torque;
            (headView as HeadSpaceWinnerView).Torque = torque;
        }

        /// <summary>
        /// Matches by reference on the model object and skips entries that Unity reports as null or
        /// destroyed; First throws if there is no view.
        /// </summary>
        private SpaceWinnerPartView GetWinnerPartView(SpaceWinnerPart toConnectPart)
        {
            return WinnerParts.First(p => p != null && (object) p.Spacecraft == toConnectPart);
        }

        private void Update()
        {
            if (SpacecraftTookDamageSignal == null)
            {
                return;
            }

            // Sent only once: clearing the signal makes every later Update return early.
            if (SpaceWinner.Health <= 0)
            {
                SpacecraftTookDamageSignal.Dispatch(new DamageInfo
                {
                    Target = SpaceWinner,
                    Damage = 1
                });
                SpacecraftTookDamageSignal = null;
            }
        }

        /// <summary>
        /// The composite view neither explodes nor blinks; its part views do that themselves.
        /// </summary>
        public override void Explode()
        {
        }

        public override void StartHitBlinking(float damage)
        {
        }
    }
}
