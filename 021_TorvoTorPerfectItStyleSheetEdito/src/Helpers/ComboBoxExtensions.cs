/*
 * Reads the selected entry of a WinForms ComboBox that holds CustomComboBoxItem entries and turns
 * it back into domain values. The check/group reader relies on
 * CustomComboBoxItemExtensions.FromCustomComboBoxItem to split the item's comma-separated key. The
 * style reader instead wraps the item's whole value as a StyleId.
 */
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class ComboBoxExtensions
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger( typeof(ComboBoxExtensions) );
        
        public static (CheckId checkId, StyleChoiceGroup? choiceGroup) GetSelectedCheckIdAndGroupValue( this ComboBox comboBox )
        {
            // A missing combo box, no selection, or an item of another type all yield check id 0
            // with no group.
            if ( comboBox?.SelectedItem is not CustomComboBoxItem item )
                return ( checkId: CheckId.New( 0 ), choiceGroup: null );

            var (checkId, tempComboBoxItem) = item.FromCustomComboBoxItem();

            StyleChoiceGroup? choiceGroup = null;
            // Only items keyed with the choice kind give a group; type and check entries keep
            // their id, but the group stays null.
            if ( tempComboBoxItem is StyleChoiceGroup group )
            {
                choiceGroup = group;
            }

            return ( checkId: checkId, choiceGroup: choiceGroup );
        }

        public static Option<StyleId> GetSelectedStyleId( this ComboBox comboBox )
        {
            if ( comboBox.SelectedItem is not CustomComboBoxItem styleChoice )
                return None;

            // The whole value string is used as the id, without the comma splitting that the check
            // reader applies.
            var styleId = StyleId.New( styleChoice.Value );

            return styleId;
        }
    }
}
