/*
 * View model for one category in the check tree, holding a three-state mark over its child check
 * view models. Ticking the category pushes the value down to every child, then asks the owning
 * tree to recompute its all-selected flag; a child change calls VerifyCheckState, which derives
 * the category mark from the children. Initialize must run after the children are added, so they
 * know their parent and the starting mark matches them.
 */
using System.Collections.Generic;
using System.ComponentModel;

using TorvoTor.PerfectIt.DataTypes.Checks;

namespace PerfectIt.UI.WPF
{
    public class CheckTreeCategoryViewModel : CheckTreeItemViewModel
    {
        private readonly CheckCategory _data;
        private CheckTreeViewModel _parent;
        private readonly List<CheckTreeCheckViewModel> _children;
        private bool? _isChecked = false;

        public CheckTreeCategoryViewModel(CheckCategory data)
        {
            _data = data;
            _children = new List<CheckTreeCheckViewModel>();
        }

        public string Name => Data.Description;
        public CheckCategory Data => _data;

        public CheckTreeViewModel Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public List<CheckTreeCheckViewModel> Children => _children;

        public override bool? IsChecked { get { return _isChecked; } set { SetIsChecked(value, true, true); } }
        public override bool? IsInitiallySelected => IsChecked;

        public void Initialize()
        {
            foreach (CheckTreeCheckViewModel childViewModel in Children)
            {
                childViewModel.Parent = this;
            }

            VerifyCheckState();
        }

        private void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            // Stopping when nothing changes ends the back-and-forth between parent and children
            // and avoids redundant notifications.
            if (value == _isChecked)
                return;

            _isChecked = value;

            // null is never pushed down, and children are told not to report back, since the
            // category already holds the new value.
            if (updateChildren && _isChecked.HasValue)
                Children.ForEach(c => c.SetChecked(_isChecked, false));

            if (updateParent && Parent != null)
                Parent.VerifyCheckState();

            OnPropertyChanged("IsChecked");
        }

        public void VerifyCheckState()
        {
            // Example: children true, true, false give true after the first two and null at the
            // third; children all alike give their shared value; no children leaves null.
            bool? state = null;
            for (int i = 0; i < Children.Count; ++i)
            {
                bool? current = Children[i].IsChecked;
                if (i == 0)
                {
                    state = current;
                }
                else if (state != current)
                {
                    state = null;
                    break;
                }
            }
            // updateChildren is false so a derived mark never overwrites the children it came
            // from.
            SetIsChecked(state, false, true);
        }
    }
}
