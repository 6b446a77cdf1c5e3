/*
 * Backs the choose-checks window. It builds the check tree from the available and saved checks,
 * fills a description from the application name, and keeps the select-all/deselect-all label in
 * step with the tree. It listens to the tree's PropertyChanged and recomputes the label only when
 * AllChecksSelected changes, then raises its own PropertyChanged for ToggleButtonText.
 */
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using PerfectIt.UI.WPF.Resources;

namespace PerfectIt.UI.WPF
{
    public class ChooseChecksViewModel : INotifyPropertyChanged
    {
        private readonly CheckTreeViewModel checkTree;
        private string toggleButtonText;
        private string description;

        public ChooseChecksViewModel(AppName applicationName, IEnumerable<CheckType> checksToInclude, ICollection<CheckType> selectedChecks)
        {
            SetDescription(applicationName);
            checkTree = new CheckTreeViewModel(checksToInclude, selectedChecks);
            CheckTree.PropertyChanged += OnCheckTreePropertyChanged;
            // This call must follow the tree's creation because it reads
            // CheckTree.AllChecksSelected. The label starts as null, so this first call always
            // sets it.
            UpdateToggleButtonText();
        }

        public CheckTreeViewModel CheckTree => checkTree;

        public string ToggleButtonText
        {
            get => toggleButtonText;
            private set => toggleButtonText = value;
        }

        public string Description
        {
            get => description;
            // Description raises no change notification. It is set once in the constructor, before
            // the window assigns the view model as its DataContext.
            private set => description = value;
        }

        private void OnCheckTreePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CheckTreeViewModel.AllChecksSelected))
            {
                UpdateToggleButtonText();
            }
        }

        private void SetDescription(AppName applicationName)
        {
            Description = string.Format(UIStrings.choose_checks_description, applicationName.Value);
        }

        private void UpdateToggleButtonText()
        {
            var newText = CheckTree.AllChecksSelected ? UIStrings.deselect_all : UIStrings.select_all;

            // Skipping equal text avoids raising PropertyChanged when the label would not change.
            if (newText == ToggleButtonText)
            {
                return;
            }

            ToggleButtonText = newText;
            OnPropertyChanged(nameof(ToggleButtonText));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
