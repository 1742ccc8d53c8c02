/*
 * Input abstraction that answers button and axis queries by name, returns the keys bound to a name
 * through GetMapping, rebinds them with MapKey, and raises property-change notifications.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Assets.Scripts.IOToolkit.Input
{
    public interface IInputInterface : INotifyPropertyChanged
    {
        bool GetButton(string button);
        bool GetButtonDown(string button);
        bool GetButtonUp(string button);
        float GetAxis(string axisName);
        float GetAxisRaw(string axisName);

        ICollection<string> GetMapping(string butOrAxis);

        string MapKey(string input, string key);
    }
}
