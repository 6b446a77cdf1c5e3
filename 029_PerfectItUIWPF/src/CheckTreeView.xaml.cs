/*
 * Loads the XAML layout, then sets as its data context a new CheckTreeViewModel made with the
 * parameterless constructor, which starts with an empty category list.
 */
using System.Windows;
using System.Windows.Controls;

namespace PerfectIt.UI.WPF
{
    /// <summary>
    /// Interaction logic for CheckTreeView.xaml
    /// </summary>
    public partial class CheckTreeView : UserControl
    {
        private readonly CheckTreeViewModel _viewModel;

        public CheckTreeView()
        {
            InitializeComponent();
            _viewModel = new CheckTreeViewModel();
            this.DataContext = _viewModel;
        }
    }
}
