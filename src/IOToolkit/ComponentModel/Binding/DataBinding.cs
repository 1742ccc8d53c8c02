using System.ComponentModel;

namespace Assets.Scripts.IOToolkit.ComponentModel.Binding
{
    /// <summary>
    /// Handle of one binding: the source, the bound property name (empty for any property) and the
    /// handler attached to the source's PropertyChanged.
    /// </summary>
    public class DataBinding
    {
        internal DataBinding(INotifyPropertyChanged source, string propertyName, PropertyChangedEventHandler handler)
        {
            Source = source;
            PropertyName = propertyName;
            Handler = handler;
        }

        public INotifyPropertyChanged Source { get; private set; }

        public string PropertyName { get; private set; }

        internal PropertyChangedEventHandler Handler { get; private set; }
    }
}
