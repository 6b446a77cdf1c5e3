namespace TorvoTor.PerfectIt.Core
{
	using System;

	/// <summary>
	/// Bit values so that several features combine, for example 1 | 4 = 5 means tables skipped plus
	/// finalization tasks.
	/// </summary>
	[Flags]
	public enum FeatureFlags
    {
	    None = 0,
	    SectionsToSkipTables = 1,
	    SectionsToSkipAbstracts = 2,
	    FinalizationTasks = 4,
	    ImprovedKeyboardShortcuts = 8,
	    BuiltInStyleUpgrade = 16,
	    // Written new: the members below are named by the Word and PowerPoint features services and
	    // AddinModule, and the first commit does not declare them.
	    ChecksFeature = 32,
	    Checks = 64,
	    Reports = 128,
	    CaseSensitiveRegexMatching = 256,
	    PowerPoint = 512,
    }
}
