using System.ComponentModel;

namespace Assets.Scripts.IOToolkit.ComponentModel
{
    /// <summary>
    /// Base of the observable models; an empty property name means every property may have
    /// changed.
    /// </summary>
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
