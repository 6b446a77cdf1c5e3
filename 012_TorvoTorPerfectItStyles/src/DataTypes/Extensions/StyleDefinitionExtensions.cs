using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
	public static class StyleDefinitionExtensions
	{
		/// <summary>
		/// For the given check type, gets any rules for it.  It does special
		/// handling for the abstractAbbrev checks, which are abstract and simply
		/// forward the rules to the specific check type
		/// </summary>
		public static Option<StyleRules> GetStyleRulesForCheck(this StyleDefinition style, CheckType checkType)
		{
			// The five locked abbreviation checks share one set of rules stored under
			// AbbrevWithoutDefinitions. The result is None when the style has no rules for the
			// resulting id.
			return style.Rules.Find(
				checkType
					.convertCheckTypeForLockedAbbrevChecks()
					.Id
			).Map(
				x =>
				{
					// The check type passed here is the original one, not the converted one.
					return x.removeAbbreviationChoicesWhenAbbreviationChoiceIsFirstInAList(
						style, checkType);
				}
			);
		}

		/// <summary>
		/// For the given check type, returns whether its output should be shown
		/// (included in the results)
		/// </summary>
		public static CheckResultsInclusion GetCheckResultsInclusion(
			this StyleDefinition style, CheckId checkId)
		{
			return style.Rules.GetCheckInclusion(checkId);
		}

		static StyleRules removeAbbreviationChoicesWhenAbbreviationChoiceIsFirstInAList(
			this StyleRules x, StyleDefinition y, CheckType z)
		{
			return x;
		}

		public static CheckType convertCheckTypeForLockedAbbrevChecks(this CheckType x)
		{
			// Any check type not listed here is returned unchanged.
			if (x == CheckTypes.AbbrevUsedBeforeDefinition ||
			    x == CheckTypes.AbbrevWithTwoDefinitions ||
			    x == CheckTypes.AbbrevNotUsed ||
			    x == CheckTypes.AbbrevDefinedTwice ||
			    x == CheckTypes.AbbrevUsedOnlyOnce)
			{
				return CheckTypes.AbbrevWithoutDefinitions;
			}

			return x;
		}

		public static bool HasProprietaryBranding(this StyleDefinition style)
		{
			// The flag alone is not enough: both images must also be present.
			return style.IsProprietaryBranding &&
			       style.BrandingImage != BrandingImage.Empty &&
			       style.PoweredByImage != PoweredByImage.Empty;
		}

		public static bool HasBrandingOrPoweredByImage(this StyleDefinition style)
		{
			return style.HasBrandingImage() || style.HasPoweredByImage();
		}

		public static bool HasBrandingImage(this StyleDefinition style)
		{
			return style.BrandingImage != BrandingImage.Empty;
		}
		
		public static bool HasPoweredByImage(this StyleDefinition style)
		{
			return style.PoweredByImage != PoweredByImage.Empty;
		}

		public static bool DoesNotHaveBrandingImage(this StyleDefinition style)
		{
			return style.BrandingImage == BrandingImage.Empty;
		}
		
		public static bool DoesNotHavePoweredByImage(this StyleDefinition style)
		{
			return style.PoweredByImage == PoweredByImage.Empty;
		}

		public static StyleDefinition CopyBrandingFrom(
			this StyleDefinition styleToCombineWith,
			StyleDefinition style)
		{
			// The receiver is the style that changes. Branding image, powered-by image and the
			// proprietary flag are all taken from the argument.
			return styleToCombineWith.With(
					BrandingImage: style.BrandingImage)
				.With(
					PoweredByImage: style.PoweredByImage)
				.With(
					IsProprietaryBranding: style.IsProprietaryBranding);
		}

		/// <summary>
		/// Finds the style rules for the given check and returns its style choice
		/// groups, or a failure if the style has no rules for the check
		/// </summary>
		public static Either<Failure, Map<StyleChoiceGroup, Lst<StyleChoice>>> FindStyleChoiceGroups(
			this StyleDefinition style, CheckType check)
		{
			// The check id is used directly here, so abbreviation checks are not redirected as
			// they are in GetStyleRulesForCheck.
			var r = style.Rules.Find(check.Id);
			var q = r.ToEither(StylesFailure.NoStyleRulesFoundFor(check));
			return q.Bind<Map<StyleChoiceGroup, Lst<StyleChoice>>>(x => x.Choices);
		}

		/// <summary>
		/// Returns all StyleChoice's for a StyleChecksandId and StyleSettingId as a list. 
		/// Returns a failure if none are found
		/// </summary>
		public static Either<Failure, Lst<StyleChoice>> FindStyleChoices(this StyleDefinition style
			, CheckId checkId, StyleChoiceGroup group)
		{
			// Missing rules and a missing group both give the same failure. A group that is
			// present but empty is returned as an empty list.
			var r = style.Rules.Find(checkId);
			var q = r.Bind(x => x.Choices.Find(group));
			q = q.Map(x => x);
			return q.ToEither(StylesFailure.CannotFindStyleChoices);
		}

		/// <summary>
		/// Gets the built in detailed explanation to be used if style rules don't
		/// override it
		/// </summary>
		public static Option<DetailedExplanation> GetDefaultDetailedExplanation(
			this StyleDefinition style, CheckId checkId)
		{
			return style.Rules.GetDefaultDetailedExplanation(checkId);
		}

		/// <summary>
		/// Gets the built in check instructions to be used if style rules
		/// don't override it
		/// </summary>
		public static Option<StyleInstructions> GetDefaultCheckInstructions(
			this StyleDefinition currentStyle, CheckId checkId)
		{
			return currentStyle.Rules.GetDefaultCheckInstructions(checkId);
		}

		/// <summary>
		/// Gets the number of individual style rules that have been specified by the
		/// customer - this is not the same as the number of checks that are enabled
		/// because we also count things like StyleOptions and StyleChoices
		/// </summary>
		public static int GetStyleRulesCount(this StyleDefinition style)
		{
			// Choices count each choice in every group, not the number of groups. For example, 2
			// global settings, 1 custom check, and one rules entry with groups of 3 and 1 choices,
			// 2 options, 0 custom options and 1 fine tuning give 2 + 1 + (4 + 2 + 0 + 1) = 10.
			return style.GlobalSettings.Count + style.CustomChecks.Count +
			       style.Rules.Fold(0, (x, y) => x + y.countIndividualStyleRules());
		}

		static int countIndividualStyleRules(this StyleRules x)
		{
			return x.Choices.Fold(0, (y, z) => y + z.Count) +
			       x.Options.Count +
			       x.CustomOptions.Count +
			       x.FineTuning.Count;
		}

		/// <summary>
		/// Gets whether a style is unlocked by PerfectIt for the specified style lock,
		/// based on the global settings of the style
		/// </summary>
		public static bool IsUnlockedByPerfectIt(
			this StyleDefinition style, StyleLocks styleLock)
		{
			return style.GlobalSettings.IsUnlockedByPerfectIt(styleLock);
		}

		public static StyleLocks GetStyleLocks(
			this StyleDefinition style)
		{
			// A style with no partner style setting is treated as having no locks.
			return style.GlobalSettings
				.GetPartnerStyleSettingValueAsStyleLock().IfNone(StyleLocks.None);
		}

		/// <summary>
		/// Returns the style with the edition of its id incremented
		/// </summary>
		public static StyleDefinition IncrementEdition(this StyleDefinition style)
		{
			// Only the edition inside the id is changed, and the updated style is returned.
			return StyleDefinition.id.Update(
				x => x.IncrementEdition(),
				style);
		}
	}
}
