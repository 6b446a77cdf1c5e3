/*
 * Converts between (CheckId, object) pairs and CustomComboBoxItem entries so check data can be
 * shown in combo boxes and read back. Each item carries a key of the form id,kind, where kind is
 * choice, type or check, and its display text depends on the kind. FromCustomComboBoxItem reverses
 * ToCustomComboBoxItem by splitting that key and rebuilding the object from the text. The list
 * methods apply these two conversions to every element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Controls;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class CustomComboBoxItemExtensions
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger( typeof(CustomComboBoxItemExtensions) );

        private const char CommaSeparator = ',';
        private const string Indentation = "   ";
        /// <summary>
        /// Id 0 is also what FromCustomComboBoxItem returns for an unreadable item.
        /// </summary>
        public static ( CheckId Id, object Value ) AllChecks => ( CheckId.New( 0 ), "All Checks" );

        public static IList<CustomComboBoxItem> ToCustomComboBoxItemList( this IEnumerable<( CheckId checkId, object item )> value )
        {
            var custom = value
                        .Select( ToCustomComboBoxItem )
                        .ToList();

            return custom;
        }

        /// <summary>
        /// A preference as an item of an int-valued combo: its text is shown and its key is the value.
        /// </summary>
        public static CustomComboBoxItemInt ToCustomComboBoxItemInt( this CheckPreferenceType preference )
        {
            return new CustomComboBoxItemInt { Text = preference.Value.Value, Value = preference.Value.Key.Value };
        }

        public static CustomComboBoxItem ToCustomComboBoxItem( this ( CheckId Id, object Obj ) x )
        {
            // Choice groups are shown indented by three spaces: for id 12 and group Spelling, the
            // key is 12,choice and the text is "   Spelling".
            if ( x.Obj is StyleChoiceGroup choice )
            {
                return CustomComboBoxItem.New( $"{x.Id.Value}{CommaSeparator}choice",
                                               AddIndentationToStart( choice ) );
            }

            if ( x.Obj is CheckType type )
            {
                return CustomComboBoxItem.New( $"{x.Id.Value}{CommaSeparator}type",
                                               type.DisplayName.Value );
            }

            // Anything that is neither a choice group nor a check type is keyed as a check and
            // shown by its ToString.
            return CustomComboBoxItem.New( $"{x.Id.Value}{CommaSeparator}check", x.Obj.ToString() );
        }

        public static IList<( CheckId checkId, object item )> FromCustomComboBoxItemList( this IEnumerable<CustomComboBoxItem> value )
        {
            var styleChoices = value.Select( FromCustomComboBoxItem )
                                    .ToList();

            return styleChoices;
        }

        public static (CheckId checkId, object value) FromCustomComboBoxItem( this CustomComboBoxItem? x )
        {
            var values = x?.Value?.Split( CommaSeparator );

            // A null item, a null value, or a value without a comma gives id 0 paired with an
            // empty string.
            if ( values == null || values.Length < 2 )
                return ( CheckId.New( 0 ), string.Empty );

            var checkId = CheckId.New( values[0] );
            // Only the first two parts are read, so any further comma-separated parts are ignored.
            var code    = values[1];

            if ( code == "choice" )
            {
                // The group is rebuilt from the trimmed text with an empty description, so a
                // description present before display is not carried back.
                return ( checkId,
                         StyleChoiceGroup.New( StyleChoiceGroupName.New( RemoveIndentationFromStart( x ) ),
                                               StyleChoiceGroupDescription.Empty ) );
            }

            if ( code == "type" )
            {
                var value = CheckTypes.GetByDisplayName( x.Text );
                // Types are looked up by their shown name, and an unknown name gives
                // CheckType.Empty.
                return ( checkId, value.IfNone( () => CheckType.Empty ) );
            }
            
            // Check entries come back as their display text, not as the object originally passed
            // in.
            return ( checkId, x.Text );
        }

        public static string AddIndentationToStart( StyleChoiceGroup group )
        {
            return $"{Indentation}{group.Name.Value}";
        }

        public static string RemoveIndentationFromStart( CustomComboBoxItem x )
        {
            // TrimStart removes all leading whitespace, not just the three spaces that
            // AddIndentationToStart adds.
            return x.Text.TrimStart();
        }
    }
}
