/*
 * Root view model of the check tree: it groups the given checks into category nodes, tracks
 * whether every category is fully ticked, and returns the checks left selected. Values flow down
 * from SelectAll and DeselectAll through each category's IsChecked to its checks. They flow back
 * up when a check changes: the check asks its category to re-derive, and the category calls
 * VerifyCheckState here, which updates AllChecksSelected. Initialize wires the parent links this
 * upward path needs.
 */
using System;

using System.Collections.Generic;
using System.Linq;

using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

using System.ComponentModel;

using TorvoTor.PerfectIt.Core.Checks.Configuration;

namespace PerfectIt.UI.WPF
{
    public class CheckTreeViewModel : INotifyPropertyChanged
    {
        private List<CheckTreeCategoryViewModel> _categories;
        private bool _allChecksSelected;

        public CheckTreeViewModel()
        {
            Categories = new List<CheckTreeCategoryViewModel>();
        }

        public CheckTreeViewModel(IEnumerable<CheckType> checksToInclude, ICollection<CheckType> selectedChecks)
        {
            Categories = new List<CheckTreeCategoryViewModel>();
            // GroupBy keeps categories in the order their first check appears in checksToInclude.
            foreach (var grouping in checksToInclude.GroupBy(c => c.Category))
            {
                if (grouping.Key == CheckCategories.None)
                    continue;// skip the None category

                var category = new CheckTreeCategoryViewModel(grouping.Key);
                foreach (var type in grouping)
                {
                    var checkViewModel = new CheckTreeCheckViewModel(type);
                    // Parents are not linked yet, so this only sets the check's own mark;
                    // Initialize later derives the category marks.
                    checkViewModel.IsChecked = selectedChecks.Contains(type);
                    category.Children.Add(checkViewModel);
                }
                Categories.Add(category);
            }
            Initialize();
        }

        public List<CheckTreeCategoryViewModel> Categories
        {
            get { return _categories; }
            private set { _categories = value; }
        }

        /// <summary>
        ///     <see langword="true"/> if all checks are selected; otherwise <see langword="false"/>.
        /// </summary>
        public bool AllChecksSelected
        {
            get { return _allChecksSelected; }
            private set { _allChecksSelected = value; }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each category's Initialize ends by calling back into VerifyCheckState here, so
        /// AllChecksSelected is current afterwards; with no categories it stays false.
        /// </summary>
        public void Initialize()
        {
            foreach (CheckTreeCategoryViewModel categoryViewModel in Categories)
            {
                categoryViewModel.Parent = this;
                categoryViewModel.Initialize();
            }
        }

        public void SelectAll()
        {
            foreach (var item in Categories)
            {
                item.IsChecked = true;
            }
        }

        public void DeselectAll()
        {
            foreach (var item in Categories)
            {
                item.IsChecked = false;
            }
        }

        /// <summary>
        /// A deferred query, evaluated on each enumeration. A check counts only if it is ticked and
        /// its category is ticked or mixed, not unticked.
        /// </summary>
        public IEnumerable<CheckType> GetSelectedChecks()
        {
            return Categories.SelectMany(cat => cat.Children, (cat, check) => new { Category = cat, Check = check })
                .Where(selection => selection.Category.IsChecked != false && selection.Check.IsChecked == true)
                .Select(selection => selection.Check.Data);
        }

        private void UpdateAllChecksSelected(bool allSelected)
        {
            if (allSelected == AllChecksSelected)
                return;
            _allChecksSelected = allSelected;
            OnPropertyChanged(nameof(AllChecksSelected));
        }

        public void VerifyCheckState()
        {
            // A mixed (null) category counts as not selected.
            var allCategoriesSelected = Categories.TrueForAll(cat => cat.IsChecked == true);
            UpdateAllChecksSelected(allCategoriesSelected);
        }

        protected void OnPropertyChanged(string prop)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
        }
    }
}
