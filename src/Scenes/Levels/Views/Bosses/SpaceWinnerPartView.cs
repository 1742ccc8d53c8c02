/*
 * Drives one segment of a segmented boss: it follows the segment ahead through a position joint,
 * swings its claw sprites, blinks when hit and breaks into physics pieces when destroyed. Start
 * collects the sprites and claws and takes a swing phase from a static counter shared by all part
 * views, so each later part swings out of step with the ones before it. The owning boss view calls
 * AttachTo, Grow and DetachAndExplode as the chain is rebuilt. Grow sets a flag that FixedUpdate
 * checks every physics step, and while it is set the part scales up instead of swinging its claws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Services;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class SpaceWinnerPartView : SpacecraftView
    {
        /// <summary>
        /// Only renderers that have a sprite assigned, filled in Start; the same list feeds hit
        /// blinking, claw lookup and the explosion debris.
        /// </summary>
        private List<SpriteRenderer> _sprites = new List<SpriteRenderer>();
        /// <summary>
        /// Joint offsets picked in AttachTo: HeadDistance when the part ahead is a head,
        /// BodyDistance otherwise.
        /// </summary>
        public Vector2 HeadDistance;
        public Vector2 BodyDistance;
        /// <summary>
        /// Delay is added to Time.time in the claw swing. DelayCommon is static and grows by 80 on
        /// every Start, so parts built in turn get 80, 160, 240 and so on.
        /// </summary>
        public float Delay;
        public static float DelayCommon = 80f;

        private PositionJointNavigationModule _joint;
        private SpaceWinnerPartView _attachedPart;

        /// <summary>
        /// Null for heads and after DetachAndExplode, which stops the claw swing in FixedUpdate.
        /// </summary>
        private List<GameObject> _claws;

        private const float DelayStep = 40f;

        public SpaceWinnerPart Part
        {
            get { return Spacecraft as SpaceWinnerPart; }
        }

        /// <summary>
        /// Set by the boss view: true for heads that do not lead the longest worm.
        /// </summary>
        public bool CanDivergeFromFollowingPlayer { get; set; }

        protected override void Start()
        {
            base.Start();

            // The joint only exists from here on, so an AttachTo call made before Start just
            // stores the target, and Start applies it again now.
            _joint = GetComponent<PositionJointNavigationModule>();

            if (_attachedPart != null && _joint != null)
            {
                AttachTo(_attachedPart);
            }

            _sprites =
                GetComponentsInChildren<SpriteRenderer>()
                    .Where(sr => sr.sprite != null)
                    .ToList();

            // A part's own body sprite sits on a GameObject named after its part type, for example
            // "Tail"; every other sprite on a non-head part counts as a claw.
            if (Part.PartType != SpaceWinnerPartType.Head)
            {
                _claws = _sprites
                    .Select(sr => sr.gameObject)
                    .Where(go => go.name != Part.PartType.ToString())
                    .ToList();
            }

            // Delay is taken before the shared counter moves on, so the first part gets 80 and the
            // next 160.
            Delay = DelayCommon;
            DelayCommon += DelayStep*2;
        }

        /// <summary>
        /// Stores the part ahead even without a joint, so Start or DetachAndExplode can use it
        /// later. A head target makes the joint follow the head's first child transform with
        /// HeadDistance; any other target uses the part itself with BodyDistance.
        /// </summary>
        public void AttachTo(SpaceWinnerPartView partView)
        {
            _attachedPart = partView;

            if (_joint == null)
            {
                return;
            }

            var winner = partView.Part;

            _joint.AttachedObject = partView.gameObject;
            var relativePos = BodyDistance;

            if (winner.IsHead)
            {
                relativePos = HeadDistance;
                _joint.AttachedObject = partView.gameObject.transform.GetChild(0).gameObject;
            }

            _joint.RelativePosition = relativePos;
        }

        /// <summary>
        /// True from Grow until GrowUpdate reaches full scale.
        /// </summary>
        private bool _isGrowing;

        private float _endtime;
        private const float GrowAnimationTime = 12;

        /// <summary>
        /// While growing, only scaling runs and the claws keep their last rotation.
        /// </summary>
        private void FixedUpdate()
        {
            if (_isGrowing)
            {
                GrowUpdate();
                return;
            }

            if (_claws == null)
            {
                return;
            }

            int i = 0;
            foreach (var claw in _claws)
            {
                // Claws 0 and 1 use Delay and later claws use Delay minus 20, so with Delay 160
                // claw 2 uses 140. The sign runs -1, +1, -1, +1, so the claws of each pair swing
                // in mirror image.
                float delayToApply = (i <= 1) ? Delay : Delay - DelayStep/2;
                var sign = i++%2 != 0 ? 1 : -1;
                // Up to 30 degrees each way; Mathf.Sin takes radians, so at a factor of 10 one
                // full swing takes about 0.63 seconds.
                var angle = Mathf.Sin((Time.time + delayToApply)*10)*30*sign;
                var newRot = Quaternion.Euler(0, 0, angle);

                // The swing is combined with the part's own rotation, so it stays relative to the
                // direction the part faces.
                claw.transform.rotation = newRot*gameObject.transform.rotation;
            }
        }

        /// <summary>
        /// Hit is set even when there are no sprites; otherwise one blinking coroutine starts for
        /// each sprite.
        /// </summary>
        public override void StartHitBlinking(float damage)
        {
            Hit = true;
            if (_sprites == null)
            {
                return;
            }

            foreach (var sp in _sprites)
            {
                StartCoroutine(HitBlinking(sp));
            }
        }

        protected override MiscSound GetHitSound()
        {
            return MiscSound.SpaceWinnerDamage;
        }

        public void DetachAndExplode()
        {
            StartCoroutine(DoDetachAndExplode());
        }

        /// <summary>
        /// The direction is read before the joint is switched off and points from this part toward
        /// the part it was attached to, so _attachedPart must be set. It is not normalised, so a
        /// part farther away gets a stronger push.
        /// </summary>
        private IEnumerator DoDetachAndExplode()
        {
            var speed = Spacecraft.Speed;
            Vector3 dirVector = (_attachedPart.transform.position - transform.position);

            if (_joint != null)
            {
                _joint.enabled = false;
            }

            // For 0.8 seconds the part drifts with its joint off but keeps its colliders, then the
            // colliders go off and it is pushed.
            yield return new WaitForSeconds(0.8f);

            foreach (var coll2d in GetComponentsInChildren<Collider2D>())
            {
                coll2d.enabled = false;
            }

            foreach (var rgb in GetComponentsInChildren<Rigidbody2D>())
            {
                // Each body gets an impulse from GetRequiredAcceleraton of the part's speed and
                // that body's drag, along the unnormalised direction.
                rgb.AddForce(PhysicsHelpers.GetRequiredAcceleraton(speed, rgb.drag)*dirVector, ForceMode2D.Impulse);
            }

            // Claws stop swinging now, one second before the explosion.
            _claws = null;
            
            yield return new WaitForSeconds(1);

            Explode();
        }

        public override void Explode()
        {
            StartExploding();
        }

        /// <summary>
        /// Needs an Animator and a Rigidbody2D on the root. A head first swaps in a head explosion
        /// controller loaded from Resources. Every sprite then becomes a separate Rigidbody2D with
        /// the root's velocity, drag 1, a random impulse of -10 to 10 on each axis and a random
        /// spin, so the pieces scatter.
        /// </summary>
        private void StartExploding()
        {
            var anim = GetComponent<Animator>();

            if (Part.IsHead)
            {
                var expCont =
                    Resources.Load(
                        "Animations/Animations Controller/Bosses/Space Winner/SpaceWinnerHeadExplosionController");
                anim.runtimeAnimatorController = (RuntimeAnimatorController) expCont;
            }

            var mover = GetComponent<FollowTarget2NavigationModule>();

            if (mover != null)
            {
                mover.enabled = false;
            }

            Rigidbody2D rBody = GetComponent<Rigidbody2D>();

            foreach (var spriteRenderer in _sprites)
            {
                var r = spriteRenderer.gameObject.AddComponent<Rigidbody2D>();
                r.velocity = rBody.velocity;

                var col = spriteRenderer.gameObject.GetComponent<Collider2D>();

                if (col != null)
                {
                    col.enabled = false;
                }

                r.drag = 1;
                r.AddForce(new Vector2(Random.Range(-10f, 10f), Random.Range(-10f, 10f)), ForceMode2D.Impulse);
                r.AddTorque(Random.Range(-10f, 10f), ForceMode2D.Impulse);
            }

            // The first sprite in collection order is hidden while the rest fly apart.
            if (_sprites.Count > 0)
            {
                _sprites[0].enabled = false;
            }

            if (AudioService != null)
            {
                AudioService.PlayMiscSound(MiscSound.SpaceWinnerExplosion);
            }

            anim.SetTrigger("isDead");
        }

        /// <summary>
        /// Each step moves the scale by Time.deltaTime*2 of the remaining gap; at the default 0.02
        /// step, a scale of 0.5 becomes 0.52. At 0.95 it snaps to 1 and head navigation is
        /// restored.
        /// </summary>
        private void GrowUpdate()
        {
            var ls = gameObject.transform.localScale;
            if (Math.Abs(ls.x) >= 0.95)
            {
                gameObject.transform.localScale = new Vector3(1, 1, 1);
                SetNavigationIfHead(true);
                _isGrowing = false;
            }
            else
            {
                gameObject.transform.localScale = Vector3.Lerp(gameObject.transform.localScale, new Vector3(1, 1, 1),
                    Time.deltaTime*2);
                // Past 0.8 the sprites go back from order -1 to 0, so a small part draws behind
                // its neighbours.
                if (gameObject.transform.localScale.x > (0.8f))
                {
                    SetSortingOrder(0);
                }
            }
        }

        /// <summary>
        /// The part starts at zero scale and sorting order -1, and a head has its speed reversed
        /// until growth ends.
        /// </summary>
        public void Grow()
        {
            SetNavigationIfHead(false);
            SetSortingOrder(-1);
            gameObject.transform.localScale = new Vector3(0, 0, 0);
            _endtime = Time.time + GrowAnimationTime;
            _isGrowing = true;
        }

        /// <summary>
        /// Only heads are affected, and they need a FollowTarget2NavigationModule. False negates
        /// the current speed and turns off rotation; true restores InitialSpeed.Value and turns
        /// rotation back on.
        /// </summary>
        private void SetNavigationIfHead(bool moveToTarget)
        {
            if (Part.PartType != SpaceWinnerPartType.Head)
            {
                return;
            }

            if (moveToTarget)
            {
                Spacecraft.Speed = Spacecraft.InitialSpeed.Value;
            }
            else
            {
                Spacecraft.Speed = -Spacecraft.Speed;
            }

            GetComponent<FollowTarget2NavigationModule>().DisableRotation = !moveToTarget;
        }

        private void SetSortingOrder(int order)
        {
            foreach (SpriteRenderer spriteRenderer in gameObject.GetComponentsInChildren<SpriteRenderer>().Reverse())
            {
                spriteRenderer.sortingOrder = order;
            }
        }
    }
}
