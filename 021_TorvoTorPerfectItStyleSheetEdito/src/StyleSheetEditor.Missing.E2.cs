// Written new: members of the style sheet editor that its pieces call and the first commit does not hold
// (those of StyleSheetEditor.3.cs, .3.2.cs, .4.cs and .4.2.cs).
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using TorvoTor.Controls;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using TorvoTor.PerfectIt.Styles;
    using LanguageExt;

    public partial class StyleSheetEditor : Form
    {
        private DataGridView settingsGrid;

        private DataGridView prefixesGrid;

        private System.Windows.Forms.Label importLabel;

        private CustomComboBoxItemInt ReturnStyleChoiceFromCombobox()
        {
            return CheckWhatIsSelected();
        }

        private void RefreshScreen()
        {
            PopulateScreens(CurrentStyle, string.Empty);
        }

        private void UpdateUi(CustomStyleReturnState returnState)
        {
            SetComponentData(returnState);
        }

        private sealed partial class DelegateCache
        {
            internal Option<DataRow> ToOptionRow(DataRow m)
            {
                return m;
            }
        }

        /// <summary>
        /// Filters a grid's table to the rows a search matches.
        /// </summary>
        private sealed class RowFilterBinder
        {
            public string RowFilter;

            internal void ApplyRowFilter(DataGridView m)
            {
                // A grid not bound directly to a DataTable is left untouched.
                DataTable dataTable = m.DataSource as DataTable;
                if (dataTable != null)
                {
                    dataTable.DefaultView.RowFilter = this.RowFilter;
                }
            }
        }

        /// <summary>
        /// Upgrades the style to the latest version of its parent, under the next edition's id.
        /// </summary>
        private sealed class ParentUpgradeContext
        {
            public StyleSheetEditor Editor;

            public StyleId StyleId;

            internal Either<Failure, StyleDefinition> Combine(StyleDefinition parentStyle, StyleDefinition style, StyleId styleId)
            {
                // The stripped style has lost its id, so it is combined under the new edition's id.
                return StyleCombiner.Combine(this.Editor.combiners, parentStyle, style, this.StyleId);
            }

            internal Either<Failure, IStyleReaderWriterService> AddStyle(StyleDefinition m)
            {
                return this.Editor.styleService.AddStyle(m);
            }

            internal void Refresh(IStyleReaderWriterService m)
            {
                this.Editor.CurrentStyle = this.StyleId;
                this.Editor.PopulateScreens(this.StyleId, string.Empty);
            }
        }

        /// <summary>
        /// Writes the preference a custom option holds into its table row.
        /// </summary>
        private sealed class PreferenceMatcher
        {
            public Lst<CheckPreferenceType> Preferences;

            public StyleCustomOption CustomOption;

            internal void FindPreferenceForRow(DataRow m)
            {
                CheckPreferenceType preferenceType = this.Preferences.FromKey(this.CustomOption.Value);
                m.PreferenceId(preferenceType.Value.Key.Value);
                m.PreferenceValue(preferenceType.Value.Value);
                m.StyleInstructions(this.CustomOption.Instructions);
            }
        }
    }
}
