/*
 * Hosts the window where the user picks which checks to run. The constructor loads the saved
 * selection through a supplied delegate and passes it, with the available checks, to
 * ChooseChecksViewModel, which becomes the binding context. The buttons act on that view model's
 * CheckTree, and saving sends the tree's current selection back through the save delegate.
 */
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PerfectIt.UI.WPF
{
    /// <summary>
    /// Interaction logic for ChooseChecks.xaml
    /// </summary>
    public partial class ChooseChecks : Window
    {
        private readonly ChooseChecksViewModel viewModel;
        private readonly Func<List<CheckType>, Unit> saveChecks;
        private readonly Func<Unit> helpAction;

        public ChooseChecks(AppName applicationName, IEnumerable<CheckType> checksToInclude, Func<List<CheckType>> loadSelectedChecks, Func<List<CheckType>, Unit> saveSelectedChecks, Func<Unit> showHelp)
        {
            saveChecks = saveSelectedChecks ?? throw new ArgumentNullException(nameof(saveSelectedChecks));
            helpAction = showHelp ?? throw new ArgumentNullException(nameof(showHelp));

            InitializeComponent();

            var selectedChecks = loadSelectedChecks();

            viewModel = new ChooseChecksViewModel(applicationName, checksToInclude, selectedChecks);
            DataContext = viewModel;
        }

        private void OnToggleButtonClick(object sender, EventArgs e)
        {
            // A partial selection counts as not all selected, so clicking selects everything.
            if (viewModel.CheckTree.AllChecksSelected)
            {
                viewModel.CheckTree.DeselectAll();
            }
            else
            {
                viewModel.CheckTree.SelectAll();
            }
        }

        private void OnSaveAndExitClick(object sender, EventArgs e)
        {
            var excludedChecks = viewModel.CheckTree.GetSelectedChecks().ToList();
            // The list holds the checks selected at the moment Save is clicked. Setting
            // DialogResult to true then tells a ShowDialog caller the dialog was accepted.
            saveChecks(excludedChecks);
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Closes without saving or setting DialogResult, so a modal caller gets false.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e) => Close();

        private void OnHelpClick(object sender, EventArgs e)
        {
            // Any exception from the help delegate is discarded, so a failing help action leaves
            // the dialog open and usable.
            try
            {
                helpAction();
            }
            catch (Exception)
            {
            }
        }
    }
}
