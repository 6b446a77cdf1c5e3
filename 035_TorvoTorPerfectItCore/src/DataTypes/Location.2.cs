/*
 * Mutable record of one place in the document where a check found text: its range, original and
 * fix text, button labels and fix status. Instances are compared by value through LanguageExt's
 * RecordType. An extension method marks, within a collection, the location whose fix description
 * is longest.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
    using LanguageExt;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class maintains all the settings for each location.
    /// </summary>
    public sealed class Location : IEquatable<Location>, IComparable<Location>
    {
        public Location()
        {
        }

        public IRange Range { get; set; }

        public (int start, int length) LocationRangePosition { get; set; }
        public string TextDescription { get; set; }
        public string OriginalText { get; set; }
        public string OriginalTextUCase { get; set; }
        public int OriginalPunctuationCode { get; set; }
        public string FixText { get; set; }
        public string UndoText { get; set; }
        public string TopOptionButtonText { get; set; }
        public string BottomOptionButtonText { get; set; }
        public string FixDescriptionText { get; set; }
        public bool IsLongestFixDescription { get; set; }
        public string AlwaysFindTop { get; set; }
        public string AlwaysFindBottom { get; set; }
        public string NeverFind { get; set; }
        public string RegexResult { get; set; }
        public int ParagraphNumber { get; set; }
        public Sentence Sentence { get; set; }
        public FixStatusTypes FixStatus { get; set; }
        public int SearchOrderNumber { get; set; }

        public override int GetHashCode()
        {
            return RecordType<Location>.Hash(this);
        }

        public override bool Equals(object obj)
        {
            return RecordType<Location>.Equality(this, obj);
        }

        public bool Equals(Location other)
        {
            return RecordType<Location>.EqualityTyped(this, other);
        }

        public int CompareTo(Location other)
        {
            return RecordType<Location>.Compare(this, other);
        }

        public static bool operator ==(Location x, Location y)
        {
            return ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        }

        public static bool operator !=(Location x, Location y)
        {
            return !(x == y);
        }

        public static bool operator >(Location x, Location y)
        {
            return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        }

        public static bool operator <(Location x, Location y)
        {
            return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        }

        public static bool operator >=(Location x, Location y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);
        }

        public static bool operator <=(Location x, Location y)
        {
            return ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || !(x.CompareTo(y) > 0);
        }
    }

    public static class LocationCollectionExtensions
    {
        /// <summary>
        /// Only sets the flag on the chosen location. Flags already set on other elements are left
        /// as they are.
        /// </summary>
        public static void SetLongestFixDescription(this ICollection<Location> locations)
        {
            // Returns at once on null or empty input, because Aggregate without a seed throws on
            // an empty sequence.
            if (locations == null || locations.Count <= 0)
            {
                return;
            }

            // Keeps a unless b's description is strictly longer, so ties stay with the earlier
            // element. Any comparison with a null description is false, so the current pick is
            // kept. Trace with lengths 5, null, 9: 5 against null keeps 5, then 5 against 9 picks
            // 9.
            Location locationWithLongestFixDescription = locations.Aggregate((a, b) =>
            {
                if (a != null && b != null)
                {
                    return a.FixDescriptionText?.Length < b.FixDescriptionText?.Length ? b : a;
                }
                return a;
            });

            // Reached when the first element is null. The lambda then returns a on every step, so
            // the result stays null and nothing is flagged.
            if (locationWithLongestFixDescription == null) return;

            locationWithLongestFixDescription.IsLongestFixDescription = true;
        }
    }
}
