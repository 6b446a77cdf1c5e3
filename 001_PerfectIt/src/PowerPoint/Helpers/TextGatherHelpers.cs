/*
 * Works out a punctuation code for the end of a PowerPoint paragraph from its last text runs.
 * Whitespace-only runs are ignored and trailing superscript runs are stripped. A lone closing
 * bracket or quote turns the check off, and any other lone character is joined to the text of the
 * run before it. The chosen text goes to the shared TextGather punctuation logic, along with
 * whether it is the paragraph's first word.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Gather.Components.Text;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.Utilities;
using LanguageExt;
using Microsoft.Office.Core;
using System;
using System.Linq;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Helpers
{
    public static class TextGatherHelpers
    {
        private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(TextGatherHelpers));

        public static int GetPunctuationCodeFromEndOfTextRange(this TextRange para, Seq<string> abbreviatedWords)
        {
            // 11 is what a paragraph with no text, or with only superscript runs, returns.
            int punctuationCode = 11;

            if (para.Text.HasAnyText())
            {
                var runs = CreateSeqRuns(para)
                    .RemoveSuperscript();

                if (runs.IsEmpty)
                {
                    return punctuationCode;
                }

                var actuallyCheck = true;

                var runText = runs.Last().Text.TrimEnd();

                // A single trailing character, such as a full stop in its own run, gets the
                // previous run's text prepended, so runs "etc" and "." are checked as "etc.".
                if (runText.Length == 1)
                {
                    actuallyCheck = ShouldWeCheck(runText);
                    runText = RunTextFor(actuallyCheck, runs, para, runText);
                }

                if (runText.IsEmpty())
                {
                    actuallyCheck = false;
                }

                // After stripping, the last run's superscript state is never msoTrue, so a false
                // result from the shared check always becomes 11 here.
                var (_, code) = GetPunctuationCode(actuallyCheck, runs.Last().Font.Superscript, abbreviatedWords, runText, para.IsRunTextFirstWord(runText));
                punctuationCode = code;
            }

            return punctuationCode;
        }

        /// <summary>
        /// True only when the text equals the paragraph's first word after whitespace cleaning and
        /// occurs exactly once in the paragraph.
        /// </summary>
        private static bool IsRunTextFirstWord(this TextRange para, string runText) => 
            runText.CleanWhiteSpace() == para.Text.FirstWord().CleanWhiteSpace() && 
            para.Text.AllIndexesOf(runText).Count() == 1;

        private static bool ShouldWeCheck(this string strTrim)
        {
            switch (strTrim)
            {
                case ")":
                case "]":
                case "”":
                case "'":
                case "’":
                    return false;
                default:
                    return true;
            }
        }

        public static (bool CheckResult, int Code) GetPunctuationCode(
            bool actuallyCheck,
            MsoTriState isFontSuperScript,
            Seq<string> abbreviatedWords,
            string runText,
            bool isFirstWord)
        {
            var code = 0;
            var result = false;

            if (actuallyCheck)
            {
                var isFontSuperScriptB = isFontSuperScript == MsoTriState.msoTrue;

                (result, code) = TextGather.GetPunctuationCode(abbreviatedWords, runText, isFontSuperScriptB, isFirstWord, code);
                // A failed check on non-superscript text maps to 11; for superscript text the
                // shared code's value is kept.
                if (result == false && isFontSuperScriptB == false)
                {
                    code = 11;
                }
                return (result, code);                
            }

            // A skipped check, such as for a lone closing bracket or empty run text, returns 0,
            // not the caller's default of 11.
            return (false, code);
        }

        private static Seq<TextRange> CreateSeqRuns(TextRange para) =>
            para.Runs().Where(run => run.Text.CleanWhiteSpace().HasAnyText()).ToSeq();

        /// <summary>
        /// Only the trailing run of superscript runs is removed; superscript runs earlier in the
        /// paragraph stay.
        /// </summary>
        private static Seq<TextRange> RemoveSuperscript(this Seq<TextRange> runs) =>
            runs.Reverse().SkipWhile(run => run.Font.Superscript == MsoTriState.msoTrue).Reverse().ToSeq();

        private static string RunTextFor(bool actuallyCheck, Seq<TextRange> runs, TextRange textRange, string runText)
        {
            var count = runs.Count - 1;
            if(actuallyCheck && count > 0)
            {
                // Walks back from the run before the last one to the nearest run with text.
                // Nothing is prepended when there is only one run or the check is off.
                for (int i = count - 1; i >= 0; i--)
                {
                    if (runs[i].Text.HasAnyText())
                    {
                        runText = runs[i].Text + runText;
                        break;
                    }
                }
            }

            return runText;
        }
    }
}
