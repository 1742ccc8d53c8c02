/*
 * Wraps a Cartdridge so a view can bind to its total count and an active count, which start at the
 * cartdridge's Count and at zero. Both setters return early on an unchanged value and otherwise
 * raise a change notification under the matching name constant.
 */
using Assets.Scripts.IOToolkit.ComponentModel;
using Assets.Scripts.System.Slam.Model;

namespace Assets.Scripts.System.ViewModels
{
    public class CartdridgeInfo : ObservableObject
    {
        private int _count;
        public const string TotalCountPropertyName = "TotalCount";
        private int _activeCount;
        public const string ActiveCountPropertyName = "ActiveCount";

        public CartdridgeInfo(Cartdridge cartdridge)
        {
            this.Cartdridge = cartdridge;

            // _activeCount already defaults to zero, so this assignment raises no notification.
            // The TotalCount line below notifies only when cartdridge.Count is not zero.
            ActiveCount = 0; 
            TotalCount = cartdridge.Count;
        }

        public Cartdridge Cartdridge { get; set; }

        public int TotalCount
        {
            get { return _count; }
            set
            {
                if (_count == value)
                {
                    return;
                }

                _count = value;

                RaisePropertyChanged(TotalCountPropertyName);
            }
        }

        public int ActiveCount
        {
            get { return _activeCount; }
            set
            {
                if (_activeCount == value)
                {
                    return;
                }

                _activeCount = value;

                RaisePropertyChanged(ActiveCountPropertyName);
            }
        }
    }
}
