/*
 * Extension methods that read a Run's text the way it appears on screen. Small-caps and all-caps
 * runs are uppercased. NormalisedText builds on TextAsSeen and returns empty text for runs sitting
 * between field markers or containing '{'.
 */
using System;
using Aspose.Words;
using Aspose.Words.Notes;
using TorvoTor.PerfectIt.Core.CodeGen.Attributes;
using TorvoTor.PerfectIt.Gather.Extensions;

namespace TorvoTor.PerfectIt.Gather.Components
{
    public static class TextHandler
    {
        /// <summary>
        /// True only for a valid node that is the first or last among its siblings and is a Run
        /// formatted as small caps or all caps whose text changes when uppercased.
        /// </summary>
        [HelperMethod(UnitTestDescription = "The last run in a small-caps marked off bit of text",
         Identification = "C8AD5214-AB82-4D10-962E-98096ADC19B2")]
        public static bool IsSmallCaps(this Node node)
        {
            if (!node.IsValid())
            {
                return false;
            }

            if (node.NextSibling == null || node.PreviousSibling == null)
            {
                if (node is Run run)
                {
                    if (run.Font.SmallCaps || run.Font.AllCaps)
                    {
                        if (run.Text != run.Text.ToUpper())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uppercases Run.Text for small-caps or all-caps runs. Any other node returns its
        /// Range.Text.
        /// </summary>
        [HelperMethod(UnitTestDescription = "Gets the text of a node similar to how Aspose does in formula validation, and how is seen",
         Identification = "64D30E08-45E1-4EF6-99F2-DE6EDA7D4F95")]
        public static string TextAsSeen(this Node node)
        {
            Run run = node as Run;

            if (run != null)
            {
                if (run.Font.SmallCaps || run.Font.AllCaps)
                {
                    return run.Text.ToUpper();
                }
            }

            return node.Range.Text;
        }

        /// <summary>
        /// An invalid node gives empty text, and an edge node uses TextAsSeen. A node followed by a
        /// field marker gives its Range.Text only when its preceding sibling is not also a marker,
        /// and empty text otherwise.
        /// </summary>
        [HelperMethod(UnitTestDescription = "Just like the text as seen except removes extra spaces before sentence end if formula errors would be raised, and returns field marker text where appropriate for scripted replace.",
         Identification = "5DA6F69A-BABF-4C4A-AA8A-B6AFF5355192")]
        public static string NormalisedText(this Node node)
        {
            string runText = string.Empty;

            if (!node.IsValid())
            {
                return runText;
            }

            if (node.NextSibling == null || node.PreviousSibling == null)
            {
                runText = node.TextAsSeen();
            }
            else if (node.NextSibling.IsFieldMarker())
            {
                if (!node.PreviousSibling.IsFieldMarker())
                {
                    runText = node.Range.Text;
                }
            }
            else if (node is Run run)
            {
                // A Run containing '{' gives empty text.
                if (!run.Text.Contains("{"))
                {
                    runText = run.TextAsSeen();
                }
            }
            else
            {
                runText = node.Range.Text;
            }

            return runText;
        }
    }
}
