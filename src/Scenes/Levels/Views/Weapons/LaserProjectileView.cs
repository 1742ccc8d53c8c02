/*
 * Laser beam built from the child objects Laser_end and Laser_body, extending from this object
 * along its up axis. Each physics step its reach grows by speed times the step, up to
 * _maxDistance. A non-destructive weapon draws the beam at its full current reach. Otherwise three
 * rays are cast against a layer mask and the beam stops at the first hit. The end child is placed
 * at the stop point, and the body is stretched in y to span the distance.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.Levels.Views;
using static Assets.Scripts.System.Models.Layers;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    public class LaserProjectileView : DamageOverTimeProjectileView
    {
        /// <summary>
        /// Defaults, replaced only by nonzero Range or Speed in SetParameters.
        /// </summary>
        private float _maxDistance = 30f;
        private float _speed = 70f;
        /// <summary>
        /// Current reach. A raycast hit resets it to the hit depth, and it grows again from there
        /// on later steps.
        /// </summary>
        private float _currentDistance;
        protected GameObject EndGameObject;
        protected GameObject BodyGameObject;
        private SpriteRenderer _bodyRenderer;
        private Transform _bodyTransform;
        /// <summary>
        /// Half the body collider's x size, used to offset the ray starts.
        /// </summary>
        private float _bodyBoxCollider2DExtentX;
        /// <summary>
        /// Layer names that survive the parent-layer filter in UpdateLayers, turned into
        /// _layerMask.
        /// </summary>
        private readonly List<string> _layers = new List<string>();
        private int _layerMask;

        protected override void Start()
        {
            base.Start();
            // Requires children named exactly Laser_end and Laser_body.
            EndGameObject = transform.Find("Laser_end").gameObject;
            BodyGameObject = transform.Find("Laser_body").gameObject;
            _bodyRenderer = BodyGameObject.GetComponent<SpriteRenderer>();
            _bodyTransform = BodyGameObject.transform;
            _bodyBoxCollider2DExtentX = BodyGameObject.GetComponent<BoxCollider2D>().size.x/2f;
            UpdateLayers();
            UpdateColor();
            ScaleLaserWithRaycasts();
        }

        private void FixedUpdate()
        {
            if (_currentDistance < _maxDistance)
            {
                // At the default 70 units per second with a 0.02 s step, reach grows 1.4 per step.
                // After 22 steps it reaches 30.8, and the next step clamps it to 30.
                _currentDistance += _speed*UnityEngine.Time.fixedDeltaTime;
            }
            else
            {
                _currentDistance = _maxDistance;
            }

            if (Weapon.NonDestructive)
            {
                ScaleLaser(transform.position + transform.up*_currentDistance);
            }
            else if (EndGameObject != null & BodyGameObject != null)
            {
                ScaleLaserWithRaycasts();
            }
        }

        private void ScaleLaserWithRaycasts()
        {
            // Order matters: +90, then -90, then 0. The first ray that hits sets the beam, even if
            // a later ray would hit closer.
            if (FireRaycast(90))
                return;
            if (FireRaycast(-90))
                return;
            if (FireRaycast(0))
                return;
            ScaleLaser(transform.position + transform.up * _currentDistance);
        }

        private bool FireRaycast(float angle)
        {
            // The ray starts at this position plus an offset, which is the up axis scaled by the
            // half-width and turned by angle.
            var off =   QuaternionHelpers.AngleAxis2D(angle) * (transform.up * _bodyBoxCollider2DExtentX);
            var raycast = Physics2D.Raycast(transform.position +off, transform.up, _currentDistance, _layerMask);
            if (raycast)
            {
                // Subtracting the offset moves the hit back onto the line through this object, so
                // the end sits at the hit depth on that line.
                var diff = raycast.point - (Vector2) off;
                _currentDistance = Vector2.Distance(transform.position, diff);
                SetEndPosition(diff);
                // The body length is measured to the raw hit point, not the shifted one.
                SetLenght(raycast.point);
            }
            return raycast.collider != null;
        }

        private void ScaleLaser(Vector2 point)
        {
            SetEndPosition(point);
            SetLenght(point);
        }

        private void SetEndPosition(Vector2 point)
        {
            if (EndGameObject)
            {
                EndGameObject.transform.position = point;
            }
        }

        private void SetLenght(Vector2 point)
        {
            // The y scale is the distance over the sprite height; 6 units with a height of 2 gives
            // 3. Distance is measured from the body's own position.
            var distance = Vector2.Distance(_bodyTransform.position, point);
            var scale = _bodyTransform.localScale;
            float spriteHeight = _bodyRenderer.sprite.bounds.size.y;
            scale.y = distance / spriteHeight;
            _bodyTransform.localScale = scale;
        }

        public void SetParameters(Projectile projectile)
        {
            // A zero value leaves the field default in place.
            if (projectile.Speed != 0)
            {
                _speed = projectile.Speed;
            }

            if (projectile.Range != 0)
            {
                _maxDistance = projectile.Range;
            }
        }

        /// <summary>
        /// Destroys the beam immediately; GilgameshLaserProjectileView overrides this to close its
        /// gate instead.
        /// </summary>
        public virtual void Deactivate()
        {
            _currentDistance = 0;
            Destroy(gameObject);
        }

        private void UpdateLayers()
        {
            // The parent's layer picks the ray layer set; Player and Drones parents use the player
            // set.
            string parentLayer = LayerMask.LayerToName(gameObject.transform.parent.gameObject.layer);
            string[] collisionMask = Composite.LaserRaycast;
            if (parentLayer == "Player" || parentLayer == "Drones")
            {
                collisionMask = Composite.LaserPlayerRaycast;
            }

            foreach (string mask in collisionMask)
            {
                // The parent's own layer is left out, so the beam does not stop on objects in its
                // shooter's layer.
                if (LayerMask.NameToLayer(mask) != transform.parent.gameObject.layer)
                {
                    _layers.Add(mask);
                }
            }
            _layerMask = LayerMask.GetMask(_layers.ToArray());
        }

        private void UpdateColor()
        {
            // Only beams tagged Enemy are recoloured, unless IgnoreColorChange is set. Root, body
            // and end sprites all take EnemyOverlayColor.
            if (transform.tag != "Enemy" || IgnoreColorChange) return;
            GetComponent<SpriteRenderer>().color = EnemyOverlayColor;
            _bodyRenderer.color = EnemyOverlayColor;
            EndGameObject.GetComponent<SpriteRenderer>().color = EnemyOverlayColor;
        }
    }
}
