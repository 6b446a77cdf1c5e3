/*
 * Changes option values in the Cleanup rules of a single style through the style service. Each
 * update finds the option by key and builds an update command that carries the option with its new
 * preference key. If that option equals the current one, it is returned without calling the
 * service. Otherwise the command is sent to the service. Each step returns an Either, so the first
 * failure is what the caller gets.
 */
using System.Collections.Generic;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;

namespace PerfectIt.Presenters;

public class CleanupPresenter
{
    private static LoggerAdapter trace = LogManagerAdapter.GetLogger(typeof(CleanupPresenter));
    private readonly IStyleReaderWriterService styleService;
    private readonly StyleId styleId;

    /// <summary>
    /// Maps a boolean to the On or Off preference of OnOffStylePreferences, and that preference's
    /// key becomes the option value.
    /// </summary>
    private readonly Dictionary<bool, CheckPreferenceType> onOffPreferenceMapper = new()
    {
        { true, CheckPreferenceTypeExtensions.FromValue(CheckPreferenceTypes.OnOffStylePreferences, "On") },
        { false, CheckPreferenceTypeExtensions.FromValue(CheckPreferenceTypes.OnOffStylePreferences, "Off") }
    };

    public CleanupPresenter(IStyleReaderWriterService styleService, StyleId styleId)
    {
        this.styleService = styleService;
        this.styleId = styleId;
    }

    /// <summary>
    /// The cast holds because both BuildCommand overloads create an UpdateStyleOptionCommand, and
    /// comparing its option with the current one skips unchanged updates.
    /// </summary>
    public Either<Failure, StyleOption> Update(CheckOptionType optionType, bool value) =>
        FindOption(optionType)
            .Bind(o => BuildCommand(o, value)
                .Bind(cmd => Equals(((UpdateStyleOptionCommand)cmd).Option, o)
                    ? o
                    : ProcessCommand(cmd)
                )
            );

    public Either<Failure, StyleOption> Update(CheckOptionType optionType, int value) =>
        FindOption(optionType)
            .Bind(o => BuildCommand(o, value)
                .Bind(cmd => Equals(((UpdateStyleOptionCommand)cmd).Option, o) ? o : ProcessCommand(cmd)
                )
            );

    /// <summary>
    /// Fails with a message naming the option if the style, its Cleanup rules or an option with a
    /// matching key cannot be found.
    /// </summary>
    private Either<Failure, StyleOption> FindOption(CheckOptionType optionType)
    {
        return styleService
            .GetStyle(styleId)
            .Bind(s => s.GetStyleRulesForCheck(CheckTypes.Cleanup))
            .Bind(r => r.Options.Find(x => x.Key == optionType.Key))
            .ToEither(new Failure($"Unable to find Option {optionType.Value}"));
    }


    private Either<Failure, StyleCommand> BuildCommand(StyleOption option, bool value)
    {
        var prefKey = onOffPreferenceMapper[value].Value.Key;

        return option.With(Value: prefKey)
            .Apply(o => StyleCommandCon.UpdateStyleOptionCommand(styleId, CheckTypes.Cleanup.Id, o));
    }

    /// <summary>
    /// The integer is treated as a key into HighlightStylePreferences, and the matching
    /// preference's key becomes the option value.
    /// </summary>
    private Either<Failure, StyleCommand> BuildCommand(StyleOption option, int value)
    {
        var prefKey = CheckPreferenceTypeExtensions.FromKey(CheckPreferenceTypes.HighlightStylePreferences, CheckPreferenceTypeKey.New(value))
            .Value.Key;

        return option.With(Value: prefKey)
            .Apply(o => StyleCommandCon.UpdateStyleOptionCommand(styleId, CheckTypes.Cleanup.Id, o));
    }

    /// <summary>
    /// On success it returns the option carried by the command and ignores the service's own
    /// result; only the service's failure is passed on.
    /// </summary>
    private Either<Failure, StyleOption> ProcessCommand(StyleCommand command)
    {
        return styleService.ProcessCommand(command)
            .Map(option => ((UpdateStyleOptionCommand)command).Option);
    }
}
