/*
 * Drives a boss's attacks by choosing a random attack state from those unlocked for its current
 * stage. It runs that state whenever the boss's next-firing time has passed and the boss is not
 * already firing. Initialize binds every state of every stage to the boss and this module, unlocks
 * the current stage's states and picks the first one. When a state's activation coroutine ends,
 * the boss waits its stage's configured interval and a new state is drawn. Each projectile fired
 * goes through FireProjectile, which hands the firing audio to the current state first.
 */
using Assets.Scripts.Scenes.Levels.Models.Bosses.Gilgamesh;
using Assets.Scripts.System.Controllers;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Services;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.System.Modules.Weapons
{
    public class GilgameshWeaponsModuleView : WeaponsModuleView
    {
        private Gilgamesh _gilgamesh;
        /// <summary>
        /// Indexed by stage number; each entry holds the states that stage unlocks.
        /// </summary>
        private List<GilgameshWeaponModuleState>[] _allStates;
        /// <summary>
        /// AddStates appends to this list and only ClearStates empties it, so the states of
        /// successive stages pile up unless the caller clears the list first.
        /// </summary>
        private readonly List<GilgameshWeaponModuleState> _availableStates = new List<GilgameshWeaponModuleState>();
        private GilgameshWeaponModuleState _currentState;
        readonly UniqueAudioConfig _audioConfig = new UniqueAudioConfig(){Volume = 2f, };

        [Inject]
        public WeaponController WeaponController { get; set; }

        public IAudioService AudioService { get; set; }

        
        public void Initialize(Gilgamesh gilgamesh, List<GilgameshWeaponModuleState>[] allStates, IAudioService audioService)
        {
            _gilgamesh = gilgamesh;
            _allStates = allStates;
            AudioService = audioService;

            foreach (var state in allStates.SelectMany(stateList => stateList))
            {
                state.Initialize(_gilgamesh, this);
            }
            AddStates(gilgamesh.CurrentStage);
            GetRandomState();

        }

        protected override void Update()
        {
            base.Update();
            if (!IsEnabled)
            {
                return;
            }
            if (CanFire())
            {
                // IsFiring is set before the coroutine's first yield, so CanFire is already false
                // on the next frame and only one activation runs at a time.
                StartCoroutine(AcitvateCurrentState());
            }
        }

        public override void FireProjectile(Weapon weapon, Vector2 firingPoint, Quaternion rotation, string sourceTag,
            ProjectileInformation information = null, int nrOfProjectiles = 1)
        {
            _currentState.OnFiringAudio(AudioService, MiscSound.GilgameshPortalAttack, _audioConfig);
            base.FireProjectile(weapon, firingPoint, rotation, sourceTag, information, nrOfProjectiles);
        }

        private IEnumerator AcitvateCurrentState()
        {
            _gilgamesh.IsFiring = true;
            yield return StartCoroutine(_currentState.Activate());
            // The pause after an attack comes from the config entry for the current stage and is
            // measured from the moment the state finished.
            _gilgamesh.NextFiringTime = _gilgamesh.Config.IntervalBetweenFirings[_gilgamesh.CurrentStage] + Time.time;
            _gilgamesh.IsFiring = false;

            GetRandomState();
        }

        protected override void OnDestroy()
        {
            _currentState.OnDestroy();
            _gilgamesh.IsFiring = false;

            base.OnDestroy();
        }

        private bool CanFire()
        {
            return Time.time >= _gilgamesh.NextFiringTime && !_gilgamesh.IsFiring;
        }

        public void AddStates(int currentStage)
        {
            var states = _allStates[currentStage].ToArray();
            _availableStates.AddRange(states);
        }

        public void ClearStates()
        {
            _availableStates.Clear();
        }
        
        private void GetRandomState()
        {
            // With an empty list, Random.Range(0, 0) returns 0 and the index is out of range, so
            // at least one state must have been added first.
            int randomIndex = Random.Range(0, _availableStates.Count);

            _currentState = _availableStates[randomIndex];
        }
        

    }
}
