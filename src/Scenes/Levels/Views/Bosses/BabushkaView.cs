/*
 * Boss view that breaks apart when ejected. Awake gathers the top and bottom halves, the explosion
 * and the listed children, and collects their sprite renderers for hit blinking. Update ends each
 * invincibility window after half a second. Eject plays the explosion and its sound, sends the two
 * halves flying as free physics bodies and destroys the children.
 */
using System.Collections.Generic;
using Assets.Scripts.Scenes.Levels.Models.Bosses.Babushkas;
using Assets.Scripts.System.Services;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class BabushkaView : SpacecraftView, IEjectableView
    {
        private GameObject _top;
        private GameObject _bottom;
        private GameObject _explosion;

        public List<GameObject> Children;

        private List<SpriteRenderer> _renderers;

        private float _time;
        private float _invencibilityDuration = 0.5f;
        
        protected override void Awake()
        {
            base.Awake();

            // The children named Top, Bottom and Explosion must exist; otherwise reading
            // gameObject from a missing result throws.
            _top = transform.Find("Top").gameObject;
            _bottom = transform.Find("Bottom").gameObject;
            _explosion = transform.Find("Explosion").gameObject;

            _renderers = new List<SpriteRenderer>
            {
                _top.GetComponent<SpriteRenderer>(),
                _bottom.GetComponent<SpriteRenderer>()
            };

            foreach(var child in Children)
            {
                _renderers.Add(child.GetComponent<SpriteRenderer>());
                _renderers.AddRange(child.GetComponentsInChildren<SpriteRenderer>());
            }
        }

        protected override void Update()
        {
            if (Spacecraft.IsInvincible == true)
            {
                // The timer only advances while the spacecraft is invincible.
                _time += Time.deltaTime;

                // _time is reset when the window ends, so each invincible spell lasts the full
                // duration.
                if (_time >= _invencibilityDuration)
                {
                    Spacecraft.IsInvincible = false;
                    _time = 0f;
                }
            }

            base.Update();
        }

        public void Eject()
        {
            _explosion.SetActive(true);
            // The spacecraft model must be a Babushka for this cast to succeed.
            var explosionType = ((Babushka)Spacecraft).ExplosionType;
            AudioService.PlayExplosion(explosionType);
            
            // The halves fly in opposite directions along their local up axis.
            EjectPart(_top, _top.transform.up);
            EjectPart(_bottom, -_bottom.transform.up);
            
            foreach(var child in Children)
            {
                Destroy(child);
            }
        }

        private void EjectPart(GameObject part, Vector2 direction)
        {
            // Reparenting to this object's parent lets the halves move independently of this view.
            part.transform.parent = transform.parent;
            
            var body = part.AddComponent<Rigidbody2D>();
            body.angularDrag = 0.1f;
            // Each half gets a force of 300 along its direction and a torque of 50, with light
            // angular drag so the spin slows gradually.
            body.AddForce(direction * 300);
            body.AddTorque(50);
        }

        public override void StartHitBlinking(float damage)
        {
            foreach(var component in _renderers)
            {
				// Each renderer blinks in its own coroutine, so the top, bottom and all children
				// flash together.
				StartCoroutine(HitBlinking(component));

                Hit = true;
            }
        }
    }
}
