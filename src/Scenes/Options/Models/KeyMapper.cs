/*
 * Observable row model pairing an action name with its bound key text. Key starts empty and raises
 * a change notification only when its value actually changes.
 */
using System;
using Assets.Scripts.IOToolkit.ComponentModel;

namespace Assets.Scripts.Scenes.Options.Models
{
    public class KeyMapper : ObservableObject
    {
        public const string KeyPropertyName = "Key";
        private string _key = String.Empty;

        public string Action { get; set; }
        public string Key
        {
            get { return _key; }
            set
            {
                if (_key == value)
                    return;

                _key = value;
                RaisePropertyChanged(KeyPropertyName);
            }
        }
    }
}
