/*
 * Holds saved player options: input bindings, audio levels and a language string.
 */
using System.Collections.Generic;
using Assets.Scripts.System.Common;
using Newtonsoft.Json;

namespace Assets.Scripts.System.Slam.Model
{
    public class AudioData
    {
        public float Background { get; set; }
        public float Sfx { get; set; }
        public float Lasers { get; set; }
        public float ExplosionsAndMisc { get; set; }
    }

    public class OptionsData
    {
        private ListDictionary<string, KeyValuePair<string, string>> _input;

        /// <summary>
        /// Created empty on first read when unset.
        /// </summary>
        public ListDictionary<string, KeyValuePair<string, string>> Input
        {
            get { return _input ?? (_input = new ListDictionary<string, KeyValuePair<string, string>>()); }
            set { _input = value; }
        }

        /// <summary>
        /// Stored under the JSON name AudioData2; it has no lazy default, so it stays null until
        /// assigned or loaded.
        /// </summary>
        [JsonProperty(PropertyName = "AudioData2")]
        public AudioData AudioData { get; set; }

        public string Language { get; set; }
    }
}
