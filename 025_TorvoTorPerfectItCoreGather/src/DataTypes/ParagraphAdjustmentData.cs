using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;
using System.Diagnostics.Contracts;

namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    /// <summary>
    /// An informational structure constructed after an analysis of an article.
    /// </summary>
    [Serializable]
    public sealed partial class ParagraphAdjustmentData : IEquatable<ParagraphAdjustmentData>, IComparable<ParagraphAdjustmentData>, IComparable
    {
        /// <summary>
        /// The seven sequences are kept side by side, one entry per paragraph by position, though
        /// nothing here checks that their lengths match. Equality, ordering, hashing,
        /// serialization, With and the lenses all list these same seven fields, so adding or
        /// removing a field means updating every one of them.
        /// </summary>
        public readonly Seq<int> ExpectedTypes;
        public readonly Seq<bool> IsAbstract;
        public readonly Seq<int> WordCountPerParagraph;
        public readonly Seq<int> FigurePoints;
        public readonly Seq<int> SimpleHeadingCase;
        public readonly Seq<string> UpperCaseFirstWords;
        public readonly Seq<string> ParagraphStrings;

        /// <summary>
        /// One logger is shared by every instance. Each member below reports its entry and its exit
        /// through it, with timing and either the result or the exception.
        /// </summary>
        static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter tracer = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(ParagraphAdjustmentData));

        /// <summary>
        /// Constructs an immutable  value.
        /// </summary>
        /// <param name="ExpectedTypes">
        /// The paragraph types that were determined by document analysis.  
        /// </param>
        /// <param name="IsAbstract">
        /// Whether the paragraph immediately follows the abstract. 
        /// </param>
        /// <param name="WordCountPerParagraph">
        /// The word count for every paragraph.  
        /// </param>
        /// <param name="FigurePoints">
        /// Various points (out of 100) that was determined by the probability that a paragraph is or is not a figure in the document.  
        /// </param>
        /// <param name="SimpleHeadingCase">
        /// How likely it is that a paragraph follows the "simple heading pattern", where heading is first letter of each word capital, all other words start with lower-case. 
        /// </param>
        /// <param name="UpperCaseFirstWords">
        /// Returns the first word of the paragraph if it is uppercase, otherwise returns null. 
        /// </param>
        /// <param name="ParagraphStrings">
        /// The array of strings that make up the paragraph. 
        /// </param>
        public ParagraphAdjustmentData(Seq<int> ExpectedTypes, Seq<bool> IsAbstract, Seq<int> WordCountPerParagraph, Seq<int> FigurePoints, Seq<int> SimpleHeadingCase, Seq<string> UpperCaseFirstWords, Seq<string> ParagraphStrings)
        {
            // The argument names passed to the trace are table lookups, in the same order as the
            // values array. Both arrays must stay the same length and line up, or the trace pairs
            // names with the wrong values.
            tracer.TraceEnter(StringTable.Lookup(1582772427), null, new[] { StringTable.Lookup(1582772326), StringTable.Lookup(1582772338), StringTable.Lookup(1582772291), StringTable.Lookup(1582772391), StringTable.Lookup(1582772402), StringTable.Lookup(1582772378), StringTable.Lookup(1582772448) }, new object[] { ExpectedTypes, IsAbstract, WordCountPerParagraph, FigurePoints, SimpleHeadingCase, UpperCaseFirstWords, ParagraphStrings });
            // A raw Stopwatch tick count, not a Stopwatch object. TraceLeave receives the start
            // and end ticks and works out the elapsed time itself.
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {

                 // The sequences are stored as given, with no copying and no validation. Empty
                 // sequences are accepted, and so are sequences of different lengths.
                 this.ExpectedTypes = ExpectedTypes; this.IsAbstract = IsAbstract; this.WordCountPerParagraph = WordCountPerParagraph; this.FigurePoints = FigurePoints; this.SimpleHeadingCase = SimpleHeadingCase; this.UpperCaseFirstWords = UpperCaseFirstWords; this.ParagraphStrings = ParagraphStrings;
            }
            catch (Exception unhandledException)
            {
                // A failure is traced with the exception before it is rethrown, so the exit is
                // logged on both paths. The bare throw keeps the original stack trace.
                tracer.TraceLeave(StringTable.Lookup(1582772427), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }
            tracer.TraceLeave(StringTable.Lookup(1582772427), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);

        }

        /// <summary>
        /// This is the deserialization constructor. It reads each field under the same lookup key
        /// that GetObjectData writes it with, so the keys in the two methods must stay in step. It
        /// skips tracing, unlike the public constructor.
        /// </summary>
        private ParagraphAdjustmentData(SerializationInfo info, StreamingContext context)
        {

             // The casts assume that the stored value has exactly the requested Seq type. A
             // missing key or a mismatched type makes GetValue throw, and construction fails.
             ExpectedTypes = (Seq<int>)info.GetValue(StringTable.Lookup(1582772326), typeof(Seq<int>));
             IsAbstract = (Seq<bool>)info.GetValue(StringTable.Lookup(1582772338), typeof(Seq<bool>));
             WordCountPerParagraph = (Seq<int>)info.GetValue(StringTable.Lookup(1582772291), typeof(Seq<int>));
             FigurePoints = (Seq<int>)info.GetValue(StringTable.Lookup(1582772391), typeof(Seq<int>));
             SimpleHeadingCase = (Seq<int>)info.GetValue(StringTable.Lookup(1582772402), typeof(Seq<int>));
             UpperCaseFirstWords = (Seq<string>)info.GetValue(StringTable.Lookup(1582772378), typeof(Seq<string>));
             ParagraphStrings = (Seq<string>)info.GetValue(StringTable.Lookup(1582772448), typeof(Seq<string>));
        }

        /// <summary>
        /// Constructs an immutable  value.
        /// </summary>
        /// <param name="ExpectedTypes">
        /// The paragraph types that were determined by document analysis.  
        /// </param>
        /// <param name="IsAbstract">
        /// Whether the paragraph immediately follows the abstract. 
        /// </param>
        /// <param name="WordCountPerParagraph">
        /// The word count for every paragraph.  
        /// </param>
        /// <param name="FigurePoints">
        /// Various points (out of 100) that was determined by the probability that a paragraph is or is not a figure in the document.  
        /// </param>
        /// <param name="SimpleHeadingCase">
        /// How likely it is that a paragraph follows the "simple heading pattern", where heading is first letter of each word capital, all other words start with lower-case. 
        /// </param>
        /// <param name="UpperCaseFirstWords">
        /// Returns the first word of the paragraph if it is uppercase, otherwise returns null. 
        /// </param>
        /// <param name="ParagraphStrings">
        /// The array of strings that make up the paragraph. 
        /// </param>
        /// <returns>
        /// A new immutable  .
        /// </returns>
        public static ParagraphAdjustmentData New(Seq<int> ExpectedTypes, Seq<bool> IsAbstract, Seq<int> WordCountPerParagraph, Seq<int> FigurePoints, Seq<int> SimpleHeadingCase, Seq<string> UpperCaseFirstWords, Seq<string> ParagraphStrings)
        {
            // New only forwards to the constructor, so the constructor's entry and exit are traced
            // as well, nested inside this call.
            tracer.TraceEnter(StringTable.Lookup(1582773004), null, new[] { StringTable.Lookup(1582772326), StringTable.Lookup(1582772338), StringTable.Lookup(1582772291), StringTable.Lookup(1582772391), StringTable.Lookup(1582772402), StringTable.Lookup(1582772378), StringTable.Lookup(1582772448) }, new object[] { ExpectedTypes, IsAbstract, WordCountPerParagraph, FigurePoints, SimpleHeadingCase, UpperCaseFirstWords, ParagraphStrings });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            ParagraphAdjustmentData returnValue;
            try
            {
                returnValue = new ParagraphAdjustmentData(ExpectedTypes, IsAbstract, WordCountPerParagraph, FigurePoints, SimpleHeadingCase, UpperCaseFirstWords, ParagraphStrings);
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582773004), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            // A null name paired with the value marks this entry as the return value, not an
            // argument.
            tracer.TraceLeave(StringTable.Lookup(1582773004), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }


        /// <summary>
        /// Copies the data from the specified structure into the serializations info structure.  
        /// </summary>
        /// <param name="info">
        /// The structure to populate with the data.
        /// </param>
        /// <param name="context">
        /// The destination ( ).
        /// </param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Tracing receives the SerializationInfo and StreamingContext objects themselves as
            // argument values.
            tracer.TraceEnter(StringTable.Lookup(1582775214), null, new[] { StringTable.Lookup(1582775113), StringTable.Lookup(1582775132) }, new object[] { info, context });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {

                 // Each key here must match the key the deserialization constructor reads for the
                 // same field. Otherwise a round trip loses that field or throws.
                 info.AddValue(StringTable.Lookup(1582772326), ExpectedTypes); info.AddValue(StringTable.Lookup(1582772338), IsAbstract); info.AddValue(StringTable.Lookup(1582772291), WordCountPerParagraph); info.AddValue(StringTable.Lookup(1582772391), FigurePoints); info.AddValue(StringTable.Lookup(1582772402), SimpleHeadingCase); info.AddValue(StringTable.Lookup(1582772378), UpperCaseFirstWords); info.AddValue(StringTable.Lookup(1582772448), ParagraphStrings);
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582775214), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }
            tracer.TraceLeave(StringTable.Lookup(1582775214), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Is  equal to .
        /// </summary>
        /// <param name="x">
        /// The  value to test for equality.
        /// </param>
        /// <param name="y">
        /// The  value to test against.
        /// </param>
        /// <returns>
        /// True if  is equal to  .
        /// </returns>
        public static bool operator ==(ParagraphAdjustmentData x, ParagraphAdjustmentData y)
        {
            // Tracing also covers the operators, so every == comparison in a hot loop produces log
            // calls.
            tracer.TraceEnter(StringTable.Lookup(1582773157), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            bool returnValue;
            try
            {

                 // The same reference, including both null, gives true. Otherwise a null left side
                 // gives false, and a non-null left side defers to Equals, which treats a null
                 // right side as unequal.
                 returnValue = !ReferenceEquals(x, y) ? !(x is null) ? x.Equals(y) : false : true;
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582773157), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582773157), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Is  not equal to .
        /// </summary>
        /// <param name="x">
        /// The  value to test for equality.
        /// </param>
        /// <param name="y">
        /// The  value to test against.
        /// </param>
        /// <returns>
        /// True if  is not equal to  .
        /// </returns>
        public static bool operator !=(ParagraphAdjustmentData x, ParagraphAdjustmentData y)
        {
            tracer.TraceEnter(StringTable.Lookup(1582773217), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            bool returnValue;
            try
            {

                 // Defined through ==, so the two operators can never disagree. It also runs the
                 // == tracing, which logs twice per call.
                 returnValue = !(x == y);
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582773217), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582773217), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Is  greater than .
        /// </summary>
        /// <param name="x">
        /// The  value to test for greater than.
        /// </param>
        /// <param name="y">
        /// The  value to test against.
        /// </param>
        /// <returns>
        /// True if  is greater than  .
        /// </returns>
        public static bool operator >(ParagraphAdjustmentData x, ParagraphAdjustmentData y)
        {
            tracer.TraceEnter(StringTable.Lookup(1582772795), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            bool returnValue;
            try
            {

                 // A null left side is never greater than anything. The same reference is never
                 // greater than itself. A non-null left side against a null right side gives true,
                 // because CompareTo ranks null lowest.
                 returnValue = !ReferenceEquals(x, y) && !(x is null) ? x.CompareTo(y) > 0 : false;
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582772795), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582772795), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Is  less than .
        /// </summary>
        /// <param name="x">
        /// The  value to test for less than.
        /// </param>
        /// <param name="y">
        /// The  value to test against.
        /// </param>
        /// <returns>
        /// True if  is less than  .
        /// </returns> 
        public static bool operator <(ParagraphAdjustmentData x, ParagraphAdjustmentData y)
        {
            tracer.TraceEnter(StringTable.Lookup(1582772850), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            bool returnValue;
            try
            {

                 // A null left side is less than any non-null right side, which matches CompareTo
                 // ranking null lowest. The short-circuit on x is null matters: when x is null and
                 // y is not, the or-clause never reaches x.CompareTo.
                 returnValue = !ReferenceEquals(x, y) ? x is null && !(y is null) || x.CompareTo(y) < 0 : false;
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582772850), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582772850), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Is  greater than or equal to .
        /// </summary>
        /// <param name="x">
        /// The  value to test for greater than or equal to.
        /// </param>
        /// <param name="y">
        /// The  value to test against.
        /// </param>
        /// <returns>
        /// True if  is greater than or equal to  .
        /// </returns>
        public static bool operator >=(ParagraphAdjustmentData x, ParagraphAdjustmentData y)
        {
            tracer.TraceEnter(StringTable.Lookup(1582772878), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            bool returnValue;
            try
            {

                 // The same reference, including both null, counts as greater-or-equal. A null
                 // left side against a non-null right side gives false, which keeps null at the
                 // bottom of the order.
                 returnValue = !ReferenceEquals(x, y) ? !(x is null) && x.CompareTo(y) >= 0 : true;
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582772878), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582772878), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Is  less than or equal to .
        /// </summary>
        /// <param name="x">
        /// The  value to test for less than or equal to.
        /// </param>
        /// <param name="y">
        /// The  value to test against.
        /// </param>
        /// <returns>
        /// True if  is less than or equal to  .
        /// </returns>
        public static bool operator <=(ParagraphAdjustmentData x, ParagraphAdjustmentData y)
        {
            tracer.TraceEnter(StringTable.Lookup(1582772928), null, new[] { StringTable.Lookup(1582775191), StringTable.Lookup(1582775279) }, new object[] { x, y });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            bool returnValue;
            try
            {

                 // The same reference is less-or-equal. A null left side with a non-null right
                 // side gives true before CompareTo is reached. A non-null left side falls through
                 // to CompareTo, where a null right side gives 1, so the result is false.
                 returnValue = !ReferenceEquals(x, y) ? x is null && !(y is null) || x.CompareTo(y) <= 0 : true;
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582772928), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582772928), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Tests whether the specified value is equal to the current value.
        /// </summary>
        /// <param name="other">
        /// The value to compare to the current value.
        /// </param>
        /// <returns>
        /// True if the two values are equal.
        /// </returns>
        public bool Equals(ParagraphAdjustmentData other)
        {
            tracer.TraceEnter(StringTable.Lookup(1582773527), null, new[] { StringTable.Lookup(1582774961) }, new object[] { other });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            bool returnValue;
            try
            {

                 // The check is field by field, in declaration order, and stops at the first
                 // mismatch. Each sequence is compared element by element with default equality.
                 // Two empty sequences are equal.
                 returnValue = !isnull(other) && default(EqDefault<Seq<int>>).Equals(this.ExpectedTypes, other.ExpectedTypes) && default(EqDefault<Seq<bool>>).Equals(this.IsAbstract, other.IsAbstract) && default(EqDefault<Seq<int>>).Equals(this.WordCountPerParagraph, other.WordCountPerParagraph) && default(EqDefault<Seq<int>>).Equals(this.FigurePoints, other.FigurePoints) && default(EqDefault<Seq<int>>).Equals(this.SimpleHeadingCase, other.SimpleHeadingCase) && default(EqDefault<Seq<string>>).Equals(this.UpperCaseFirstWords, other.UpperCaseFirstWords) && default(EqDefault<Seq<string>>).Equals(this.ParagraphStrings, other.ParagraphStrings);
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582773527), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582773527), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }


        /// <summary>
        /// Tests whether the specified value is equal to the current value.
        /// </summary>
        /// <param name="obj">
        /// The object value to compare to the current value.
        /// </param>
        /// <returns>
        /// True if the two values are equal.
        /// </returns>
        public override bool Equals(object obj)
        {
            tracer.TraceEnter(StringTable.Lookup(1582775015), null, new[] { StringTable.Lookup(1582774929) }, new object[] { obj });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            bool returnValue;
            try
            {

                 // Any non-ParagraphAdjustmentData object, and null, is unequal. There is no
                 // cross-type equality.
                 returnValue = obj is ParagraphAdjustmentData other ? Equals(other) : false;
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582775015), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582775015), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Compare the current instance with another  of  and returns an  integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other
        /// </summary>
        /// <param name="obj">
        /// The object value to compare to the current value.
        /// </param>
        /// <returns>
        /// <list type = "bullet">
        /// <item>
        /// If less than 0, this instance precedes  .
        /// </item>
        /// <item>
        /// If equal to 0, this instance has the same position in the sort order as  .
        /// </item>
        /// <item>
        /// If greater than 0, this instance follows  .
        /// </item>
        /// </list>
        /// </returns>
        public  int CompareTo(object obj)
        {
            tracer.TraceEnter(StringTable.Lookup(1582774993), null, new[] { StringTable.Lookup(1582774929) }, new object[] { obj });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            int returnValue;
            try
            {

                 // A null, or an object of any other type, sorts before this instance, giving 1.
                 // No ArgumentException is thrown for a foreign type.
                 returnValue = !(obj is ParagraphAdjustmentData other) ? 1 : CompareTo(other);
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582774993), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582774993), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Compare the current instance with another  of  and returns an  integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other
        /// </summary>
        /// <param name="other">
        /// The  to compare with this instance. 
        /// </param>
        /// <returns>
        /// <list type = "bullet">
        /// <item>
        /// If less than 0, this instance precedes  .
        /// </item>
        /// <item>
        /// If equal to 0, this instance has the same position in the sort order as  .
        /// </item>
        /// <item>
        /// If greater than 0, this instance follows  .
        /// </item>
        /// </list>
        /// </returns>
        public  int CompareTo(ParagraphAdjustmentData other)
        {
            tracer.TraceEnter(StringTable.Lookup(1582773617), null, new[] { StringTable.Lookup(1582774961) }, new object[] { other });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            int returnValue;
            try
            {
                // Null ranks below every instance. This matches the null handling in the
                // comparison operators.
                if (isnull(other))
                {
                    returnValue = 1;
                }
                else
                {
                    // The order is lexicographic over the fields in declaration order.
                    // ExpectedTypes decides first, and each later field only breaks ties.
                    // Reordering these lines changes how collections of these values sort.
                    int result = default(OrdDefault<Seq<int>>).Compare(this.ExpectedTypes, other.ExpectedTypes);
                    if (result == 0) result = default(OrdDefault<Seq<bool>>).Compare(this.IsAbstract, other.IsAbstract);
                    if (result == 0) result = default(OrdDefault<Seq<int>>).Compare(this.WordCountPerParagraph, other.WordCountPerParagraph);
                    if (result == 0) result = default(OrdDefault<Seq<int>>).Compare(this.FigurePoints, other.FigurePoints);
                    if (result == 0) result = default(OrdDefault<Seq<int>>).Compare(this.SimpleHeadingCase, other.SimpleHeadingCase);
                    if (result == 0) result = default(OrdDefault<Seq<string>>).Compare(this.UpperCaseFirstWords, other.UpperCaseFirstWords);
                    // A result of 0 means all seven fields compare equal. That matches Equals, so
                    // sorted sets and sorted maps treat the same values as duplicates that Equals
                    // does.
                    if (result == 0) result = default(OrdDefault<Seq<string>>).Compare(this.ParagraphStrings, other.ParagraphStrings);
                    returnValue = result;
                }
            }
            catch (Exception unhandledException)
            {
                tracer.TraceLeave(StringTable.Lookup(1582773617), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                throw;
            }

            tracer.TraceLeave(StringTable.Lookup(1582773617), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
            return returnValue;
        }

        /// <summary>
        /// Generates a hash code for the value.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
             tracer.TraceEnter(StringTable.Lookup(1582775676), null, null, null);
             var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
             int returnValue;
              try
              {
                   // This is an FNV-1a style fold. The start value is the 32-bit FNV offset basis
                   // read as a signed int, and 16777619 is the FNV prime. The multiplication
                   // overflows and wraps in the default unchecked context, which is intended; a
                   // checked build context would make it throw.
                   int hash = -2128831035;
                   // Each field's hash is XORed in and then multiplied, so field order affects the
                   // result. Swapping two fields' values gives a different hash. It uses the same
                   // fields as Equals, so equal values always hash alike.
                   hash = (default(HashableDefault<Seq<int>>).GetHashCode(ExpectedTypes) ^ hash) * 16777619;
                   hash = (default(HashableDefault<Seq<bool>>).GetHashCode(IsAbstract) ^ hash) * 16777619;
                   hash = (default(HashableDefault<Seq<int>>).GetHashCode(WordCountPerParagraph) ^ hash) * 16777619;
                   hash = (default(HashableDefault<Seq<int>>).GetHashCode(FigurePoints) ^ hash) * 16777619;
                   hash = (default(HashableDefault<Seq<int>>).GetHashCode(SimpleHeadingCase) ^ hash) * 16777619;
                   hash = (default(HashableDefault<Seq<string>>).GetHashCode(UpperCaseFirstWords) ^ hash) * 16777619;
                   hash = (default(HashableDefault<Seq<string>>).GetHashCode(ParagraphStrings) ^ hash) * 16777619;
                   returnValue = hash;
              }
              catch (Exception unhandledException)
              {
                   tracer.TraceLeave(StringTable.Lookup(1582775676), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                   throw;
              }

              tracer.TraceLeave(StringTable.Lookup(1582775676), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
              return returnValue;
        }

        /// <summary>
        /// Creates a string representation of the value's data members.
        /// </summary>
        /// <returns>
        /// A string representation of the value.
        /// </returns>
        public override string ToString()
        {
             tracer.TraceEnter(StringTable.Lookup(1582775624), null, null, null);
             var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
             string returnValue;
              try
              {

                  // The text starts with a table-supplied prefix and ends with ')'. The fields are
                  // written in declaration order, with a table separator between each pair.
                  var sb = new StringBuilder(StringTable.Lookup(1582773670));
                  // Each field is written either with a table-supplied placeholder or with a
                  // format string that takes the sequence as its only argument.
                  sb.Append(isnull(ExpectedTypes) ? StringTable.Lookup(1582773742) : string.Format(StringTable.Lookup(1582773641), ExpectedTypes));
                  sb.Append(StringTable.Lookup(1582773746));
                  sb.Append(isnull(IsAbstract) ? StringTable.Lookup(1582773717) : string.Format(StringTable.Lookup(1582773707), IsAbstract));
                  sb.Append(StringTable.Lookup(1582773746));
                  sb.Append(isnull(WordCountPerParagraph) ? StringTable.Lookup(1582773275) : string.Format(StringTable.Lookup(1582773306), WordCountPerParagraph));
                  sb.Append(StringTable.Lookup(1582773746));
                  sb.Append(isnull(FigurePoints) ? StringTable.Lookup(1582773343) : string.Format(StringTable.Lookup(1582773367), FigurePoints));
                  sb.Append(StringTable.Lookup(1582773746));
                  sb.Append(isnull(SimpleHeadingCase) ? StringTable.Lookup(1582773383) : string.Format(StringTable.Lookup(1582773410), SimpleHeadingCase));
                  sb.Append(StringTable.Lookup(1582773746));
                  sb.Append(isnull(UpperCaseFirstWords) ? StringTable.Lookup(1582773446) : string.Format(StringTable.Lookup(1582773479), UpperCaseFirstWords));
                  sb.Append(StringTable.Lookup(1582773746));
                  sb.Append(isnull(ParagraphStrings) ? StringTable.Lookup(1582774024) : string.Format(StringTable.Lookup(1582774052), ParagraphStrings));
                  sb.Append(')');
                  returnValue = sb.ToString();
              }
              catch (Exception unhandledException)
              {
                   tracer.TraceLeave(StringTable.Lookup(1582775624), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                   throw;
              }

              tracer.TraceLeave(StringTable.Lookup(1582775624), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
              return returnValue;
        }

        /// <summary>
        /// Constructs an immutable  value.
        /// </summary>
        /// <param name="ExpectedTypes">
        /// The paragraph types that were determined by document analysis.  
        /// </param>
        /// <param name="IsAbstract">
        /// Whether the paragraph immediately follows the abstract. 
        /// </param>
        /// <param name="WordCountPerParagraph">
        /// The word count for every paragraph.  
        /// </param>
        /// <param name="FigurePoints">
        /// Various points (out of 100) that was determined by the probability that a paragraph is or is not a figure in the document.  
        /// </param>
        /// <param name="SimpleHeadingCase">
        /// How likely it is that a paragraph follows the "simple heading pattern", where heading is first letter of each word capital, all other words start with lower-case. 
        /// </param>
        /// <param name="UpperCaseFirstWords">
        /// Returns the first word of the paragraph if it is uppercase, otherwise returns null. 
        /// </param>
        /// <param name="ParagraphStrings">
        /// The array of strings that make up the paragraph. 
        /// </param>
        /// <returns>
        /// A new immutable  .
        /// </returns>
        public  ParagraphAdjustmentData With(Seq<int>? ExpectedTypes = default(Seq<int>?), Seq<bool>? IsAbstract = default(Seq<bool>?), Seq<int>? WordCountPerParagraph = default(Seq<int>?), Seq<int>? FigurePoints = default(Seq<int>?), Seq<int>? SimpleHeadingCase = default(Seq<int>?), Seq<string>? UpperCaseFirstWords = default(Seq<string>?), Seq<string>? ParagraphStrings = default(Seq<string>?))
        {
               tracer.TraceEnter(StringTable.Lookup(1582774123), null, new[] { StringTable.Lookup(1582772326), StringTable.Lookup(1582772338), StringTable.Lookup(1582772291), StringTable.Lookup(1582772391), StringTable.Lookup(1582772402), StringTable.Lookup(1582772378), StringTable.Lookup(1582772448) }, new object[] { ExpectedTypes, IsAbstract, WordCountPerParagraph, FigurePoints, SimpleHeadingCase, UpperCaseFirstWords, ParagraphStrings });
               var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
               ParagraphAdjustmentData returnValue;
               try
               {
                    // An omitted argument stays null and keeps this instance's value, so only the
                    // fields that are passed change. The new value goes through the public
                    // constructor and is traced there. Passing an empty Seq does replace the
                    // field, because only null means "unchanged".
                    returnValue = new ParagraphAdjustmentData((ExpectedTypes ?? this.ExpectedTypes), (IsAbstract ?? this.IsAbstract), (WordCountPerParagraph ?? this.WordCountPerParagraph), (FigurePoints ?? this.FigurePoints), (SimpleHeadingCase ?? this.SimpleHeadingCase), (UpperCaseFirstWords ?? this.UpperCaseFirstWords), (ParagraphStrings ?? this.ParagraphStrings));
               }
               catch (Exception unhandledException)
               {
                    tracer.TraceLeave(StringTable.Lookup(1582774123), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { unhandledException });
                    throw;
               }


               tracer.TraceLeave(StringTable.Lookup(1582774123), null, stopWatch, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { returnValue });
               return returnValue;

        }
    }
}
