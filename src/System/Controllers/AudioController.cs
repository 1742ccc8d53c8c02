/*
 * Keeps four audio channel volumes on the scene's audio service in step with the audio options
 * stored in the metrics. Each volume property reads its audio source and, when set, writes both
 * the source and the stored AudioData, so the setters need Load to have run first. Load captures
 * the scene's starting volumes once as defaults, then applies the saved values. When no saved
 * values exist, it creates AudioData seeded from the current volumes.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Services;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.Unity.Services;

namespace Assets.Scripts.System.Controllers
{
    public class AudioController : IDataController
    {
        /// <summary>
        /// Set on the first Load from the injected service, which must be an AudioServiceView.
        /// </summary>
        private AudioServiceView _audio;

        /// <summary>
        /// Scene volumes captured once by SetDefaultsFromScene and restored by SetDefault.
        /// </summary>
        private float _bgDef;
        private float _sfxDef;
        private float _lasersDef;
        private float _expDef;


        [Inject]
        public IAudioService AudioService { get; set; }

        [Inject]
        public MetricsController MetricsController { get; set; }

        private AudioData _audioData;

        public float Background
        {
            get
            {
                return _audio._bgAudio.volume;
            }
            set
            {
                _audio._bgAudio.volume = value;
                _audioData.Background = value;
            }
        }

        public float Sfx
        {
            get
            {
                return _audio._sfxAudio.volume;
            }
            set
            {
                _audio._sfxAudio.volume = value;
                _audioData.Sfx = value;
                // The Sfx volume also applies to every source in the unique players container.
                foreach (var source in _audio._uniquePlayersContainer.Values)
                {
                    source.volume = value;
                }
            }
        }

        public float Lasers
        {
            get
            {
                return _audio._laserAudio.volume;
            }
            set
            {
                _audio._laserAudio.volume = value;
                _audioData.Lasers = value;
            }
        }

        public float ExplosionsAndMisc
        {
            get
            {
                return _audio._miscAndExplosionsAudio.volume;
            }
            set
            {
                _audio._miscAndExplosionsAudio.volume = value;
                _audioData.ExplosionsAndMisc = value;
            }
        }
       

        public void Load()
        {
            // The null check makes the default capture happen only on the first Load; later loads
            // keep the original scene volumes.
            if (_audio == null)
            {
                _audio = AudioService as AudioServiceView;
                SetDefaultsFromScene();
            }
            _audioData = MetricsController.Metrics.OptionsData.AudioData;
            if (_audioData != null)
            {
                SetValues(_audioData.Background, _audioData.Sfx, _audioData.Lasers, _audioData.ExplosionsAndMisc);
            }
            else
            {
                MetricsController.Metrics.OptionsData.AudioData = _audioData = new AudioData();
                // Assigning each property to itself copies the current source volume into the new
                // AudioData.
                Background = Background;
                Sfx = Sfx;
                Lasers = Lasers;
                ExplosionsAndMisc = ExplosionsAndMisc;
            }
        }



        /// <summary>
        /// Nothing to do here, because every setter already writes into the AudioData held by the
        /// metrics.
        /// </summary>
        public void Save()
        {

        }

        public void SetValues(float bgDef, float sfxDef, float lasersDef, float expDef)
        {
            Background = bgDef;
            Sfx = sfxDef;
            Lasers = lasersDef;
            ExplosionsAndMisc = expDef;
        }

        private void SetDefaultsFromScene()
        {
            _bgDef = _audio._bgAudio.volume;
            _sfxDef = _audio._sfxAudio.volume;
            _lasersDef = _audio._laserAudio.volume;
            _expDef = _audio._miscAndExplosionsAudio.volume;
        }

        /// <summary>
        /// Restores the volumes the scene's audio sources had before saved options were applied.
        /// </summary>
        public void SetDefault()
        {
            SetValues(_bgDef, _sfxDef, _lasersDef, _expDef);
        }
    }
}
