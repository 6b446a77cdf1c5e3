/*
 * Decides whether an issue's location is kept, and tests whether an issue is bespoke. Only issues
 * whose check name override is "To be decided" are filtered: their reversed found text and the
 * location's sentence are both upper-cased and compared, so case never matters.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class IssuesExtensions
    {
        public static bool IsNotBespoke(this Issue issue) => !issue.Bespoke;


        /// <summary>
        /// Returns true for every other override; false means the location passed one of the two
        /// sentence tests.
        /// </summary>
        public static bool ValidMainLocation(this Issue textResult, Location location) => ShouldRemoveLocation(textResult, location);

        private static bool ShouldRemoveLocation(Issue textResult, Location location)
        {
            if (textResult.CheckNameOverride == "To be decided")
            {
                var issue = textResult.ReverseTextFound.ToUpper();

                if (IsIssueAtEndOfSentence(location, issue)) return false;

                if (IsIssueInMiddleOfSentence(location, issue)) return false;
            }

            return true;
        }

        private static bool IsIssueAtEndOfSentence(Location location, string issue)
        {
            if (location.Sentence.Text.IsEmpty()) return false;
            var sentence = location.Sentence.Text.ToUpper();
            // True when the dotted issue appears but its undotted form never appears before a
            // space or at the end; for issue "ETC." and sentence "I SAW ETC.," the result is true.
            if (sentence.IsNotEmpty() && sentence.Contains(issue) && issue.EndsWith('.'.ToString()) && sentence.DoesNotContain(issue.TrimEnd('.') + " ") && sentence.DoesNotEndWith(issue.TrimEnd('.')))
                return true;

            return false;
        }
        private static bool IsIssueInMiddleOfSentence(Location location, string issue)
        {
            if (location.Sentence.Text.IsEmpty()) return false;
            var sentence = location.Sentence.Text.ToUpper();
            // For issue "ETC", "ETC AND MORE" gives true, while "DONE ETC." gives false because
            // the dotted form is present.
            if (sentence.Contains(issue) && issue.DoesNotEndWith('.'.ToString()) && sentence.Contains(issue) && sentence.DoesNotContain(issue + '.'))
                return true;
            return false;
        }
    }

}
