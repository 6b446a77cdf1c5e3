// Written new: the rest of SettingStyleSheetEditorPresenter (the first commit holds only the part that calls it).
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    public partial class SettingStyleSheetEditorPresenter
    {
        /// <summary>
        /// The update commands for a setting: the option with the given unique id takes the selected option, preference,
        /// comment and notes. A number-characters option is paired with its alternate (see <see cref="AlternateNumbersDict"/>),
        /// and the alternate option of the check takes the same preference, so both sets of numbers keep one setting.
        /// </summary>
        private Either<Failure, Lst<UpdateStyleOptionCommand>> GetUpdateCommands(CheckId checkId, StyleRules styleRules,
            CheckOptionTypeKey selectedOptionTypeKey, CheckPreferenceTypeKey selectedPreferenceTypeKey, StyleUniqueId uniqueId,
            StyleInstructions comment, StyleAnnotations notes)
        {
            return styleRules.Options
                .Find(option => option.UniqueId == uniqueId)
                .ToEither(Failure.New($"The style does not contain option {uniqueId} for check {checkId}"))
                .Map(option => List(new UpdateStyleOptionCommand(styleId, checkId,
                    option.With(Key: selectedOptionTypeKey, Value: selectedPreferenceTypeKey, Instructions: comment, Annotations: notes))))
                .Map(commands => AlternateNumberCommand(checkId, styleRules, selectedOptionTypeKey, selectedPreferenceTypeKey)
                    .Match(commands.Add, () => commands));
        }

        private Option<UpdateStyleOptionCommand> AlternateNumberCommand(CheckId checkId, StyleRules styleRules,
            CheckOptionTypeKey selectedOptionTypeKey, CheckPreferenceTypeKey selectedPreferenceTypeKey)
        {
            var optionType = CheckTypes.GetById(checkId).IfNone(CheckType.Empty).Options.Find(type => type.Key == selectedOptionTypeKey);

            return optionType
                .Filter(type => IsCheckOptionTypeNumberCharacters(checkId, type))
                .Bind(type => AlternateNumbersDict.TryGetValue(type, out var alternate) ? Some(alternate) : None)
                .Bind(alternate => styleRules.Options.Find(option => option.Key == alternate.Key))
                .Map(option => new UpdateStyleOptionCommand(styleId, checkId, option.With(Value: selectedPreferenceTypeKey)));
        }
    }
}
