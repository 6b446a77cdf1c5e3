/*
 * Adds a prefix entry (a custom option on the rule for one check) to a style, or updates one, with
 * every step returning an Either so the first failure short-circuits the rest. AddOrUpdate checks
 * the search term, loads the style through the shared styleService, and runs the preparer. If the
 * prepared style is not an ExistingCustomStyle, it finds the check's rule and normalizes the text.
 * AddOrUpdateRule then looks up the option by unique id. A match yields update commands; no match
 * yields a create command after a duplicate-prefix check. The commands go back through
 * styleService, and the resulting option is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;

using LanguageExt;

using static TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.CustomStyleReturnStateExtensions;

using static LanguageExt.Prelude;

using Failure = TorvoTor.DataTypes.Failure;
using FailureType = TorvoTor.DataTypes.FailureType;
using Unit = LanguageExt.Unit;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
	public class PrefixesService
	{
		private static readonly LoggerAdapter bod = LogManagerAdapter.GetLogger(typeof(PrefixesService));

		protected readonly IStyleReaderWriterService styleService;
		private readonly Func<StyleDefinition, Either<Failure, CustomStyleReturnState>> boc;

		public PrefixesService(IStyleReaderWriterService styleService, Func<StyleDefinition, Either<Failure, CustomStyleReturnState>>? preparer = null)
		{
			bod.TraceEnter2(styleService, preparer);
			try
			{
				this.styleService = styleService;
				// When no preparer is passed, the presenter utilities' default preparer is used,
				// so boc is never null after construction.
				boc = preparer ?? StyleSheetEditorPresenterUtilities.DefaultStylePreparer;
			}
			catch (Exception ex)
			{
				bod.TraceError(ex);
				throw;
			}
			finally
			{
				bod.TraceLeave();
			}
		}
		public Either<Failure, (CustomStyleReturnState, StyleCustomOption)> AddOrUpdate(
			StyleId styleId,
			CheckId checkId,
			CheckPreferenceTypeKey preferenceKey,
			string textToFind,
			StyleUniqueId? uniqueId = null,
			StyleInstructions? instructions = null,
			StyleAnnotations? annotations = null)
		{
			bod.TraceEnter2(styleId, checkId, preferenceKey, textToFind, uniqueId, instructions, annotations);
			try
			{
				// A Left from the search-term check stops the pipeline before the style is loaded.
				var acc = StyleSheetEditorPresenterUtilities.CheckInvalidSearchTerm(checkId, textToFind);

				var styleEither = acc.Bind(_ => styleService.GetStyleAsEither(styleId));
				var customStyleEither = styleEither.Bind(boc);
				var addOrUpdate =
					customStyleEither.Bind(mod =>
					{
						// An ExistingCustomStyle is returned as-is with StyleCustomOption.Empty,
						// so no rule lookup happens and no commands are processed.
						if (mod is ExistingCustomStyle)
							return Right<Failure, (CustomStyleReturnState, StyleCustomOption)>((mod, StyleCustomOption.Empty));

						var definition = mod.GetStyle();
						// A missing uniqueId becomes StyleUniqueId.New(), which then serves as the
						// lookup key in AddOrUpdateRule. Missing instructions and annotations
						// default to their Empty values.
						var rule = definition.Rules.Find(checkId)
							.ToEither(Failure.New($"Rule for Check Id'{checkId}' not found"))
							.Bind(rules => AddOrUpdateRule(definition.Id, checkId, rules, preferenceKey, SearchTermTransform(textToFind), uniqueId ?? StyleUniqueId.New(), instructions ?? StyleInstructions.Empty, annotations ?? StyleAnnotations.Empty))
							.Map(m => (mod, m));

						return rule;
					});
				return addOrUpdate;
			}
			catch (Exception ex)
			{
				bod.TraceError(ex);
				throw;
			}
			finally
			{
				bod.TraceLeave();
			}
		}

		/// <summary>
		/// Protected virtual, so subclasses can change how the search text is normalized. It is
		/// converted to a prefix key, then smart quotes are replaced with single quotes.
		/// </summary>
		protected virtual string SearchTermTransform(string textToFind)
		{
			return PrefixHelper.ConvertTextToPrefixKey(textToFind).ConvertSmartToSingleQuotes();
		}

		private Either<Failure, StyleCustomOption> AddOrUpdateRule(
			StyleId styleId,
			CheckId checkId,
			StyleRules styleRules,
			CheckPreferenceTypeKey checkPreferenceTypeKey,
			string textToFind,
			StyleUniqueId uniqueId,
			StyleInstructions instructions,
			StyleAnnotations? annotations)
		{
			// Any Left from the unique-id lookup (option not found) is taken as the create path
			// rather than as an error. Only the create path can itself fail, on a duplicate
			// prefix.
			return GetCustomOptionByUniqueId(styleRules.CustomOptions, uniqueId)
				.Match(a => AddOrUpdateExistingItem(styleId, checkId, a, checkPreferenceTypeKey, instructions ?? StyleInstructions.Empty, annotations ?? StyleAnnotations.Empty),
					b => AddOrUpdateNewCustomOptionRule(styleId, checkId, styleRules.CustomOptions, checkPreferenceTypeKey, textToFind, instructions, annotations)).Bind(
					m =>
					{
						// All built commands are processed as one list. The option is returned
						// only if processing succeeds, otherwise the processing failure
						// propagates.
						return styleService
							.ProcessCommands(m.Item1)
							.Map(_ => m.Item2);
					});
		}

		private Either<Failure, (Lst<StyleCommand>, StyleCustomOption)>
			AddOrUpdateExistingItem(StyleId styleId, CheckId checkId, StyleCustomOption styleCustomOption,
			CheckPreferenceTypeKey checkPreferenceTypeKey,
			StyleInstructions instructions, StyleAnnotations annotations)
		{
			var styleOption =
				styleCustomOption.With(
					Value: checkPreferenceTypeKey,
					Instructions: instructions,
					Annotations: annotations
				);

			// When the stored option's id equals StyleUniqueId.New(0), the option is given a fresh
			// id. An update command with the new id is issued, followed by a delete of the
			// original option.
			if (styleCustomOption.UniqueId == StyleUniqueId.New(0))
			{
				var clone = styleOption;
				var newUnique = StyleUniqueId.New();
				styleOption = clone.With(UniqueId: newUnique);
				return Right<Failure, (Lst<StyleCommand>, StyleCustomOption)>(
					(
						List(
							StyleCommandCon.UpdateStyleCustomOptionCommand(styleId, checkId, styleOption),
							StyleCommandCon.DeleteStyleCustomOptionCommand(styleId, checkId, styleCustomOption)
						)
					, styleOption));
			}
			else
			{
				// In the normal case a single update command keeps the key and unique id and
				// replaces value, instructions and annotations.
				return Right<Failure, (Lst<StyleCommand>, StyleCustomOption)>((List(StyleCommandCon.UpdateStyleCustomOptionCommand(styleId, checkId, styleOption)), styleOption));
			}
		}

		private Either<Failure, (Lst<StyleCommand>, StyleCustomOption)>
			AddOrUpdateNewCustomOptionRule(StyleId styleId, CheckId checkId, Lst<StyleCustomOption> customOptions, CheckPreferenceTypeKey checkPreferenceTypeKey, string textToFind,
				StyleInstructions instructions, StyleAnnotations? annotations)
		{
			// Duplicates are detected with PrefixHelper.IsPrefixValuesSame rather than plain
			// string equality, and reported as a Logical failure.
			if (IsExistingCustomOption(customOptions, textToFind))
				return Left(Failure.New("Cannot add, as it already exists: " + textToFind, FailureType.Logical));

			var styleCustomOption = StyleCustomOption.Empty;
			// A new option starts from StyleCustomOption.Empty and always receives a freshly
			// generated unique id.
			StyleCustomOption customOption =
				styleCustomOption.With(Key: StyleCustomOptionKey.New(textToFind), Value: checkPreferenceTypeKey, Instructions: instructions, Annotations: annotations, UniqueId: StyleUniqueId.New());
			return Right<Failure, (Lst<StyleCommand>, StyleCustomOption)>(( List(StyleCommandCon.CreateStyleCustomOptionCommand(styleId, checkId, customOption)), customOption));
		}
		private bool IsExistingCustomOption(Lst<StyleCustomOption> customOptions, string textToFind)
		{
			return customOptions.Any(m => PrefixHelper.IsPrefixValuesSame(m.Key.Value, textToFind));
		}

		/// <summary>
		/// Returns the first option whose UniqueId equals the given id, or a Left naming the id
		/// when none matches.
		/// </summary>
		private Either<Failure, StyleCustomOption> GetCustomOptionByUniqueId(Lst<StyleCustomOption> customOptions, StyleUniqueId uniqueId)
		{
			var uId = uniqueId;
			return customOptions.Find(m => m.UniqueId == uId)
				.ToEither(Failure.New($"Custom Option '{uId}' not found"));
		}
	}
}
