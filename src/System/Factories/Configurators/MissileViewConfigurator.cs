/*
 * Sets up missiles and lets player missiles fired close together share one radar. Each missile
 * with a Radar config gets its own radar child. For player missiles, MissileViewConfigurator keeps
 * a list of main radars for the current burst. A new missile that is near a main radar, rotated
 * similarly and using the same configuration reuses that radar and disables its own.
 * RadarShareInfo holds what is compared: the transform, the radar view and its config. Every
 * player radar is also added to one list, and that same list is handed to each missile view.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Scenes.Levels.Views.Weapons;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Factories.Configurators.Model;
using Assets.Scripts.System.Models.Weapons;
using UnityEngine;

namespace Assets.Scripts.System.Factories.Configurators
{
    /// <summary>
    /// A snapshot of one player missile's radar, used to decide whether a later missile may reuse
    /// it.
    /// </summary>
    public class RadarShareInfo
    {
        private const int RotationOffset = 50;
        private const int MaxDistanceToShare = 5;

        public Transform Transform { get; set; }
        public RadarView Radar { get; set; }
        public Radar Config { get; set; }
        public int Frame { get; set; }

        /// <summary>
        /// True when the two rotations differ by under 50 degrees; Quaternion.Angle gives the
        /// smallest angle between them, from 0 to 180.
        /// </summary>
        public bool RotationBetween(Transform t)
        {
            var angle = Quaternion.Angle(t.rotation, Transform.rotation);

            return angle < RotationOffset;
        }

        public bool CloseTo(Transform t)
        {
            // Converting to Vector2 drops z, so distance is measured in the XY plane; a missile
            // exactly 5 units away still counts as close.
            return Vector2.Distance(t.position, Transform.position) <= MaxDistanceToShare;
        }

        public bool IsCompatible(Radar configRadar)
        {
            // Unity's object check makes a destroyed radar count as absent, so a destroyed radar
            // is never shared.
            return Radar && Radar.Enabled && Config == configRadar;
        }
    }

    public class MissileViewConfigurator : ProjectileConfiguratorBase<MissileViewConfigOptions>
    {
        /// <summary>
        /// The main radars of the current burst; the list is cleared when a player missile arrives
        /// outside the frame window after the previous one.
        /// </summary>
        private readonly List<RadarShareInfo> _currMainRadars = new List<RadarShareInfo>();
        /// <summary>
        /// Every player missile radar recorded so far. The same list instance is handed to every
        /// missile view, player or not.
        /// </summary>
        private readonly List<RadarShareInfo> _allRadars = new List<RadarShareInfo>();

        private int _lastFrame;
        private const int RadarShareMaxFrames = 10;

        [Inject]
        public GameObjectController GameObjectController { get; set; }

        protected override void Configure(GameObject o, GameObjectCreatorParams param, MissileViewConfigOptions config)
        {
            base.Configure(o, param, config);
            var missileView = o.GetComponent<MissileView>();
            missileView.SetParameters(config.Weapon.Projectile);

            // Without a Radar config the missile gets no radar and takes no part in sharing.
            if (config.Radar == null)
            {
                return;
            }
          
            var radarView = GameObjectController.Instantiate<RadarView>(new GameObjectCreatorParams
            {
                Param = new RadarViewConfigOptions
                {
                    Radar = config.Radar
                },
                Name = "Radar",
                Parent = o,
                Position = o.transform.position,
                Rotation = o.transform.rotation,
                Tag = o.transform.tag,
                Layer = o.transform.tag + "Projectiles"
            });

            missileView.Radar = radarView;
            missileView.Radars = _allRadars;

            // Only player-tagged missiles take part in sharing; all other missiles keep their own
            // radar.
            if (param.Tag != "Player")
            {
                return;
            }

            var frame = Time.frameCount;
            var currentRadarInfo = CreateRadarInfo(radarView, o.transform, config.Radar, frame);

            // Sharing is tried when the previous player missile came less than 10 frames ago. With
            // the last missile at frame 100, a missile at frame 105 gives 110 > 105, so sharing is
            // tried; at frame 110 the test fails and a new burst starts.
            if (_lastFrame + RadarShareMaxFrames > frame)
            {
                //Exists a valid radar in _currMainRadars
                var currMainRadarView =
                    _currMainRadars.FirstOrDefault(r => r.IsCompatible(config.Radar) && r.RotationBetween(o.transform) && r.CloseTo(o.transform));

                if (currMainRadarView != null)
                {
                    missileView.SharedRadar = currMainRadarView.Radar;
                    // The new missile uses the main radar and switches its own radar off. Its info
                    // is still added to the all-radars list below.
                    radarView.Enabled = false;
                }
                else
                {
                    missileView.SharedRadar = radarView;
                    // No compatible main radar was found, so this missile's radar becomes another
                    // main radar for the burst.
                    _currMainRadars.Add(currentRadarInfo);
                }
            }
            else
            {
                // A new burst starts: earlier main radars are dropped and this radar becomes the
                // only main one.
                _currMainRadars.Clear();
                _currMainRadars.Add(currentRadarInfo);
            }
            
            _allRadars.Add(currentRadarInfo);
            // Updated for every player missile, so a steady stream of missiles keeps extending the
            // window.
            _lastFrame = frame;
        }

        private RadarShareInfo CreateRadarInfo(RadarView radarView, Transform oTransform, Radar config, int frame)
        {
            return new RadarShareInfo
            {
                Radar = radarView,
                Transform = oTransform,
                Config = config,
                Frame = frame,
            };
        }
    }
}
