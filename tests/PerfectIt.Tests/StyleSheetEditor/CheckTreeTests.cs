/*
 * Builds a check tree from three checks, two in Spelling and one in category None, with one
 * preselected. It verifies that None gets no category node and that ticks propagate between checks
 * and their category.
 */
using System.Linq;
using PerfectIt.UI.WPF;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using Xunit;

namespace PerfectIt.Tests.StyleSheetEditor
{
    public class CheckTreeTests
    {
        private static CheckType Check(int id, CheckCategory category) =>
            CheckType.Empty.With(Id: CheckId.New(id), Category: category);

        [Fact]
        public void CategoriesSkipNoneAndTicksFlowBetweenChecksAndCategories()
        {
            var a = Check(1, CheckCategories.Spelling);
            var b = Check(2, CheckCategories.Spelling);
            var tree = new CheckTreeViewModel(new[] { a, b, Check(3, CheckCategories.None) }, new[] { a });

            var spelling = Assert.Single(tree.Categories);
            // One of two children ticked leaves the category in the mixed, null state.
            Assert.Null(spelling.IsChecked);
            Assert.Equal(new[] { a }, tree.GetSelectedChecks().ToArray());

            // Ticking the second child completes the category, and AllChecksSelected turns true
            // even though the None check was never ticked.
            spelling.Children[1].IsChecked = true;
            Assert.True(spelling.IsChecked);
            Assert.True(tree.AllChecksSelected);

            tree.DeselectAll();
            Assert.Empty(tree.GetSelectedChecks());
            Assert.False(tree.AllChecksSelected);
        }
    }
}
