/*
 * Converts a style between its flat CSV transfer form (CsvStyleDto with a list of item rows) and
 * the StyleDefinition model, in both directions. When reading, the rows are split three ways:
 * custom checks, global settings, and rules grouped by check id. Any custom checks read are also
 * added to the shared CheckTypes.CustomChecks registry, and that change persists even if building
 * the definition then fails. When writing, rules, global settings and custom checks are flattened
 * back into rows and sorted by their unique id. The two top-level conversions turn any exception
 * into None, while the helper conversions rethrow to their caller.
 */
using LanguageExt;
using static LanguageExt.Prelude;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Helpers;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.Logging.NLog.Tracer;
using Type = System.Type;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using System;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions
{
    public static class StyleDefinitionCsvConverter
    {
        [Trace (LogDir = "Styles", LogLevel = global::TorvoTor.Logging.NLog.Tracer.LogLevel.On)]
        public static Option<StyleDefinition> ToStyleDefinition(this CsvStyleDto style)
        {
            // A null DTO yields None instead of throwing.
            if (style == null)
                return None;

            try
            {
                // The rows are materialised once because they are read three times: for custom
                // checks, for rules and for global settings.
                var items = style.Items.ToList();
                var customChecks = items.ToStyleCustomChecks();

                // add any custom checks that aren't already defined
                CheckTypes.CustomChecks = CheckTypes.CustomChecks
                    .AddRange(customChecks.Map(_ => _.ToCheckType()).Somes().Filter(_ => !CheckTypes.CustomChecks.Exists(__ => __.Id == _.Id)))
                ;

                // A null or empty Parent means no parent; otherwise the checksum is parsed into an
                // Option.
                var parent = string.IsNullOrEmpty(style.Parent)
                    ? Option<StyleChecksum>.None
                    : StyleChecksum.New(style.Parent);

                // The parent StyleId is resolved from the checksum by Bind, so it is None whenever
                // the parent checksum is None.
                return new StyleDefinition(
                        new StyleId(style.Name, style.Version),
                        parent,
                        parent.Bind(StyleChecksumHelpers.GetStyleIdFromChecksum),
                        StyleDescription.New(style.Description),
                        items.ToStyleRulesByCheck(),
                        items.ToStyleGlobalSettings(),
                        customChecks,
                        style.IsBuiltInStyle,
                        ToBrandingImage(style.BrandingImage),
                        ToPoweredByImage(style.PoweredByImage),
                        style.IsProprietaryBranding)
                    .SortByUniqueId();
            }
            catch (Exception)
            {
                // Any failure, including one from the helpers below, collapses to None, and the
                // cause is lost.
                return None;
            }
        }

        /// <summary>
        /// Both images are held as base64 strings in the CSV and as byte sequences in the model.
        /// </summary>
        private static PoweredByImage ToPoweredByImage(string value)
        {
            return PoweredByImage.New(Base64ConverterHelper.FromStringToSeqBytes(value));
        }

        private static BrandingImage ToBrandingImage(string value)
        {
            return BrandingImage.New(Base64ConverterHelper.FromStringToSeqBytes(value));
        }

        /// <summary>
        /// Global-setting rows are excluded. Rows whose CheckType equals the custom check type name
        /// are grouped under CheckId 57, and an unknown display name falls back to
        /// CheckType.Empty's id. Each group is then turned into a (CheckId, StyleRules) pair, and
        /// the map uses the id returned by ToStyleRules, not the grouping key.
        /// </summary>
        [Trace (LogDir = "Styles", LogLevel = global::TorvoTor.Logging.NLog.Tracer.LogLevel.On)]
        public static Map<CheckId, StyleRules> ToStyleRulesByCheck(this IEnumerable<CsvStyleItemDto> styleItems)
        {
            try
            {
                return styleItems
                    .Filter(_ => !_.IsStyleGlobalSetting())
                    .GroupBy(_ => _.CheckType == Core.Settings.Constants.CustomCheckTypeName
                        ? CheckId.New(57)
                        : CheckTypes.GetByDisplayName(_.CheckType).IfNone(CheckType.Empty).Id)
                    .Map(_ => _.ToStyleRules())
                    .ToMap();
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged so that the caller decides how to handle it.
                throw;
            }
        }

        /// <summary>
        /// The group key is checked against CheckTypes.All. If no check type has that id, the rules
        /// are filed under CheckId 0. For example, a group keyed 57 with no matching entry in All
        /// comes back keyed 0.
        /// </summary>
        [Trace (LogDir = "Styles", LogLevel = global::TorvoTor.Logging.NLog.Tracer.LogLevel.On)]
        public static (CheckId, StyleRules) ToStyleRules(this IGrouping<CheckId, CsvStyleItemDto> styleItemsGroup)
        {
            try
            {
                var grouping = styleItemsGroup;

                var checkType = CheckTypes
                    .All
                    .Find(_ => _.Id == grouping.Key);

                var checkId = checkType
                    .Match(_ => _.Id, () => CheckId.New(0));

                return (checkId, styleItemsGroup.AsEnumerable().ToStyleRules(checkId));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each of the four rule categories is drawn from the same list of rows for the given
        /// checkId, so the list is materialised first.
        /// </summary>
        [Trace (LogDir = "Styles", LogLevel = global::TorvoTor.Logging.NLog.Tracer.LogLevel.On)]
        public static StyleRules ToStyleRules(this IEnumerable<CsvStyleItemDto> styleItems, CheckId checkId)
        {
            try
            {
                var items = styleItems.ToList();

                return new StyleRules(
                    items.ToStyleChoices(checkId),
                    items.ToStyleOptions(checkId),
                    items.ToStyleCustomOptions(checkId),
                    items.ToStyleFineTunings(checkId));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A null definition yields None. A missing parent is written as the value of
        /// StyleChecksum.Empty.
        /// </summary>
        [Trace (LogDir = "Styles", LogLevel = global::TorvoTor.Logging.NLog.Tracer.LogLevel.On)]
        public static Option<CsvStyleDto> FromStyleDefinition(this StyleDefinition style)
        {
            try
            {
                if (style == null)
                    return None;

                // Rows are sorted by their parsed unique id. Rows whose id does not parse share
                // the Guid.Empty sort key.
                var csvStyle = new CsvStyleDto
                {
                    Name = style.Id.Name,
                    Version = style.Id.Edition,
                    Parent = style.ParentStyle.IfNone(StyleChecksum.Empty).Value,
                    Description = style.Description.Value,
                    BrandingImage = Base64ConverterHelper.FromSeqBytesToString(style.BrandingImage.Value),
                    PoweredByImage = Base64ConverterHelper.FromSeqBytesToString(style.PoweredByImage.Value),
                    IsProprietaryBranding = style.IsProprietaryBranding,
                    IsBuiltInStyle = style.IsBuiltInStyle,

                    Items = style.Rules.ToCsvStyleItems()
                        .Concat(style.GlobalSettings.Bind(_ => _.ToCsvStyleItem()))
                        .Concat(style.CustomChecks.Bind(_ => _.ToCsvStyleItem()))
                        .OrderBy(_ => GuidHelper.Parse(_.UniqueId).IfNone(Guid.Empty))
                        .ToList()
                };
                return csvStyle;
            }
            catch (Exception)
            {
                return None;
            }
        }

        /// <summary>
        /// Folds every (check, rules) entry of the map into one list, so each check's rows stay
        /// contiguous in the map's iteration order.
        /// </summary>
        [Trace(LogDir = "Styles", LogLevel = global::TorvoTor.Logging.NLog.Tracer.LogLevel.On)]
        public static List<CsvStyleItemDto> ToCsvStyleItems(
            this Map<CheckId, StyleRules> rules)
        {
            try
            {
                return ((IEnumerable<(CheckId, StyleRules)>)rules).Fold(
                        Lst<CsvStyleItemDto>.Empty,
                        (items, rule) => items.AddRange(rule.Item2.ToCsvStyleItems(rule.Item1)))
                    .ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Choices are nested and are flattened first. Rows are emitted in this order: choices,
        /// options, custom options, then fine tunings. Each converter returns an Option, and Somes
        /// drops any entry that produced no row.
        /// </summary>
        [Trace (LogDir = "Styles", LogLevel = global::TorvoTor.Logging.NLog.Tracer.LogLevel.On)]
        public static IEnumerable<CsvStyleItemDto> ToCsvStyleItems(
            this StyleRules rules,
            CheckId checkId)
        {
            try
            {
                return Lst<Option<CsvStyleItemDto>>.Empty
                        .AddRange(rules.Choices.Flatten().Map(_ => _.ToCsvStyleItem(checkId)))
                        .AddRange(rules.Options.Map(_ => _.ToCsvStyleItem(checkId)))
                        .AddRange(rules.CustomOptions.Map(_ => _.ToCsvStyleItem(checkId)))
                        .AddRange(rules.FineTuning.Map(_ => _.ToCsvStyleItem(checkId)))
                        .Somes()
                    ;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
