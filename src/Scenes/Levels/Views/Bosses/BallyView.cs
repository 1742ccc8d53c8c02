/*
 * Runs the four-stage boss view. It creates one hidden weapons module per stage and turns the boss
 * model's stage changes into the animator bools Stage1 to Stage4. Start must run first: it builds
 * the modules and subscribes to the model's PropertyChanged event, and OnDestroy removes that
 * subscription. Stage1 turns on when the object first leaves y = 0, and each later stage change
 * turns on every stage up to the current one. In the fourth stage, FixedUpdate keeps flipping the
 * Stage4 bool on a timer.
 */
using System.Linq;
using Assets.Scripts.System.Models.Bosses;
using Assets.Scripts.System.Models.Spacecraft;
using Assets.Scripts.System.Models.Weapons;
using Assets.Scripts.System.Modules.Weapons;
using Assets.Scripts.System.Services;
using Assets.Scripts.Unity.Helpers;
using UnityEngine;

namespace Assets.Scripts.Scenes.Levels.Views.Bosses
{
    public class BallyView : SpacecraftView
    {
        private Rigidbody2D _rigidBody;
        private const string Stage1Name = "Stage1";
        private const string Stage2Name = "Stage2";
        private const string Stage3Name = "Stage3";
        private const string Stage4Name = "Stage4";

        /// <summary>
        /// Index i holds the animator parameter for stage i, so Boss.CurrentStage maps straight to
        /// a name; SetStage works only for indexes 0 to 3.
        /// </summary>
        private readonly string[] _stages = {Stage1Name, Stage2Name, Stage3Name, Stage4Name};

        private bool _inPosition;
        private bool _isInFinalStage;
        private float _nextTimeForStageChange;
        /// <summary>
        /// Holds the last value written to Stage4 during the final stage; each timer tick flips it,
        /// so the bool alternates.
        /// </summary>
        private bool _previousState;
        /// <summary>
        /// Holds one module per stage, filled by ConfigureWeapons at indexes 0 to 3;
        /// EnableWeaponModules and DeactivateAllWeaponModules index into it after Start.
        /// </summary>
        private readonly WeaponsModuleView[] _weaponModule = new WeaponsModuleView[4];
        private SpriteRenderer[] _sprites;

        private Bally Boss
        {
            get { return Spacecraft as Bally; }
        }

        protected override void Start()
        {
            base.Start();
            _rigidBody = GetComponent<Rigidbody2D>();

            EnemyFiringConfiguration[] configs =
            {
                Boss.Data.S1FiringConfiguration,
                Boss.Data.S2FiringConfiguration,
                Boss.Data.S3FiringConfiguration,
                Boss.Data.S4FiringConfiguration
            };

            ConfigureWeapons(configs, 0, MiscSound.BallyGreenBall, new UniqueAudioConfig {Volume = 0.5f});
            ConfigureWeapons(configs, 1, MiscSound.BallyYellowBall);
            ConfigureWeapons(configs, 2, MiscSound.BallyClusterBall);
            ConfigureWeapons(configs, 3, MiscSound.BallyBigBall);

            // Includes inactive children so that sprites of stages not yet shown are found too;
            // HitBlinking then keeps only the active ones.
            _sprites = GetComponentsInChildren<SpriteRenderer>(true);

            Boss.PropertyChanged += Boss_PropertyChanged;
        }

        protected override MiscSound GetHitSound()
        {
            return MiscSound.HoberMallowDamage;
        }

        protected override global::System.Collections.IEnumerator HitBlinking(SpriteRenderer sRenderer)
        {
            // Tints every active sprite of the boss rather than only the renderer passed in, so
            // all visible stage pieces flash together for 0.05 seconds.
            var sprites = _sprites.Where(s => s.gameObject.activeInHierarchy).ToList();
            foreach (var s in sprites)
            {
                s.SimpleHitColor();
            }

            yield return new WaitForSeconds(0.05f);

            foreach (var s in sprites)
            {
                s.ResetColor();
            }

            // Clears the flag so the next hit can start another blink.
            IsBlinking = false;
        }


        public override void Explode()
        {
            base.Explode();
            AudioService.PlayExplosion(ExplosionType.Large);
        }

        private void Boss_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "StageChange")
            {
                return;
            }

            // Stages add up: reaching stage 2 sets Stage1, Stage2 and Stage3 all true.
            for (var i = 0; i <= Boss.CurrentStage; i++)
            {
                SetStage(i, true);
            }

            if (Boss.CurrentStage != 3)
            {
                return;
            }

            StartFinalStage();
        }

        private void StartFinalStage()
        {
            _isInFinalStage = true;
            UpdateFinalStage();
        }

        private void UpdateFinalStage()
        {
            // Starting from false, the first call sets Stage4 true, and each tick after
            // Stage4Interval seconds flips it again.
            _previousState = !_previousState;
            SetStage(3, _previousState);
            _nextTimeForStageChange = Time.time + Boss.Data.Stage4Interval;
        }

        private void ConfigureWeapons(EnemyFiringConfiguration[] config, int idx, MiscSound sound, UniqueAudioConfig audioConfig = null)
        {
            var module = gameObject.AddComponent<BallyEnemyWeaponsModuleView>();
            _weaponModule[idx] = module;

            module.AudioService = AudioService;
            module.UniqueAudioConfig = audioConfig;
            module.Sound = sound;
            module.Configuration = config[idx];
            // Each module gets a one-entry loadout and slot list taken from the boss at the same
            // index, so it fires only its own stage's weapon; it starts disabled.
            module.Loadout = new Loadout{Boss.Loadout[idx]};
            module.Slots = new Slots {Boss.Slots[idx]};
            module.IsEnabled = false;
        }

        private void FixedUpdate()
        {
            HandleInitialPosition();

            if (!_isInFinalStage) { return; }

            if (Time.time > _nextTimeForStageChange)
            {
                UpdateFinalStage();
            }
        }

        private void HandleInitialPosition()
        {
            if (_inPosition) { return; }
            // Treats the first fixed step with a non-zero y as arrival; until then the boss shows
            // no stage.
            _inPosition = transform.position.y != 0;

            if (_inPosition)
            {
                SetStage(0, true);
            }
        }

        private void SetStage(int idx, bool value)
        {
            Animator.SetBool(_stages[idx], value);
        }

        public void EnableWeaponModules(int stage)
        {
            // Toggles rather than sets, so two calls for the same stage put the module back in its
            // earlier state.
            _weaponModule[stage].IsEnabled = !_weaponModule[stage].IsEnabled;
        }

        public void DeactivateAllWeaponModules()
        {
            foreach (var wm in _weaponModule.Where(wm => wm.IsEnabled))
            {
                wm.IsEnabled = false;
            }
        }

        protected override void OnDestroy()
        {
            Boss.PropertyChanged -= Boss_PropertyChanged;
            base.OnDestroy();
        }
    }
}
