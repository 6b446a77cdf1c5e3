/*
 * Holds an ordered list of paragraph records and converts it to and from rectangular arrays and
 * parallel sequences. FromByteConditions builds one record per first-dimension index. The With
 * methods then fill further fields by position, and ByteConditions, StringConditions,
 * IntegerConditions, TableNoAndHeadings and the ArrayFor methods read values back out in list
 * order. The constructor is private, so instances come from FromByteConditions and are then
 * chained through methods that each return a new wrapper over a fresh list. InsertParagraphAtIndex
 * and the indexer setter instead change this instance's own list. Every public method except the
 * indexer and the non-generic enumerator wraps its work in trace enter and leave calls that record
 * timestamps and rethrow any exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Gather
{
    public class GatherParagraphs : IEnumerable<GatherParagraph>
    {
        /// <summary>
        /// Each instance gets its own list from the constructor, but the indexer setter and
        /// InsertParagraphAtIndex change it after construction.
        /// </summary>
        private readonly List<GatherParagraph> _paras;

        /// <summary>
        /// Copying into a new list forces any deferred Select or Zip passed in, so the projection
        /// and setter lambdas of the With methods run here, once, while the copy is made.
        /// </summary>
        private GatherParagraphs(IEnumerable<GatherParagraph> x)
        {
            _paras = new List<GatherParagraph>(x);
        }

        public IEnumerator<GatherParagraph> GetEnumerator()
        {
            // Trace entry and a raw timestamp are taken first so the leave call can report start
            // and end; the same pattern wraps the public methods below.
            s_Log.TraceEnter(StringTable.Lookup(1582791585), null, null, null);
            var sw = Stopwatch.GetTimestamp();
            
            IEnumerator<GatherParagraph> result;
            
            try
            {
                // This hands out the list's own enumerator, so inserting into or replacing items
                // in this list before enumeration ends makes MoveNext throw
                // InvalidOperationException.
                result = _paras.GetEnumerator();
            }
            catch (Exception ex)
            {
                // On failure the exception itself is logged as the leave value, and the bare throw
                // rethrows it with its original stack trace.
                s_Log.TraceLeave(StringTable.Lookup(1582791585), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791585), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Reads or replaces an item in this instance's list without tracing; an index below zero
        /// or not below the count throws ArgumentOutOfRangeException.
        /// </summary>
        public GatherParagraph this[int index]
        {
            get => _paras[index];
            set => _paras[index] = value;
        }
        
        private static readonly LoggerAdapter s_Log = LogManagerAdapter.GetLogger(typeof(GatherParagraphs));

        /// <summary>
        /// For each index i below the first-dimension length, passes Slice(i) of the array, copied
        /// to an int array, to GatherParagraph.CreateFromIntArray. If the first dimension has
        /// length zero, the loop never runs and the collection is empty.
        /// </summary>
        public static GatherParagraphs FromByteConditions(int[,] byteConditions)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791572), null, new[] { StringTable.Lookup(1582791563) }, new object[] { byteConditions });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                var x = new List<GatherParagraph>();

                for (var i = 0; i < byteConditions.GetLength(0); i++)
                {
                    x.Add(GatherParagraph.CreateFromIntArray(byteConditions.Slice(i).ToArray()));
                }

                result = new GatherParagraphs(x);
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791572), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791572), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Keeps the paragraph count unchanged. Paragraph y gets SetTextFields with slice y when y
        /// is below the array's first-dimension length and passes through otherwise. Example: five
        /// paragraphs and a 3-by-n array give five paragraphs, of which the first three are
        /// updated.
        /// </summary>
        public GatherParagraphs WithStringConditions(string[,] stringConditions)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791634), null, new[] { StringTable.Lookup(1582791627) }, new object[] { stringConditions });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                // Select is deferred, so GetLength, Slice and SetTextFields run while the
                // constructor copies into its list, still inside this try. Array entries past the
                // paragraph count are never read, and with no paragraphs the array is not touched
                // at all.
                result = new GatherParagraphs(_paras.Select((x, y) =>
                    y < stringConditions.GetLength(0)
                        ? x.SetTextFields(stringConditions.Slice(y).ToArray())
                        : x
                ));
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791634), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791634), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Uses the same index-guarded pattern as WithStringConditions but applies each slice
        /// through SetLayoutFields. Paragraphs past the array's first-dimension length are kept as
        /// they are, not dropped.
        /// </summary>
        public GatherParagraphs WithIntegerConditions(int[,] integerConditions)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791276), null, new[] { StringTable.Lookup(1582791172) }, new object[] { integerConditions });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                result = new GatherParagraphs(_paras.Select((x, y) =>
                    y < integerConditions.GetLength(0)
                        ? x.SetLayoutFields(integerConditions.Slice(y).ToArray())
                        : x
                ));
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791276), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791276), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Pairs values with paragraphs through _with, so unlike the array-based With methods the
        /// result is cut to the shorter of the sequence and the paragraph list.
        /// </summary>
        public GatherParagraphs WithNumberInTable(IEnumerable<bool> numberInTables)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791339), null, new[] { StringTable.Lookup(1582791262) }, new object[] { numberInTables });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                result = _with(numberInTables, (x, y) => x.NumberInTable = y);
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791339), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791339), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Sets ExpectedType by position through _with, so surplus paragraphs or surplus values are
        /// dropped.
        /// </summary>
        public GatherParagraphs WithExpectedTypes(IEnumerable<int> expectedTypes)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791406), null, new[] { StringTable.Lookup(1582791298) }, new object[] { expectedTypes });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                result = _with(expectedTypes, (x, y) => x.ExpectedType = y);
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791406), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791406), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Sets ConfirmedType by position through _with, with the same truncation to the shorter
        /// input.
        /// </summary>
        public GatherParagraphs WithConfirmedTypes(IEnumerable<int> confirmedTypes)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791378), null, new[] { StringTable.Lookup(1582791369) }, new object[] { confirmedTypes });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                result = _with(confirmedTypes, (x, y) => x.ConfirmedType = y);
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791378), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791378), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Stores each value in PageBreakLocation by position; a short sequence shortens the
        /// result.
        /// </summary>
        public GatherParagraphs WithPageBreakLocations(IEnumerable<int> pageBreaks)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791963), null, new[] { StringTable.Lookup(1582791946) }, new object[] { pageBreaks });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                result = _with(pageBreaks, (x, y) => x.PageBreakLocation = y);
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791963), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791963), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Sets PageBreakInMiddle by position through _with, with the same truncation rule.
        /// </summary>
        public GatherParagraphs WithPageBreaksInMiddle(IEnumerable<bool> pageBreaks)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582792015), null, new[] { StringTable.Lookup(1582791946) }, new object[] { pageBreaks });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                result = _with(pageBreaks, (x, y) => x.PageBreakInMiddle = y);
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582792015), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582792015), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Sets FigurePoint from the sequence by position through _with.
        /// </summary>
        public GatherParagraphs WithFigurePoint(IEnumerable<int> figurePoints)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582792078), null, new[] { StringTable.Lookup(1582792099) }, new object[] { figurePoints });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                result = _with(figurePoints, (x, y) => x.FigurePoint = y);
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582792078), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582792078), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Stores each count in RawWordsInParagraph, again truncating to the shorter of the
        /// sequence and the paragraph list.
        /// </summary>
        public GatherParagraphs WithWordCounts(IEnumerable<int> wordCounts)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582792184), null, new[] { StringTable.Lookup(1582792171) }, new object[] { wordCounts });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                result = _with(wordCounts, (x, y) => x.RawWordsInParagraph = y);
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582792184), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582792184), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Turns each paragraph into an int array with ToIntArray and stacks the arrays with
        /// To2DArray, one entry per paragraph in list order.
        /// </summary>
        public int[,] ByteConditions()
        {
            s_Log.TraceEnter(StringTable.Lookup(1582792148), null, null, null);
            var sw = Stopwatch.GetTimestamp();
            
            int[,] result;
            
            try
            {
                result = _paras.Select(x => x.ToIntArray()).To2DArray();
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582792148), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582792148), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Collects GetTextFields from each paragraph, in list order, into one two-dimensional
        /// string array through To2DArray.
        /// </summary>
        public string[,] StringConditions()
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791743), null, null, null);
            var sw = Stopwatch.GetTimestamp();
            
            string[,] result;
            
            try
            {
                result = _paras.Select(x => x.GetTextFields()).To2DArray();
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791743), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791743), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Collects GetLayoutFields from each paragraph, in list order, into one two-dimensional
        /// int array.
        /// </summary>
        public int[,] IntegerConditions()
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791684), null, null, null);
            var sw = Stopwatch.GetTimestamp();
            
            int[,] result;
            
            try
            {
                result = _paras.Select(x => x.GetLayoutFields()).To2DArray();
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791684), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791684), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// ToArray forces the projection over every paragraph before the leave trace, giving one
        /// element per paragraph in list order.
        /// </summary>
        public TResult[] ArrayFor<TResult>(Func<GatherParagraph, TResult> projection)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791803), null, new[] { StringTable.Lookup(1582791786) }, new object[] { projection });
            var sw = Stopwatch.GetTimestamp();
            
            TResult[] result;
            
            try
            {
                result = _paras.Select(projection).ToArray();
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791803), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791803), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
        
        /// <summary>
        /// Same as ArrayFor, but the projected values are passed to Append with a new one-element
        /// array, whose single entry is default(TResult): null for reference types, zero for
        /// numbers.
        /// </summary>
        public TResult[] ArrayWithAppendedValueFor<TResult>(Func<GatherParagraph, TResult> projection)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791746), null, new[] { StringTable.Lookup(1582791786) }, new object[] { projection });
            var sw = Stopwatch.GetTimestamp();
            
            TResult[] result;
            
            try
            {
                result = _paras.Select(projection).Append(new TResult[1]).ToArray();
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791746), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791746), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Reads TableNoAndHeading from each paragraph in list order and stacks the values into an
        /// int[,] through To2DArray.
        /// </summary>
        public int[,] TableNoAndHeadings()
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791866), null, null, null);
            var sw = Stopwatch.GetTimestamp();
            
            int[,] result;
            
            try
            {
                result = _paras
                    .Select(x => x.TableNoAndHeading)
                    .To2DArray();
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791866), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791866), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Zips values with paragraphs by position and runs the setter on each paired paragraph
        /// before keeping it. Zip stops at the shorter input: five paragraphs and three values give
        /// three paragraphs, and extra values are ignored. The setter runs only when the
        /// constructor copies the zipped sequence.
        /// </summary>
        private GatherParagraphs _with<T>(IEnumerable<T> x, Action<GatherParagraph, T> y) =>
            new GatherParagraphs(x.Zip(_paras, ((t, p) => { y(p, t); return p;})));

        /// <summary>
        /// Inserts into this instance's own list and then wraps a copy of it. Both this collection
        /// and the returned one contain the new paragraph, but later changes to either list do not
        /// reach the other. An index equal to the count appends; a negative index or one above the
        /// count throws ArgumentOutOfRangeException before anything is inserted.
        /// </summary>
        public GatherParagraphs InsertParagraphAtIndex(GatherParagraph paragraph, int index)
        {
            s_Log.TraceEnter(StringTable.Lookup(1582791825), null, new[] { StringTable.Lookup(1582791809), StringTable.Lookup(1582775786) }, new object[] { paragraph, index });
            var sw = Stopwatch.GetTimestamp();
            
            GatherParagraphs result;
            
            try
            {
                _paras.Insert(index, paragraph);
                result = new GatherParagraphs(_paras);
            }
            catch (Exception ex)
            {
                s_Log.TraceLeave(StringTable.Lookup(1582791825), null, sw, Stopwatch.GetTimestamp(), new[] { StringTable.Lookup(1582774588) }, new object[] { ex });
                throw;
            }
            
            s_Log.TraceLeave(StringTable.Lookup(1582791825), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
