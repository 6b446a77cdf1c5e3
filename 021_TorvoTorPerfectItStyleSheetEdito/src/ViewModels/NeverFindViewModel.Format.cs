/*
 * Gives the view model a readable text form and a copy-with-changes method. ToString joins the six
 * values in declaration order inside parentheses, and With builds a new instance from any subset
 * of changed values, leaving the current one untouched.
 */
using System.Collections.Generic;
using System.Text;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels
{
    public sealed partial class NeverFindViewModel
    {
        override public string ToString()
        {
            // Each value prints through its own ToString, or as Null when isnull finds it null.
            StringBuilder s = new StringBuilder("(");
            s.Append(isnull(ChecksDropdownList) ? "Null" : $"{ChecksDropdownList}");
            s.Append(", ");
            s.Append(isnull(ChecksSelectedItem) ? "Null" : $"{ChecksSelectedItem}");
            s.Append(", ");
            s.Append(isnull(NeverFindText) ? "Null" : $"\"{NeverFindText}");
            s.Append(", ");
            s.Append(isnull(IsAddButtonEnabled) ? "Null" : $"{IsAddButtonEnabled}");
            s.Append(", ");
            s.Append(isnull(IsDeleteButtonEnabled) ? "Null" : $"{IsDeleteButtonEnabled}");
            s.Append(", ");
            s.Append(isnull(Rules) ? "Null" : $"{Rules}");
            s.Append(")");
            return s.ToString();
        }

        /// <summary>
        /// An argument left at its default keeps the current value: the nullable ones are tested
        /// with HasValue and the text with ??, so text cannot be set to null through this method.
        /// For example, With(IsAddButtonEnabled: true) copies the other five values and changes
        /// only that flag.
        /// </summary>
        public NeverFindViewModel With(Lst<(CheckId CheckId, object Parameters)>? ChecksDropdownList = default, Option<(CheckId CheckId, object Parameters)>? ChecksSelectedItem = default, string NeverFindText = null, bool? IsAddButtonEnabled = default, bool? IsDeleteButtonEnabled = default, Lst<StyleChoiceItemModel>? Rules = default)
        {
            return new NeverFindViewModel(ChecksDropdownList.HasValue ? ChecksDropdownList.GetValueOrDefault() : this.ChecksDropdownList, ChecksSelectedItem.HasValue ? ChecksSelectedItem.GetValueOrDefault() : this.ChecksSelectedItem, NeverFindText ?? this.NeverFindText, IsAddButtonEnabled.HasValue ? IsAddButtonEnabled.GetValueOrDefault() : this.IsAddButtonEnabled, IsDeleteButtonEnabled.HasValue ? IsDeleteButtonEnabled.GetValueOrDefault() : this.IsDeleteButtonEnabled, Rules.HasValue ? Rules.GetValueOrDefault() : this.Rules);
        }

    }
}
