/*
 * Declares the contract for looking up style definitions by id or checksum, listing styles by
 * availability under given locks, applying style commands, rebuilding a cache and adding styles.
 * Lookups that may find nothing return Option, and operations that can fail return Either with a
 * Failure on the left.
 */
using System.Collections.Generic;
using LanguageExt;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.PerfectIt.Styles {
	public interface IStyleService {
		[System.Obsolete("Cloud only. Use method in StyleDefinitionLegacyExtensions")]
		Bespoke GetBespoke(StyleId styleId, CheckType testType);
		[System.Obsolete]
		List<StyleInfo> GetAvailableStyleInfo(StyleLocks styleLock, bool showHiddenStyles = false);
		/// <summary>
		/// With defaults, hidden styles are excluded and old styles are filtered;
		/// GetUnavailableStyles takes the same parameters and defaults.
		/// </summary>
		Lst<StyleId> GetAvailableStyles(StyleLocks styleLock = default, bool showHiddenStyles = false, bool filterOldStyles = true);
		Lst<StyleId> GetUnavailableStyles(StyleLocks styleLock = default, bool showHiddenStyles = false, bool filterOldStyles = true);
		Lst<StyleId> GetBuiltInStyles(bool showHiddenStyles = false);

		Option<StyleDefinition> GetStyle(StyleId styleId);
		Option<StyleDefinition> GetStyle(StyleChecksum checksum);
		/// <summary>
		/// Returns the definition and its locks together, or None.
		/// </summary>
		Option<(StyleDefinition StyleDefinition, StyleLocks StyleLocks)> GetStyleAndLock(StyleId styleId);
		[System.Obsolete("Use method in StyleDefinitionLegacyExtensions")]
		Option<StyleResults> GetStyleResultsForCheck(StyleId styleId, CheckType checkType);
		[System.Obsolete("Use method in StyleDefinitionExtensions")]
		Option<StyleRules> GetStyleRulesForCheck(StyleId styleId, CheckType checkType);
		Either<Failure, CheckResultsInclusion> GetCheckResultsInclusion(StyleId styleId, CheckType checkType);
		Either<Failure, StyleDefinition> ProcessCommand(StyleCommand cmd);
		/// <summary>
		/// Yields Unit on success rather than the resulting definitions that ProcessCommand
		/// returns.
		/// </summary>
		Either<Failure, Unit> ProcessCommands(IEnumerable<StyleCommand> cmds);
		Either<Failure, Lst<StyleId>> RebuildCache();
		Option<StyleDefinition> GetParentStyle(StyleChecksum parentStyleChecksum, Option<StyleId> parentStyleId);
		/// <summary>
		/// On success it yields an IStyleService, so callers continue with the returned service.
		/// </summary>
		Either<Failure, IStyleService> AddStyle(StyleDefinition style, StyleLocks styleLocks = default);
	}
}
