/*
 * Holds lookup keys for the texts of the bullets and lists checks. Each key is spelled as the
 * class name, a dot and the constant's own name, so keys are distinct and show where they are
 * declared.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Texts of the bullets and lists checks. Their texts are not in the first commit: each holds a placeholder made from its key.
    /// </summary>
    public static class BulletsAndListsResources
    {
        /// <summary>
        /// Renaming a constant does not change its string, so the name and the text after the dot
        /// must be kept in step by hand. Being const, the strings are also compiled into every
        /// assembly that uses them.
        /// </summary>
        public const string BothStringMultiple = "BulletsAndListsResources.BothStringMultiple";
        public const string BothStringSingle = "BulletsAndListsResources.BothStringSingle";
        public const string BothStringSuffix = "BulletsAndListsResources.BothStringSuffix";
        public const string DescriptionAfterNoList = "BulletsAndListsResources.DescriptionAfterNoList";
        public const string DescriptionWithinNoList = "BulletsAndListsResources.DescriptionWithinNoList";
        /// <summary>
        /// Single and Multiple keys come in pairs, so a change to one key of a pair usually means
        /// checking its partner too.
        /// </summary>
        public const string IssueStringMultiple = "BulletsAndListsResources.IssueStringMultiple";
        public const string IssueStringSingle = "BulletsAndListsResources.IssueStringSingle";
        public const string LocationStringMultiple = "BulletsAndListsResources.LocationStringMultiple";
        public const string LocationStringSingle = "BulletsAndListsResources.LocationStringSingle";
        public const string OptionString = "BulletsAndListsResources.OptionString";
        public const string ShouldBeLower = "BulletsAndListsResources.ShouldBeLower";
        public const string ShouldBePunc = "BulletsAndListsResources.ShouldBePunc";
        public const string ShouldBeUpper = "BulletsAndListsResources.ShouldBeUpper";
        public const string TermsMultipleOnceIssue = "BulletsAndListsResources.TermsMultipleOnceIssue";
        public const string TermsOnceSingleIssue = "BulletsAndListsResources.TermsOnceSingleIssue";
        public const string TermsSingleEachLocationFront = "BulletsAndListsResources.TermsSingleEachLocationFront";
        /// <summary>
        /// TermsSingleEachLocationFront and Rear are separate keys, each with its own text.
        /// </summary>
        public const string TermsSingleEachLocationRear = "BulletsAndListsResources.TermsSingleEachLocationRear";
    }
}
