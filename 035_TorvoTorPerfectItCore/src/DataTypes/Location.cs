using System;
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    /// Encapsulates a location found in a document.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "IdentifierTypo")]
    public sealed class Location : IEquatable<Location>, IComparable<Location>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Location"/> class.
        /// </summary>
        public Location()
        {

        }

        /// <summary>
        /// The range of the match.
        /// </summary>
        public IRange Range { get; set; }

        /// <summary>
        /// Position of the range.
        /// </summary>
        public (int Left, int Top) LocationRangePosition { get; set; }

        /// <summary>
        /// Text shown when the language server request the text to show.
        /// </summary>
        public string TextDescription { get; set; }

        /// <summary>
        /// Original text from the search location.
        /// </summary>
        public string OriginalText { get; set; }

        /// <summary>
        /// Original text with uppercase from the search location.
        /// </summary>
        public string OriginalTextUCase { get; set; }

        /// <summary>
        /// Original punctuation code from the search location.
        /// </summary>
        public int OriginalPunctuationCode { get; set; }

        /// <summary>
        /// Replacement text
        /// </summary>
        public string FixText { get; set; }

        /// <summary>
        /// Text containing the original text
        /// </summary>
        public string UndoText { get; set; }

        /// <summary>
        /// Text to appear on the top option button.
        /// </summary>
        public string TopOptionButtonText { get; set; }

        /// <summary>
        /// Text to appear on the bottom option button.
        /// </summary>
        public string BottomOptionButtonText { get; set; }

        /// <summary>
        /// Description of the range of fix description value found.
        /// </summary>
        public string FixDescriptionText { get; set; }

        /// <summary>
        /// Whether <see cref="FixDescriptionText"/> is the longest in this group of locations
        /// </summary>
        public bool IsLongestFixDescription { get; set; }

        /// <summary>
        /// The term that should always be found.
        /// </summary>
        public string AlwaysFindTop { get; set; }

        /// <summary>
        /// The term that fix should end with.
        /// </summary>
        public string AlwaysFindBottom { get; set; }

        /// <summary>
        /// Terms that will never match.
        /// </summary>
        public string NeverFind { get; set; }

        /// <summary>
        /// The result of the regex,  9 semicolon-separated fields (AbsPos,RelPos,RelParaNum,LexTest,WordTest,RegexMatch,LeftContext,MatchString,RightContext)
        /// </summary>
        public string RegexResult { get; set; }

        /// <summary>
        /// The paragraph number of the location
        /// </summary>
        public int ParagraphNumber { get; set; }

        /// <summary>
        /// The sentence range and text of the sentence containing this location
        /// </summary>
        public Sentence Sentence { get; set; }

        /// <summary>
        /// Status of the fix
        /// </summary>
        public FixStatusTypes FixStatus { get; set; }

        /// <summary>
        /// The way in which the locations in the check were matched
        /// 1 random
        /// 2 a delimited list (not alphabetical),
        /// 3 a delimited list (alphabetical),
        /// 4 a list of definitions,
        /// 5 Out of range
        /// 6 Predefined exceptions list
        /// </summary>
        public int SearchOrderNumber { get; set; }

        /// <inheritdoc />
        public override int GetHashCode() => RecordType<Location>.Hash(this);

        /// <inheritdoc />
        public override bool Equals(object obj) => RecordType<Location>.Equality(this, obj);

        /// <inheritdoc />
        public bool Equals(Location other) => RecordType<Location>.EqualityTyped(this, other);

        /// <inheritdoc />
        public int CompareTo(Location other) => RecordType<Location>.Compare(this, other);

        /// <inheritdoc />
        public static bool operator ==(Location x, Location y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        /// <inheritdoc />
        public static bool operator !=(Location x, Location y) => !(x == y);

        /// <inheritdoc />
        public static bool operator >(Location x, Location y)
        {
            // Follows the same ordering rules as Issue: equal references are not greater.
            if (ReferenceEquals(x, y)) return false;

            // A null left side is never greater. Otherwise the result comes from the record
            // comparison over the fields.
            return !(x is null) && x.CompareTo(y) > 0;
        }

        /// <inheritdoc />
        public static bool operator <(Location x, Location y)
        {
            // Equal references, including two nulls, are never less.
            if (ReferenceEquals(x, y)) return false;

            // Null sorts first. The short-circuit keeps CompareTo from being called on a null x.
            return x is null && !(y is null) || x.CompareTo(y) < 0;
        }

        /// <inheritdoc />
        public static bool operator >=(Location x, Location y) => ReferenceEquals(x, y) || !(x is null) && !(x.CompareTo(y) < 0);

        /// <inheritdoc />
        public static bool operator <=(Location x, Location y) => ReferenceEquals(x, y) || x is null && !(y is null) ||
            !(x.CompareTo(y) > 0);
    }

    ///<Summary>
    /// Extension methods for collections of type Location to be used on main or reverse locations.
    /// </Summary>
    public static class LocationCollectionExtensions
    {
        /// <summary>
        /// Gets the fix description that is the longest text value in the collection
        /// </summary>
        public static void SetLongestFixDescription(this System.Collections.Generic.ICollection<Location> locations)
        {
            // A null or empty collection leaves every flag unchanged.
            if (locations == null || locations.Count <= 0)
                return;

            // Keeps the earliest location with the greatest FixDescriptionText length. On a tie
            // the earlier one wins because it is only replaced by a strictly longer text.
            Location longualScript = locations.Aggregate((a, b) =>
            {
                // A null text makes the lifted comparison false, so the current candidate is kept.
                // Example: lengths 3, null, 5 give the third item.
                if (a != null && b != null && a.FixDescriptionText?.Length < b.FixDescriptionText?.Length)
                {
                    return b;
                }
                // If a is null, it stays the result for the rest of the fold.
                return a;
            });

            // Happens when the fold ends on a null element.
            if (longualScript == null)
                return;

            // Only sets this one flag to true. Flags already set on other locations are not
            // cleared here.
            longualScript.IsLongestFixDescription = true;
        }
    }
}
