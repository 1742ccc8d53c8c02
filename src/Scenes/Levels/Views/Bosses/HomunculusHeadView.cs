/*
 * Drives the homunculus head: it grows a chain of neck segments behind itself, opens and closes
 * with looping fire audio while its weapon module is firing, and collapses the neck before
 * exploding once the parent belly explodes. Start records the spawn pose and creates the first
 * segment attached to the head. Each later segment is spawned at that pose and attached to the
 * previous one, so the chain lengthens as the head moves away. Update reads Exploding from a
 * HomunculusBelly on the parent transform, so the head must be spawned under the belly.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.System.Behaviours;
using Assets.Scripts.System.Helpers;
using Assets.Scripts.System.Models;
using Assets.Scripts.System.Modules.Navigation;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses {
    public class HomunculusHeadView : HomunculusPartView {
        /// <summary>
        /// Segment creation stops once _nrOfParts exceeds this value, which also sets the width
        /// taper in CreateJoint.
        /// </summary>
        private const int MaxParts = 180;
        /// <summary>
        /// A new segment is added whenever the newest one has drifted more than this from the spawn
        /// position.
        /// </summary>
        private const float Distance = 0.04f;
        private GameObject _lastNeck;
        private Vector3 _spawnPosition;
        private Quaternion _initialRotation;
        private int _nrOfParts;
        private readonly List<SpriteRenderer> _necks = new List<SpriteRenderer>();
        private EnemyWeaponsModuleView _weaponModule;
        private Animator _animator;
        private HomunculusBelly _bellyInstance;
        private bool _isOpen;

        protected override void Start() {
            base.Start();
            _lastNeck = gameObject;
            _spawnPosition = gameObject.transform.position;
            _initialRotation = gameObject.transform.rotation;

            var joint = CreateJoint();
            joint.RelativePosition = new Vector2(0, 0);
            _weaponModule = GetComponent<EnemyWeaponsModuleView>();
            _animator = GetComponent<Animator>();
            _bellyInstance = transform.parent.GetComponent<HomunculusBelly>();
        }

        protected override IEnumerator HitBlinking(SpriteRenderer sRenderer) {
            yield return base.HitBlinking(sRenderer);
        }

        private PositionJointNavigationModule CreateJoint() {
            var go = (GameObject) Instantiate(Resources.Load("Spacecrafts/Bosses/Homunculus/HomunculusHeadNeck"), _spawnPosition, _initialRotation);
            go.AddParent(gameObject.transform.parent.gameObject);

            var joint = go.GetComponent<PositionJointNavigationModule>();

                _nrOfParts++;
            
            var angleLimit = 1;
            // Segments narrow along the chain: the first has x scale 179/180, and the 90th has
            // 90/180 = 0.5.
            go.transform.localScale = new Vector3((MaxParts - _nrOfParts) / (float) MaxParts, 1, 1);
            joint.MinAngle = -angleLimit;
            joint.MaxAngle = angleLimit;

            ConfigureNeckPart(joint);

            _necks.Add(go.GetComponent<SpriteRenderer>());

            _lastNeck = go;

            return joint;
        }

        private void ConfigureNeckPart(PositionJointNavigationModule joint) {
            joint.AttachedObject = _lastNeck.gameObject;
        }

        private void Update() {
            if (Exploding) {
                return;
            }

            // Once Exploding becomes true here, later frames return at the top, so StartExploding
            // is started only once.
            Exploding = _bellyInstance.Exploding;

            if (Exploding) {
                StartCoroutine(StartExploding());
            }

            HandleHeadVisual();

            if (_nrOfParts > MaxParts) {
                return;
            }

            var dist = Vector2.Distance(_spawnPosition, _lastNeck.transform.position);
            if (dist > Distance) {
                CreateJoint();
            }
        }

        private IEnumerator StartExploding() {
            // Reversed copy, so the newest segments play their death animation first, one every
            // 0.005 s, before the head explodes through HomunculusPartView.Explode.
            var nects = _necks.ToList();
            nects.Reverse();
            var idx = 0;

            // These components are destroyed before the collapse. HandleHeadVisual is not reached
            // again, because Update returns early while exploding.
            Destroy(GetComponent<LookAtBehaviour>());
            Destroy(GetComponent<EnemyWeaponsModuleView>());

            foreach (var neck in nects) {
                neck.gameObject.GetComponent<Animator>().SetTrigger("isDead");
                yield return new WaitForSeconds(0.005f);
            }

            base.Explode();
        }

        private void HandleHeadVisual() {
            if (_weaponModule == null) {
                return;
            }

            // _isOpen makes this edge-triggered: the open trigger and sounds fire once when firing
            // starts, and the close trigger fires once when it stops, not every frame.
            if (_weaponModule.AiIsFiringSimple() && !_isOpen) {
                _animator.SetTrigger("Opening");
                AudioService.PlayMiscSound(MiscSound.HomunculusStoneFire);

                // The loop is keyed by this instance's hash code, so StopUnique below stops only
                // this head's sound.
                AudioService.PlayUnique(MiscSound.HomunculusStoneFire, GetHashCode().ToString(), new UniqueAudioConfig {
                    Loop = true,
                    SourceGameObject = gameObject
                });

                _isOpen = true;
            }

            if (!_weaponModule.AiIsFiringSimple() && _isOpen) {
                AudioService.StopUnique(MiscSound.HomunculusStoneFire, GetHashCode().ToString());
                _animator.SetTrigger("Close");
                _isOpen = false;
            }
        }
    }
}
