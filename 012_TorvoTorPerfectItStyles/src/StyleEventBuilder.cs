/*
 * Folds one style event into a style definition, starting from the current definition if there is
 * one. ProcessV2 and Process trace entry and exit with timing, then match on whether a definition
 * exists. If it exists, Build picks a handler by event type. If it does not, only a
 * CreatedStyleEvent is accepted, and the definition is built straight from its payload. The two
 * entry points differ only in how a created event merges into an existing definition: Process
 * passes StyleEventHelpers.Combiners to CreateStyleWithParent, while ProcessV2 passes CombinersV2.
 */
using System;
using System.Diagnostics;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles.Comparers;
using TorvoTor.PerfectIt.Styles.Helpers;
using static TorvoTor.PerfectIt.Styles.Helpers.StyleEventHelpers;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles
{
	public static class StyleEventBuilder
	{
		/// <summary>
		/// One static logger is shared by both entry points.
		/// </summary>
		private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(StyleEventBuilder));

		/// <summary>
		/// This signature matches both ProcessV2 and Process, so either can be supplied wherever a
		/// processor of this type is expected.
		/// </summary>
		public delegate Either<Failure, StyleDefinition> StyleEventProcessor(StyleEvent evt, Option<StyleDefinition> style);

		public static Either<Failure, StyleDefinition> ProcessV2(StyleEvent evt, Option<StyleDefinition> style)
		{
			string methodName = ResourceStringDecoder.GetString(-570888215);
			Log.TraceEnter(methodName, null,
				new[] { ResourceStringDecoder.GetString(-570899317), ResourceStringDecoder.GetString(-570911580) },
				new object[] { evt, style });
			// The start timestamp is taken after TraceEnter, so the cost of the enter trace is not
			// counted in the measured time.
			long start = Stopwatch.GetTimestamp();
			Either<Failure, StyleDefinition> result;
			try
			{
				// With Some, Build runs and merges a created event through CombinersV2. With None,
				// a created event builds from its own payload, and any other event becomes a Left
				// failure whose message is formatted with the event's style id.
				result = style.Match(x => Build(evt, x, (e, y) => e.CreatedToStyleDefinitionFromEmptyStyleV2(y)),
					() => evt is CreatedStyleEvent created
						? created.CreatedToStyleDefinitionFromEmptyStyle()
						: Left<Failure, StyleDefinition>(Failure.New(string.Format(ResourceStringDecoder.GetString(-570888644), evt.GetStyleId()))));
			}
			catch (Exception ex)
			{
				// An exception is traced with its own label and rethrown with a bare throw, which
				// keeps the stack trace. A Left result is not an exception and leaves through the
				// normal trace below.
				Log.TraceLeave(methodName, null, start, Stopwatch.GetTimestamp(),
					new[] { ResourceStringDecoder.GetString(-570908700) }, new object[] { ex });
				throw;
			}
			// The result is traced under a null label, unlike the labelled exception trace.
			Log.TraceLeave(methodName, null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		public static Either<Failure, StyleDefinition> Process(StyleEvent evt, Option<StyleDefinition> style)
		{
			string methodName = ResourceStringDecoder.GetString(-570888297);
			Log.TraceEnter(methodName, null,
				new[] { ResourceStringDecoder.GetString(-570899317), ResourceStringDecoder.GetString(-570911580) },
				new object[] { evt, style });
			long start = Stopwatch.GetTimestamp();
			Either<Failure, StyleDefinition> result;
			try
			{
				// This mirrors ProcessV2, except that a created event applied to an existing
				// definition is merged through the original Combiners.
				result = style.Match(x => Build(evt, x, (e, y) => e.CreatedToStyleDefinition(y)),
									() => evt is CreatedStyleEvent created
										? created.CreatedToStyleDefinitionFromEmptyStyle()
										: Left<Failure, StyleDefinition>(Failure.New(string.Format(ResourceStringDecoder.GetString(-570888644), evt.GetStyleId()))));
			}
			catch (Exception ex)
			{
				Log.TraceLeave(methodName, null, start, Stopwatch.GetTimestamp(),
					new[] { ResourceStringDecoder.GetString(-570908700) }, new object[] { ex });
				throw;
			}
			Log.TraceLeave(methodName, null, start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// The first arm whose type matches wins, so if one event type derives from another, the
		/// earlier arm takes it. Any unmatched event type returns y unchanged instead of failing.
		/// </summary>
		static Either<Failure, StyleDefinition> Build(StyleEvent x, StyleDefinition y, Func<CreatedStyleEvent, StyleDefinition, Either<Failure, StyleDefinition>> f) =>
			x switch
			{
				CreatedStyleEvent e => f(e, y),
				UpdatedStyleEvent e => y.ApplyStyleUpdated(e),
				PublishedStyleEvent e => y.ApplyStylePublished(e),
				CreatedStyleChoiceEvent e => y.ApplyCreatedChoice(e),
				CreatedStyleOptionEvent e => y.ApplyCreatedOption(e),
				CreatedStyleCustomOptionEvent e => y.ApplyCreatedCustomOption(e),
				CreatedStyleFineTuningEvent e => y.ApplyCreatedFineTuning(e),
				CreatedStyleGlobalSettingEvent e => y.ApplyCreatedGlobalSetting(e),
				CreatedStyleCustomCheckEvent e => y.ApplyCreatedCustomCheck(e),
				DeletedStyleChoiceEvent e => y.ApplyDeletedChoice(e),
				DeletedStyleOptionEvent e => y.ApplyDeletedOption(e),
				DeletedStyleCustomOptionEvent e => y.ApplyDeletedCustomOption(e),
				DeletedStyleFineTuningEvent e => y.ApplyDeletedFineTuning(e),
				DeletedStyleGlobalSettingEvent e => y.ApplyDeletedGlobalSetting(e),
				DeletedStyleCustomCheckEvent e => y.ApplyDeletedCustomCheck(e),
				UpdatedStyleChoiceEvent e => y.ApplyUpdatedChoice(e),
				UpdatedStyleOptionEvent e => y.ApplyUpdatedOption(e),
				UpdatedStyleCustomOptionEvent e => y.ApplyUpdatedCustomOption(e),
				UpdatedStyleFineTuningEvent e => y.ApplyUpdatedFineTuning(e),
				UpdatedStyleGlobalSettingEvent e => y.ApplyUpdatedGlobalSetting(e),
				UpdatedStyleCustomCheckEvent e => y.ApplyUpdatedCustomCheck(e),
				_ => y
			};

		/// <summary>
		/// Every field is copied from the event's Style into a new definition, with no parent
		/// merging. Both entry points use this only when no definition exists yet.
		/// </summary>
		static StyleDefinition CreatedToStyleDefinitionFromEmptyStyle(this CreatedStyleEvent x) =>
			new(
				x.Style.Id,
				x.Style.ParentStyle,
				x.Style.ParentStyleId,
				x.Style.Description,
				x.Style.Rules,
				x.Style.GlobalSettings,
				x.Style.CustomChecks,
				x.Style.IsBuiltInStyle,
				x.Style.BrandingImage,
				x.Style.PoweredByImage,
				x.Style.IsProprietaryBranding);

		/// <summary>
		/// The created style is merged with the existing definition y using the original combiner
		/// set.
		/// </summary>
		static Either<Failure, StyleDefinition> CreatedToStyleDefinition(this CreatedStyleEvent x,
			StyleDefinition y) =>
			CreateStyleWithParent(StyleEventHelpers.Combiners, x.Style, y);

		/// <summary>
		/// Despite the name, this runs only when a definition y already exists, and merges x.Style
		/// into it using CombinersV2.
		/// </summary>
		static Either<Failure, StyleDefinition> CreatedToStyleDefinitionFromEmptyStyleV2(
			this CreatedStyleEvent x,
			StyleDefinition y) =>
			CreateStyleWithParent(CombinersV2, x.Style, y);

		/// <summary>
		/// Each None is passed as default. The two flags are matched as bool? so that a missing
		/// value arrives as null and cannot be mistaken for false. The third and the fifth to
		/// seventh arguments are always default.
		/// </summary>
		internal static StyleDefinition ApplyStyleUpdated(this StyleDefinition x, UpdatedStyleEvent y) =>
			x.With(
				y.NewId.MatchUnsafe(z => z, () => default),
				y.ParentStyle.MatchUnsafe(z => z, () => default),
				default,
				y.Description.MatchUnsafe(z => z, () => default),
				default,
				default,
				default,
				y.IsBuiltInStyle.MatchUnsafe<bool?>(z => z, () => null),
				y.BrandingImage.MatchUnsafe(z => z, () => default),
				y.PoweredByImage.MatchUnsafe(z => z, () => default),
				y.IsProprietaryBranding.MatchUnsafe<bool?>(z => z, () => null));

		/// <summary>
		/// Only the id changes: the name is kept and the edition comes from the event. For example,
		/// name "A" with a new edition gives StyleId("A", edition). All other arguments are
		/// default.
		/// </summary>
		internal static StyleDefinition ApplyStylePublished(this StyleDefinition x, PublishedStyleEvent y) =>
			x.With(
				new StyleId(x.Id.Name, y.Edition),
				default,
				default,
				default,
				default,
				default,
				default,
				default,
				default,
				default,
				default);

		/// <summary>
		/// A choice with no group is filed under StyleChoiceGroup.Empty.
		/// </summary>
		internal static StyleDefinition ApplyCreatedChoice(this StyleDefinition x, CreatedStyleChoiceEvent y) =>
			x.AddOrUpdateChoice(y.CheckId, y.Group.IfNone(StyleChoiceGroup.Empty), y.Choice);

		/// <summary>
		/// Create handlers call the AddOrUpdate overload without a comparer.
		/// </summary>
		internal static StyleDefinition ApplyCreatedOption(this StyleDefinition x, CreatedStyleOptionEvent y) =>
			x.AddOrUpdateOption(y.CheckId, y.Option);

		internal static StyleDefinition ApplyCreatedCustomOption(this StyleDefinition x,
			CreatedStyleCustomOptionEvent y) =>
			x.AddOrUpdateCustomOption(y.CheckId, y.CustomOption);

		/// <summary>
		/// Fine-tunings are keyed by check id, in the same way as options.
		/// </summary>
		internal static StyleDefinition ApplyCreatedFineTuning(this StyleDefinition x,
			CreatedStyleFineTuningEvent y) =>
			x.AddOrUpdateFineTuning(y.CheckId, y.FineTuning);

		/// <summary>
		/// Global settings are not tied to a check id.
		/// </summary>
		internal static StyleDefinition ApplyCreatedGlobalSetting(this StyleDefinition x,
			CreatedStyleGlobalSettingEvent y) =>
			x.AddOrUpdateGlobalSetting(y.GlobalSetting);

		/// <summary>
		/// Custom checks are passed without a check id.
		/// </summary>
		internal static StyleDefinition ApplyCreatedCustomCheck(this StyleDefinition x, CreatedStyleCustomCheckEvent y) =>
			x.AddOrUpdateCustomCheck(y.CustomCheck);

		/// <summary>
		/// The same Empty default used on creation applies here, so deleting an ungrouped choice
		/// targets the group it was added to.
		/// </summary>
		internal static StyleDefinition ApplyDeletedChoice(this StyleDefinition x, DeletedStyleChoiceEvent y) =>
			x.RemoveChoice(y.CheckId, y.Group.IfNone(StyleChoiceGroup.Empty), y.Choice);

		/// <summary>
		/// Each delete handler forwards the same keys as its create counterpart to the matching
		/// Remove method.
		/// </summary>
		internal static StyleDefinition ApplyDeletedOption(this StyleDefinition x, DeletedStyleOptionEvent y) =>
			x.RemoveOption(y.CheckId, y.Option);

		internal static StyleDefinition ApplyDeletedCustomOption(this StyleDefinition x,
			DeletedStyleCustomOptionEvent y) =>
			x.RemoveCustomOption(y.CheckId, y.CustomOption);

		/// <summary>
		/// Fine-tunings are removed by check id and item.
		/// </summary>
		internal static StyleDefinition ApplyDeletedFineTuning(this StyleDefinition x, DeletedStyleFineTuningEvent y) =>
			x.RemoveFineTuning(y.CheckId, y.FineTuning);

		internal static StyleDefinition ApplyDeletedGlobalSetting(this StyleDefinition x,
			DeletedStyleGlobalSettingEvent y) =>
			x.RemoveGlobalSetting(y.GlobalSetting);

		/// <summary>
		/// Custom checks are removed by the item alone.
		/// </summary>
		internal static StyleDefinition ApplyDeletedCustomCheck(this StyleDefinition x, DeletedStyleCustomCheckEvent y) =>
			x.RemoveCustomCheck(y.CustomCheck);

		/// <summary>
		/// Update handlers differ from the create handlers only by passing a UniqueIdComparer for
		/// the item type to AddOrUpdate.
		/// </summary>
		internal static StyleDefinition ApplyUpdatedChoice(this StyleDefinition x, UpdatedStyleChoiceEvent y) =>
			x.AddOrUpdateChoice(y.CheckId, y.Group.IfNone(StyleChoiceGroup.Empty), y.Choice, new UniqueIdComparer<StyleChoice>());

		/// <summary>
		/// A UniqueIdComparer for options is passed here.
		/// </summary>
		internal static StyleDefinition ApplyUpdatedOption(this StyleDefinition x, UpdatedStyleOptionEvent y) =>
			x.AddOrUpdateOption(y.CheckId, y.Option, new UniqueIdComparer<StyleOption>());

		internal static StyleDefinition ApplyUpdatedCustomOption(this StyleDefinition x,
			UpdatedStyleCustomOptionEvent y) =>
			x.AddOrUpdateCustomOption(y.CheckId, y.CustomOption, new UniqueIdComparer<StyleCustomOption>());

		internal static StyleDefinition ApplyUpdatedFineTuning(this StyleDefinition x,
			UpdatedStyleFineTuningEvent y) =>
			x.AddOrUpdateFineTuning(y.CheckId, y.FineTuning, new UniqueIdComparer<StyleFineTuning>());

		/// <summary>
		/// Global settings take a comparer but no check id.
		/// </summary>
		internal static StyleDefinition ApplyUpdatedGlobalSetting(this StyleDefinition x,
			UpdatedStyleGlobalSettingEvent y) =>
			x.AddOrUpdateGlobalSetting(y.GlobalSetting, new UniqueIdComparer<StyleGlobalSetting>());

		/// <summary>
		/// This is the last update handler. Like the others, it passes a UniqueIdComparer for its
		/// item type.
		/// </summary>
		internal static StyleDefinition ApplyUpdatedCustomCheck(this StyleDefinition x,
			UpdatedStyleCustomCheckEvent y) =>
			x.AddOrUpdateCustomCheck(y.CustomCheck, new UniqueIdComparer<StyleCustomCheck>());
	}
}
