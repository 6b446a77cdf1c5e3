/*
 * Bit flags for optional features; each value is a distinct power of two, so several can be
 * combined with bitwise OR.
 */
namespace TorvoTor.PerfectIt.Core
{
	using System;

	[Flags]
	public enum FeatureFlags
    {
	    None = 0,
	    SectionsToSkipTables = 1,
	    SectionsToSkipAbstracts = 2,
	    FinalizationTasks = 4,
	    ImprovedKeyboardShortcuts = 8,
	    BuiltInStyleUpgrade = 16,
	    Checks = 32,
	    /// <summary>
	    /// ChecksFeature is an alias of Checks (32), so both names test the same bit.
	    /// </summary>
	    ChecksFeature = Checks,
	    Reports = 64,
	    CaseSensitiveRegexMatching = 128,
	    PowerPoint = 256,
    }
}
