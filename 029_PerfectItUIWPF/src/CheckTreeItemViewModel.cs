/*
 * Shared base for category and check nodes: a three-state IsChecked, an IsInitiallySelected view,
 * and change notification where CallerMemberName supplies the calling property's name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PerfectIt.UI.WPF
{
    public abstract class CheckTreeItemViewModel : INotifyPropertyChanged
    {
        public abstract bool? IsChecked { get; set; }

        public abstract bool? IsInitiallySelected { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string prop = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
        }
    }
}
