/*
 * Tests the string-checking service on a match set inside a sample text, along with the character
 * case and letter helpers. At builds each service from the text, the match and the match's
 * position, so every assertion reads what lies just before or after that spot.
 */
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Services;
using Xunit;

namespace PerfectIt.Tests.Core
{
    public class StringCheckingTests
    {
        /// <summary>
        /// The match must occur in the text, and only its first occurrence is used.
        /// </summary>
        private static StringCheckingService At(string text, string match) =>
            new StringCheckingService(new ServerRangeBuilder(text.IndexOf(match), text, match));

        [Fact]
        public void WordsBeforeAndAfterAMatchAreReadAcrossOneSpace()
        {
            var service = At("the three-quarters rule", "quarters");
            // A hyphen joins "three-" to the match without a space, and the hyphen stays part of
            // the word before.
            Assert.Equal("three-", service.GetWordBeforeRange());
            Assert.Equal("rule", service.GetWordAfterRange());
            // Exclusion lists are comma-delimited, with each word wrapped in commas.
            Assert.True(service.IsWordAfterExcluded(",rule,"));
            Assert.False(service.IsPreviousWordExcluded(",three,"));
            Assert.True(service.IsItPartOfAWrittenFraction());
            // Here a comma, not a space, comes before the match, so no word before is read.
            Assert.Equal(string.Empty, At("a,b c", "b").GetWordBeforeRange());
        }

        [Fact]
        public void SentenceStartsAreToldFromWhatComesBefore()
        {
            // A carriage return then a space before the match counts as a sentence start, while a
            // lowercase word before it does not.
            Assert.True(At("\r Word here", "Word").IsItStartOfASentence());
            Assert.False(At("a Word here", "Word").IsItStartOfASentence());
            Assert.False(At("He left. The cat", "The").TestNotBeginningOfSentence());
            Assert.True(At("the cat sat", "cat").TestNotBeginningOfSentence());
        }

        [Fact]
        public void LinksAndEmailsAreRecognisedAroundTheMatch()
        {
            // "x.y@" counts as an address, but "bob@" does not.
            Assert.True(At("see http://x.org", "//x").InAUrlOrEmail());
            Assert.True(At("mail x.y@site.com", "site").InAUrlOrEmail());
            Assert.False(At("mail bob@site.com", "site").InAUrlOrEmail());
            Assert.False(At("a plain word", "word").InAUrlOrEmail());
        }

        [Fact]
        public void AnExceptAfterTermOneSpaceBeforeTheMatchExcludesIt()
        {
            // The final 1 is the gap before the match where "foo" is looked for.
            Assert.True(At("a foo cat", "cat").InExceptForText("-except after \"foo\"", 1));
        }

        [Fact]
        public void UWithDiaeresisIsCasedLikeOtherLetters()
        {
            Assert.True(TorvoTor.PerfectIt.Core.CharExtensions.IsUppercase('Ü'));
            Assert.False(TorvoTor.PerfectIt.Core.CharExtensions.IsUppercase('ü'));
            Assert.True(TorvoTor.PerfectIt.Core.CharExtensions.IsLowercase('ü'));
        }

        [Fact]
        public void SlashedOSharpSAndThornAreLettersButTimesAndDivideAreNot()
        {
            foreach (var c in "ØÞßøþ")
                Assert.True(TorvoTor.PerfectIt.Core.CharExtensions.IsLetter(c), ((int)c).ToString());
            Assert.False(TorvoTor.PerfectIt.Core.CharExtensions.IsLetter('×'));
            Assert.False(TorvoTor.PerfectIt.Core.CharExtensions.IsLetter('÷'));
        }
    }
}
