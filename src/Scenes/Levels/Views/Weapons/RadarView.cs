/*
 * Gives a weapon a cone-shaped trigger area. Setup switches the object on and then, either at once
 * or after the radar's activation delay, reshapes the required PolygonCollider2D into a fan. The
 * Enabled setter picks a physics layer from the object's tag, and Start copies that tag from the
 * parent. Collision dispatch only passes stay events from objects named "Player".
 */
using Assets.Scripts.IOToolkit.Helpers;
using Assets.Scripts.IOToolkit.Views;
using Assets.Scripts.System.Models.Weapons;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Weapons
{
    [RequireComponent(typeof(PolygonCollider2D))]
    public class RadarView : CollisionAwareView
    {
        private PolygonCollider2D _radar;
        public GameObject Target;

        public Radar Radar { get; set; }

        private bool _enabled;

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                gameObject.SetActive(value);
                gameObject.layer = !_enabled ? LayerMask.NameToLayer("UI") :
                gameObject.tag == "Player" ? LayerMask.NameToLayer("PlayerProjectiles") :
                LayerMask.NameToLayer("EnemyProjectiles");
            }
        }

        protected override void Awake()
        {
            base.Awake();
            _radar = GetComponent<PolygonCollider2D>();
        }

        protected override void Start()
        {
            transform.tag = transform.parent.tag;
        }

        public void Setup(Radar radar)
        {
            Enabled = true;
            Target = null;
            if (radar.ActivationDelay == 0)
                StartRadar(radar);
            else
                StartCoroutine(WaitAndStartRadar(radar));
        }

        private IEnumerator WaitAndStartRadar(Radar radar)
        {
            yield return new WaitForSeconds(radar.ActivationDelay);
            StartRadar(radar);
        }

        private void StartRadar(Radar radar)
        {
            // Points 1 to 5 sweep an arc of radius Range from plus to minus the half angle in
            // quarter-angle steps, and the apex at the origin closes both ends. With Angle 90 and
            // Range 10 they are (7.07, 7.07), (3.83, 9.24), (0, 10), (-3.83, 9.24) and (-7.07,
            // 7.07), so the cone opens along local +Y.
            var angle = radar.Angle * Mathf.Deg2Rad * 0.5f;
            var points = new Vector2[7];
            points[0] = new Vector2(0, 0);
            points[6] = new Vector2(0, 0);
            for (var i = 1; i < 6; i++)
            {
                points[i] = new Vector2((radar.Range * Mathf.Sin(angle * (1 - 0.5f * (i - 1)))),
                    (radar.Range * Mathf.Cos(angle * (1 - 0.5f * (i - 1)))));
            }
            // Radar is assigned only when the shape is built, so during an activation delay it
            // still holds the previous radar.
            Radar = radar;
            _radar.SetPath(0, points);
        }

        public override bool CanDispatchOnTriggerStayCollision(GameObject go)
        {
            return go.name == "Player";
        }
        public override bool CanDispatchOnTriggerEnterCollision(GameObject go)
        {
            return false;
        }

        protected override void OnTriggerStay2D(Collider2D otherCollider2D)
        {
        }
    }
}
