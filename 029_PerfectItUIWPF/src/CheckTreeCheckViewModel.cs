/*
 * Leaf view model for a single check in the tree. Setting IsChecked through the property stores
 * the mark, asks the parent category to recompute its own three-state mark, then raises the change
 * notice.
 */
using System.ComponentModel;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace PerfectIt.UI.WPF
{
    public class CheckTreeCheckViewModel : CheckTreeItemViewModel
    {
        private CheckType _data;
        private CheckTreeCategoryViewModel _parent;
        private bool? _isChecked = false;

        public CheckTreeCheckViewModel(CheckType data)
        {
            Data = data;
        }

        public string Name => Data.DisplayName.Value;

        public CheckType Data 
        { 
            get { return _data; }
            private set { _data = value; }
        }
        public CheckTreeCategoryViewModel Parent 
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public override bool? IsChecked 
        {
            get => _isChecked;
            set => SetChecked(value, true);
        }
        public override bool? IsInitiallySelected => IsChecked;

        /// <summary>
        /// The category calls this with updateParent false while pushing its value down; otherwise,
        /// midway through that loop, the children would be mixed and the category would be
        /// re-derived as null.
        /// </summary>
        internal void SetChecked(bool? value, bool updateParent)
        {
            if (value == _isChecked)
                return;

            _isChecked = value;

            if (updateParent && Parent != null)
                Parent.VerifyCheckState();

            OnPropertyChanged("IsChecked");
        }
    }
}
