/*
 * Holds the working data for one draft: an id, gathered document data, section data, per-paragraph
 * info, run results and two strings. The container properties create an empty object the first
 * time they are read while null, so a read never returns null. Assigning null resets a property,
 * and the next read creates a fresh object. Text has no storage of its own and reads and writes
 * DocumentText on GatherResults.
 */
using System;
using System.Collections.Generic;
using LanguageExt;
#pragma warning disable 1591

namespace TorvoTor.PerfectIt.Core.DataTypes.Wrappers
{
    public sealed class BareDraftData : IDraftData, IEquatable<BareDraftData>, IComparable<BareDraftData>
    {
        public string Id { get; set; }
        
        GatherData gatherData;
        public List<ParagraphInfo> ParagraphInfo
        {
            get { return paragraphInfo ?? (paragraphInfo = new List<ParagraphInfo>()); }
            set { paragraphInfo = value; }
        }

        SectionsData sectionsData;

        List<ParagraphInfo> paragraphInfo;

        RunResults results;

        /// <summary>
        /// Reading or setting Text first forces GatherResults into existence.
        /// </summary>
        public string Text
        {
            get{ return GatherResults.DocumentText; }
            set{ GatherResults.DocumentText= value; }
        }

        public GatherData GatherResults
        {
            get{ return gatherData ?? (gatherData = new GatherData()); }
            set{ gatherData= value; }
        }

       
        public SectionsData SectionsData
        {
            get{ return sectionsData ?? (sectionsData = new SectionsData()); }
            set{ sectionsData= value; }
        }

        public RunResults Results 
        {
            get{ return results ?? (results= new RunResults()); }
            set{ results= value; }
        }

        public string CappedPhrases { get; set; }

        public string Acros { get; set; }

        /// <summary>
        /// RecordType hashes and compares fields. Reading a container property while its field is
        /// null stores a new object in that field, so hash and equality results can differ before
        /// and after such a read.
        /// </summary>
        public override int GetHashCode() => RecordType<BareDraftData>.Hash(this);

        public override bool Equals(object obj) => RecordType<BareDraftData>.Equality(this, obj);

        public bool Equals(BareDraftData other) => RecordType<BareDraftData>.EqualityTyped(this, other);

        public int CompareTo(BareDraftData other) => RecordType<BareDraftData>.Compare(this, other);

        /// <summary>
        /// Null handling here matches TestData: two nulls are equal, and null sorts below any
        /// instance.
        /// </summary>
        public static bool operator ==(BareDraftData x, BareDraftData y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(BareDraftData x, BareDraftData y) => !(x == y);

        public static bool operator >(BareDraftData x, BareDraftData y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        public static bool operator <(BareDraftData x, BareDraftData y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(BareDraftData x, BareDraftData y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        public static bool operator <=(BareDraftData x, BareDraftData y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0;
    }
}
