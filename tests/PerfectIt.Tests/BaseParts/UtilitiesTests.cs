/*
 * Tests shared helpers: an encryption round trip, building an alternation pattern from a word
 * list, running a function under an exception handler, and the letter and case tests on Latin-1
 * characters.
 */
using System;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.DataTypes.Serialization.Encryption;
using TorvoTor.Utilities;
using TorvoTor.Utilities.Regex;
using Xunit;

namespace PerfectIt.Tests.BaseParts
{
    public class UtilitiesTests
    {
        [Fact]
        public void EncryptionRoundTrip()
        {
            var bytes = EncryptionHelper<string>.Encrypt("salt", "key", "style sheet");
            Assert.Equal("style sheet", EncryptionHelper<string>.Decrypt("salt", "key", bytes));
            // An empty byte array decrypts to null rather than throwing.
            Assert.Null(EncryptionHelper<string>.Decrypt("salt", "key", new byte[0]));
        }

        [Fact]
        public void OptimizedRegexMatchesTheSameWords()
        {
            var pattern = new[] { "cat", "car", "dog", "" }.OptimizeRegex();
            // The empty entry in the word list shows up as a trailing bar, which the test trims
            // before wrapping the pattern in anchors.
            Assert.EndsWith("|", pattern);
            var regex = new Regex("^(?:" + pattern.TrimEnd('|') + ")$", RegexOptions.IgnoreCase);
            foreach (var word in new[] { "cat", "car", "dog" })
                Assert.Matches(regex, word);
            Assert.DoesNotMatch(regex, "cow");
        }

        [Fact]
        public void TryRunProcessTellsTheHandlerAndReturnsLeft()
        {
            Exception seen = null;
            // The thrown exception goes to the handler, and the call returns a Left value instead
            // of letting the exception escape.
            var result = ExceptionHelpers.TryRunProcess<int>(ex => seen = ex, new Func<int>(() => throw new InvalidOperationException("boom")));

            Assert.True(result.IsLeft);
            // The null-conditional keeps the assert from throwing if the handler never ran; in
            // that case the message compared is null.
            Assert.Equal("boom", seen?.Message);
        }

        [Fact]
        public void LowerCaseLettersAreNotUpperCaseAndForeignLettersKeepTheirCase()
        {
            Assert.False('a'.IsUppercase());
            Assert.True('\u00C9'.IsUppercase());
            Assert.True('\u00E9'.IsLowercase());
            Assert.False('\u00E9'.IsUppercase());
        }

        [Fact]
        public void SlashedOSharpSAndThornAreLettersButTimesAndDivideAreNot()
        {
            // The message passed to Assert.True is the character's code, so a failure names the
            // character that was rejected.
            foreach (var c in "\u00D8\u00DE\u00DF\u00F8\u00FE")
                Assert.True(c.IsLetter(), ((int)c).ToString());
            // The multiplication and division signs sit among the Latin-1 letters but must not
            // count as letters.
            Assert.False('\u00D7'.IsLetter());
            Assert.False('\u00F7'.IsLetter());
        }
    }
}
