/*
 * Keeps free-form string key and value pairs, with the dictionary created empty on first read when
 * none is set.
 */
using System.Collections.Generic;

namespace Assets.Scripts.System.Slam.Model
{
    public class PlatformData
    {
        private Dictionary<string, string> _data;

        public Dictionary<string, string> Data
        {
            get { return _data ?? (_data = new Dictionary<string, string>()); }
            set { _data = value; }
        }
    }
}
