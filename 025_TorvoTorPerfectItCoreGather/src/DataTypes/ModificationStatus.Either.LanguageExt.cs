/*
 * Implements the payload-free "None" case of the ModificationStatus union, identified by tag 1.
 * Because it holds no fields, every non-null None equals every other None, hashes to 0 and
 * compares as 0 against another None. Against other ModificationStatus cases it orders by Tag.
 * Most members wrap their work in TraceEnter/TraceLeave, logging any exception before rethrowing
 * it unchanged.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    [System.Serializable]
    public sealed class None : _ModificationStatusBase, IEquatable<None>, IComparable<None>, IComparable
    {
        /// <summary>
        /// One static logger is shared by every None instance and by the static operators.
        /// </summary>
        private static readonly LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(None));

        /// <summary>
        /// The try block is empty, so tracing is the constructor's only effect; the catch can never
        /// run.
        /// </summary>
        public None()
        {
            _logger.TraceEnter();

            try
            {
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }

            _logger.TraceLeave();
        }

        /// <summary>
        /// Deserialization constructor: there are no fields to read back, so it takes nothing from
        /// info and does not trace.
        /// </summary>
        private None(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// The ModificationStatus overload of CompareTo uses this value to order None against other
        /// cases.
        /// </summary>
        public override int Tag => 1;

        /// <summary>
        /// Only the None handler is invoked, and the others are ignored; the parameter named None
        /// is the delegate, not the type. A null None delegate throws NullReferenceException, which
        /// is logged and rethrown.
        /// </summary>
        public override RETURN Match<RETURN>(
            Func<None, RETURN> None,
            Func<TextOnly, RETURN> TextOnly,
            Func<Added, RETURN> Added,
            Func<Removed, RETURN> Removed,
            Func<Complex, RETURN> Complex)
        {
            _logger.TraceEnter(new { None, TextOnly, Added, Removed, Complex });

            try
            {
                var result = None(this);
                _logger.TraceLeave( result );
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        /// <summary>
        /// Factory equivalent to the public constructor; each call yields a new instance.
        /// </summary>
        public static None New()
        {
            _logger.TraceEnter();

            try
            {
                var obj = new None();
                _logger.TraceLeave(obj);
                return obj;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        /// <summary>
        /// Deconstruct has no out parameters because there is nothing to take apart.
        /// </summary>
        public void Deconstruct()
        {
            _logger.TraceEnter();

            try
            {
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }

            _logger.TraceLeave();
        }

        /// <summary>
        /// Writes nothing, matching the private constructor that reads nothing.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            _logger.TraceEnter(new { info, context });

            try
            {
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }

            _logger.TraceLeave();
        }

        public static bool operator ==(None x, None y)
        {
            _logger.TraceEnter(new { x, y });

            try
            {
                // Two nulls are equal by reference; otherwise x must be non-null and Equals(y)
                // needs y non-null. Example: None == null gives false, and null == null gives
                // true.
                var result = ReferenceEquals(x, y) || x is object && x.Equals(y);
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public static bool operator !=(None x, None y)
        {
            _logger.TraceEnter(new { x, y });

            try
            {
                var result = !(x == y);
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public static bool operator >(None x, None y)
        {
            _logger.TraceEnter(new { x, y });

            try
            {
                // Between two non-null Nones, CompareTo gives 0, so the result is false; it is
                // true only when x is non-null and y is null, where CompareTo(None) returns 1.
                var result = !ReferenceEquals(x, y) && x is object && x.CompareTo(y) > 0;
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public static bool operator <(None x, None y)
        {
            _logger.TraceEnter(new { x, y });

            try
            {
                // A null x is less than a non-null y. A non-null x never is, because
                // CompareTo(None) returns only 0 or 1. When both are null, the ReferenceEquals
                // check returns false before x is touched.
                var result = !ReferenceEquals(x, y) && (!(x is object) && y is object || x.CompareTo(y) < 0);
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public static bool operator >=(None x, None y)
        {
            _logger.TraceEnter(new { x, y });

            try
            {
                // True for any two non-null Nones, for two nulls, and for a non-null x against a
                // null y; false only for a null x against a non-null y.
                var result = ReferenceEquals(x, y) || (x is object && x.CompareTo(y) >= 0);
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public static bool operator <=(None x, None y)
        {
            _logger.TraceEnter(new { x, y });

            try
            {
                // True for every pair except a non-null x against a null y, where CompareTo
                // returns 1.
                var result = ReferenceEquals(x, y) || (!(x is object) && y is object || x.CompareTo(y) <= 0);
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public bool Equals(None other)
        {
            _logger.TraceEnter(new { other });

            try
            {
                // There are no fields to compare, so any non-null None equals this one.
                var result = notnull(other);
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public override bool Equals(object obj)
        {
            _logger.TraceEnter(new { obj });

            try
            {
                // Objects of other types, and null, fail the pattern test and compare unequal.
                var result = obj is None x && Equals(x);
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public override bool Equals(ModificationStatus obj)
        {
            _logger.TraceEnter(new { obj });

            try
            {
                // Other ModificationStatus cases are never equal to None, even though only their
                // Tag is consulted for ordering.
                var result = obj is None x && Equals(x);
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public override int CompareTo(object obj)
        {
            _logger.TraceEnter(new { obj });

            try
            {
                // Unlike the ModificationStatus overload, this one does no tag comparison: any
                // non-None argument, null included, gives 1.
                var result = obj is None x ? CompareTo(x) : 1;
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public override int CompareTo(ModificationStatus obj)
        {
            _logger.TraceEnter(new { obj });

            try
            {
                // Example: for a case whose Tag is 3, 1.CompareTo(3) gives -1, so None sorts
                // before it. A null argument gives 1.
                var result = obj is None x ? CompareTo(x) : obj is object ? Tag.CompareTo(obj.Tag) : 1;
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public int CompareTo(None other)
        {
            _logger.TraceEnter(new { other });

            try
            {
                // Null sorts before a None (result 1), and any two Nones tie (result 0).
                var result = isnull(other) ? 1 : 0;
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public override int GetHashCode()
        {
            _logger.TraceEnter();

            try
            {
                // A constant hash stays consistent with Equals, since all Nones are equal.
                var result = 0;
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public override string ToString()
        {
            _logger.TraceEnter();

            try
            {
                // The fixed string names the case; there is no state to include.
                var result = "None";
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }

        public None With()
        {
            _logger.TraceEnter();

            try
            {
                // Returns a new instance rather than this one; it is equal to the original but not
                // the same reference.
                var result = new None();
                _logger.TraceLeave(result);
                return result;
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(ex);
                throw;
            }
        }
    }
}
