/*
 * Represents the custom-style return state case that carries an existing StyleDefinition. It is an
 * immutable value whose single Style field drives equality, ordering, hashing, text output and
 * serialization. Every public member follows one tracing pattern: it logs parameter names and
 * values with the static logger on entry, times the body with Stopwatch timestamps, and on leave
 * logs either the result or the caught exception before rethrowing it. New, With and the style
 * lens all end in the public constructor. Ordering against other cases falls back to Tag, while
 * equality with them is always false.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;


namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
/// <summary>
/// Case of CustomStyleReturnState holding an existing custom style
/// </summary>
[Serializable]
public sealed class ExistingCustomStyle: _CustomStyleReturnStateBase, IEquatable<ExistingCustomStyle>, IComparable<ExistingCustomStyle>, IComparable
{
    #pragma warning disable 1591
    /// <summary>
    /// One logger is shared by all instances. Each method passes the same StringTable entry as its
    /// name to both its TraceEnter and its TraceLeave calls, so entry and exit records for one
    /// method carry one label.
    /// </summary>
    static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter Log = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(ExistingCustomStyle));

    /// <summary>
    /// This is the only state of the case. It is readonly, so an instance does not change after
    /// construction, and With is the way to get a variant. Equality, ordering, hashing,
    /// serialization and ToString all read this one field.
    /// </summary>
    public readonly StyleDefinition Style;

    /// <summary>
    /// Accepts null without a check. A null Style is handled separately by ToString, and Equals,
    /// CompareTo and GetHashCode pass it as-is to the LanguageExt default type-class instances.
    /// </summary>
    public ExistingCustomStyle(
        StyleDefinition Style)
    {
        // Names and values travel as two parallel arrays, where index 0 of one matches index 0 of
        // the other. Their lengths and order must stay in step with the argument list being
        // logged.
        string[] paramNames = new string[1];
        object[] paramValues = new object[1];
        // New, Deconstruct and With reuse this name entry for Style, so they all log the style
        // value under the same label.
        paramNames[0] = StringTable.Get(-1935526586);
        paramValues[0] = Style;
        Log.TraceEnter(StringTable.Get(-1935526582), null, paramNames, paramValues);
        // The timestamp is taken after TraceEnter returns, so the elapsed time given to TraceLeave
        // excludes the entry logging but covers the body and the catch path.
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        try
        {
            {
                this.Style = Style;
            }
        }
        catch (Exception ex)
        {
            // On failure the arrays are replaced by a single entry holding the exception, so the
            // leave record carries the error instead of a result. The bare throw then rethrows the
            // original exception with its stack trace intact.
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526582), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        // Normal exit passes null arrays because a constructor has no result to log.
        Log.TraceLeave(StringTable.Get(-1935526582), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
    }

    /// <summary>
    /// Serialization constructor that reads Style back under the same StringTable key that
    /// GetObjectData writes. Changing one key without the other breaks round-tripping. Unlike the
    /// public members, it is private and writes no trace records.
    /// </summary>
    ExistingCustomStyle(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
    {
        Style = (StyleDefinition)info.GetValue(StringTable.Get(-1935527732), typeof(StyleDefinition));
    }
    #pragma warning restore 1591

    /// <summary>
    /// Tag for this case
    /// </summary>
    public override int Tag
    {
        // Fixed at 2 for this case. CompareTo(CustomStyleReturnState) compares this number with
        // another case's Tag to order this case against the others.
        get { return 2; }
    }

    /// <summary>
    /// Invokes the function for this case
    /// </summary>
    /// <param name="NoStyleChange">Case version NoStyleChange when this is a NoStyleChange type</param>
    /// <param name="ExistingCustomStyle">Case version ExistingCustomStyle when this is a ExistingCustomStyle type</param>
    /// <param name="NewCustomStyle">Case version NewCustomStyle when this is a NewCustomStyle type</param>
    /// <typeparam name="RETURN">Lambda return type</typeparam>
    /// <returns>The result of either of NoStyleChange, ExistingCustomStyle or NewCustomStyle</returns>
    public override RETURN Match<RETURN>(
        Func<NoStyleChange, RETURN> NoStyleChange,
        Func<ExistingCustomStyle, RETURN> ExistingCustomStyle,
        Func<NewCustomStyle, RETURN> NewCustomStyle)
    {
        // All three delegates are logged on entry, even though only the one for this case will be
        // called.
        string[] paramNames = new string[3];
        object[] paramValues = new object[3];
        paramNames[0] = StringTable.Get(-1935527084);
        paramValues[0] = NoStyleChange;
        paramNames[1] = StringTable.Get(-1935527104);
        paramValues[1] = ExistingCustomStyle;
        paramNames[2] = StringTable.Get(-1935527046);
        paramValues[2] = NewCustomStyle;
        Log.TraceEnter(StringTable.Get(-1935526551), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        RETURN result;
        try
        {
            // Dispatch is fixed by the runtime type: only the ExistingCustomStyle delegate runs,
            // and it receives this instance. The other two are never invoked, so passing null for
            // them is harmless here. A null ExistingCustomStyle delegate throws
            // NullReferenceException, which the catch below logs and rethrows.
            result = ExistingCustomStyle(this);
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526551), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        // On success the result is logged with a null name. Every method here that returns a value
        // uses this convention, which separates the result from named parameters.
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        // The result is logged before it is returned, so the leave timestamp includes building the
        // result but not the caller's use of it.
        Log.TraceLeave(StringTable.Get(-1935526551), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }
    /// <summary>
    /// Makes a new instance of ExistingCustomStyle
    /// </summary>
    public static ExistingCustomStyle New(
        StyleDefinition Style)
    {
        string[] paramNames = new string[1];
        object[] paramValues = new object[1];
        paramNames[0] = StringTable.Get(-1935526586);
        paramValues[0] = Style;
        Log.TraceEnter(StringTable.Get(-1935526603), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        ExistingCustomStyle result;
        try
        {
            // Only forwards to the public constructor. A call to New therefore produces its own
            // enter/leave pair wrapped around the constructor's nested pair.
            result = new ExistingCustomStyle(Style);
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526603), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526603), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }
    
    /// <summary>
    /// Deconstruct ExistingCustomStyle
    /// </summary>
    public void Deconstruct(out StyleDefinition Style)
    {
        // There is no input to log, so entry passes null arrays. The produced out value is logged
        // on leave instead.
        Log.TraceEnter(StringTable.Get(-1935526610), null, null, null);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        object error;
        string[] paramNames;
        object[] paramValues;
        try
        {
            // Supports deconstruction such as var (style) = state; and positional patterns. It
            // hands out the same reference that is stored in the field.
            Style = this.Style;
        }
        catch (Exception ex)
        {
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526610), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        // The out value is logged under the same name entry as the constructor parameter, so the
        // logged labels line up across construction and deconstruction.
        paramNames[0] = StringTable.Get(-1935526586);
        paramValues[0] = Style;
        Log.TraceLeave(StringTable.Get(-1935526610), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
    }

    /// <summary>
    /// Serialisation for ExistingCustomStyle
    /// </summary>
    public void GetObjectData(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
    {
        string[] paramNames = new string[2];
        object[] paramValues = new object[2];
        paramNames[0] = StringTable.Get(-1935524462);
        paramValues[0] = info;
        paramNames[1] = StringTable.Get(-1935524473);
        paramValues[1] = context;
        Log.TraceEnter(StringTable.Get(-1935524427), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        try
        {
            // Writes only Style. Its key must match the one read by the private serialization
            // constructor. Tag is not stored because it is a constant of the runtime type.
            info.AddValue(StringTable.Get(-1935527732), Style);
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935524427), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        Log.TraceLeave(StringTable.Get(-1935524427), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
    }
    #pragma warning restore 1591

    #pragma warning disable 1591
    /// <summary>
    /// The reference check comes first, so two nulls compare equal and nothing is called on a null
    /// x. A non-null x with a null y reaches Equals, which returns false for null.
    /// </summary>
    public static bool operator==(ExistingCustomStyle x, ExistingCustomStyle y)
    {
        string[] paramNames = new string[2];
        object[] paramValues = new object[2];
        paramNames[0] = StringTable.Get(-1935524532);
        paramValues[0] = x;
        paramNames[1] = StringTable.Get(-1935524492);
        paramValues[1] = y;
        Log.TraceEnter(StringTable.Get(-1935526666), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        bool result;
        try
        {
            if (object.ReferenceEquals(x,y)) 
            {
                result = true;
            }
            else if (object.ReferenceEquals(x,null)) 
            {
                result = false;
            }
            else
            {
                // Compares the Style values through Equals(ExistingCustomStyle), not by reference.
                result = x.Equals(y);
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526666), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526666), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    /// <summary>
    /// Defined through ==, so the two operators always agree. Its trace record wraps the nested
    /// trace of the == call.
    /// </summary>
    public static bool operator!=(ExistingCustomStyle x, ExistingCustomStyle y)
    {
        string[] paramNames = new string[2];
        object[] paramValues = new object[2];
        paramNames[0] = StringTable.Get(-1935524532);
        paramValues[0] = x;
        paramNames[1] = StringTable.Get(-1935524492);
        paramValues[1] = y;
        Log.TraceEnter(StringTable.Get(-1935526774), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        bool result;
        try
        {
            result = !(x == y);
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526774), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526774), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    /// <summary>
    /// The ordering operators treat null as the lowest value. This matches CompareTo, which returns
    /// 1 when a non-null instance is compared with null.
    /// </summary>
    public static bool operator>(ExistingCustomStyle x, ExistingCustomStyle y)
    {
        string[] paramNames = new string[2];
        object[] paramValues = new object[2];
        paramNames[0] = StringTable.Get(-1935524532);
        paramValues[0] = x;
        paramNames[1] = StringTable.Get(-1935524492);
        paramValues[1] = y;
        Log.TraceEnter(StringTable.Get(-1935526840), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        bool result;
        try
        {
            if (object.ReferenceEquals(x,y)) 
            {
                // An instance is never greater than itself, and two nulls are not greater than
                // each other.
                result = false;
            }
            else if (object.ReferenceEquals(x,null)) 
            {
                // A null x is not greater than anything, whether y is null or not.
                result = false;
            }
            else
            {
                // Example: a non-null x with a null y makes CompareTo return 1, so the result is
                // true.
                result = x.CompareTo(y) > 0;
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526840), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526840), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public static bool operator<(ExistingCustomStyle x, ExistingCustomStyle y)
    {
        string[] paramNames = new string[2];
        object[] paramValues = new object[2];
        paramNames[0] = StringTable.Get(-1935524532);
        paramValues[0] = x;
        paramNames[1] = StringTable.Get(-1935524492);
        paramValues[1] = y;
        Log.TraceEnter(StringTable.Get(-1935526903), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        bool result;
        try
        {
            if (object.ReferenceEquals(x,y)) 
            {
                // Same reference, including two nulls, is never less than itself.
                result = false;
            }
            else if (object.ReferenceEquals(null,x))
            {
                // A null x is less than any non-null y, which is consistent with null sorting
                // first.
                result = true;
            }
            else
            {
                // A non-null x with a null y gives CompareTo 1, so the result is false.
                result = x.CompareTo(y) < 0;
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526903), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526903), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public static bool operator>=(ExistingCustomStyle x, ExistingCustomStyle y)
    {
        string[] paramNames = new string[2];
        object[] paramValues = new object[2];
        paramNames[0] = StringTable.Get(-1935524532);
        paramValues[0] = x;
        paramNames[1] = StringTable.Get(-1935524492);
        paramValues[1] = y;
        Log.TraceEnter(StringTable.Get(-1935525939), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        bool result;
        try
        {
            if (object.ReferenceEquals(x,y)) 
            {
                // Same reference, including two nulls, counts as equal and so satisfies
                // greater-or-equal.
                result = true;
            }
            else if (object.ReferenceEquals(x,null)) 
            {
                // A null x sits below any non-null y, so the result is false.
                result = false;
            }
            else
            {
                // Equal styles make CompareTo return 0, so the result is true.
                result = x.CompareTo(y) >= 0;
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935525939), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935525939), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public static bool operator<=(ExistingCustomStyle x, ExistingCustomStyle y)
    {
        string[] paramNames = new string[2];
        object[] paramValues = new object[2];
        paramNames[0] = StringTable.Get(-1935524532);
        paramValues[0] = x;
        paramNames[1] = StringTable.Get(-1935524492);
        paramValues[1] = y;
        Log.TraceEnter(StringTable.Get(-1935526005), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        bool result;
        try
        {
            if (object.ReferenceEquals(x,y)) 
            {
                // Same reference, including two nulls, satisfies less-or-equal.
                result = true;
            }
            else if (object.ReferenceEquals(null,x))
            {
                // A null x is at or below anything.
                result = true;
            }
            else
            {
                // A non-null x with a null y gives CompareTo 1, so the result is false.
                result = x.CompareTo(y) <= 0;
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526005), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526005), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    /// <summary>
    /// Value equality over the single Style field, using LanguageExt's EqDefault for
    /// StyleDefinition. Equals(object), Equals(CustomStyleReturnState) and the == operator all end
    /// up here.
    /// </summary>
    public bool Equals(ExistingCustomStyle other)
    {
        string[] paramNames = new string[1];
        object[] paramValues = new object[1];
        paramNames[0] = StringTable.Get(-1935524802);
        paramValues[0] = other;
        Log.TraceEnter(StringTable.Get(-1935526028), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        bool result;
        try
        {
            if (isnull(other)) 
            {
                // A null other is never equal, which is also why == can pass a null y straight
                // through.
                result = false;
            }
            else if (!(default(EqDefault<StyleDefinition>).Equals(Style, other.Style))) 
            {
                // Different styles make the instances unequal even though they are the same case.
                result = false;
            }
            else
            {
                result = true;
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526028), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526028), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public override bool Equals(object obj)
    {
        string[] paramNames = new string[1];
        object[] paramValues = new object[1];
        paramNames[0] = StringTable.Get(-1935523903);
        paramValues[0] = obj;
        Log.TraceEnter(StringTable.Get(-1935523893), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        bool result;
        try
        {
            {
                // The as cast yields null for a null argument or any other type, including the
                // other cases. Those therefore compare unequal instead of throwing.
                ExistingCustomStyle other = obj as ExistingCustomStyle;
                if (object.ReferenceEquals(other,null)) 
                {
                    result = false;
                }
                else
                {
                    result = Equals(other);
                }
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935523893), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935523893), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public override bool Equals(CustomStyleReturnState obj)
    {
        string[] paramNames = new string[1];
        object[] paramValues = new object[1];
        paramNames[0] = StringTable.Get(-1935523903);
        paramValues[0] = obj;
        Log.TraceEnter(StringTable.Get(-1935526122), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        bool result;
        try
        {
            {
                // Another case of the same return state is never equal to this one. Unlike
                // CompareTo(CustomStyleReturnState), this method does not consult Tag.
                ExistingCustomStyle other = obj as ExistingCustomStyle;
                if (object.ReferenceEquals(other,null)) 
                {
                    result = false;
                }
                else
                {
                    // Same case, so equality reduces to the Style comparison in
                    // Equals(ExistingCustomStyle).
                    result = Equals(other);
                }
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526122), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526122), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public override int CompareTo(object obj)
    {
        string[] paramNames = new string[1];
        object[] paramValues = new object[1];
        paramNames[0] = StringTable.Get(-1935523903);
        paramValues[0] = obj;
        Log.TraceEnter(StringTable.Get(-1935523966), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        int result;
        try
        {
            {
                // Anything that is not an ExistingCustomStyle gives a result of 1, meaning this
                // instance sorts after it. That includes null and the other cases, and no Tag
                // comparison is made here.
                ExistingCustomStyle other = obj as ExistingCustomStyle;
                if (object.ReferenceEquals(other,null)) 
                {
                    result = 1;
                }
                else
                {
                    // A matching type is ordered by Style through CompareTo(ExistingCustomStyle).
                    result = CompareTo(other);
                }
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935523966), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935523966), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public override int CompareTo(CustomStyleReturnState obj)
    {
        string[] paramNames = new string[1];
        object[] paramValues = new object[1];
        paramNames[0] = StringTable.Get(-1935523903);
        paramValues[0] = obj;
        Log.TraceEnter(StringTable.Get(-1935526083), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        int result;
        try
        {
            {
                ExistingCustomStyle other = obj as ExistingCustomStyle;
                if (object.ReferenceEquals(other,null)) 
                {
                    // A null argument sorts below this instance, giving 1.
                    if (object.ReferenceEquals(obj,null)) 
                    {
                        result = 1;
                    }
                    else
                    {
                        // Across cases, order follows Tag alone, and the styles are not compared.
                        // Example: against a case whose Tag is 1, 2.CompareTo(1) gives 1; against
                        // one whose Tag is 3, it gives -1.
                        int tag = Tag;
                        result = tag.CompareTo(obj.Tag);
                    }
                }
                else
                {
                    // Same case, so the order comes from the Style comparison.
                    result = CompareTo(other);
                }
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526083), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526083), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public int CompareTo(ExistingCustomStyle other)
    {
        string[] paramNames = new string[1];
        object[] paramValues = new object[1];
        paramNames[0] = StringTable.Get(-1935524802);
        paramValues[0] = other;
        Log.TraceEnter(StringTable.Get(-1935526203), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        int result;
        try
        {
            if (isnull(other)) 
            {
                // A null other sorts below this instance, giving 1. This matches the null-first
                // handling of the ordering operators.
                result = 1;
            }
            else
            {
                int comparison = 0;
                // The ordering comes entirely from LanguageExt's OrdDefault for StyleDefinition,
                // so two instances order the same way as their styles.
                comparison = default(OrdDefault<StyleDefinition>).Compare(Style, other.Style);
                // Both branches yield the same value as comparison, so the result is exactly the
                // Style comparison, including its sign and size.
                if (comparison != 0) 
                {
                    result = comparison;
                }
                else
                {
                    result = 0;
                }
            }
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526203), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526203), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public override int GetHashCode()
    {
        Log.TraceEnter(StringTable.Get(-1935523997), null, null, null);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        int result;
        object error;
        string[] paramNames;
        object[] paramValues;
        try
        {
            // The unchecked block lets the multiplication wrap around instead of throwing
            // OverflowException in a checked build.
            unchecked
            {
                int hash = -2128831035;
                // One round of xor-then-multiply over the Style hash, so equal styles give equal
                // hashes, as Equals requires. Example: a Style hash of 0 gives (0 ^ -2128831035) *
                // 16777619, which wraps to 84696351.
                hash = (default(HashableDefault<StyleDefinition>).GetHashCode(Style) ^ hash) * 16777619;
                result = hash;
            }
        }
        catch (Exception ex)
        {
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935523997), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935523997), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    public override string ToString()
    {
        Log.TraceEnter(StringTable.Get(-1935524065), null, null, null);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        string result;
        object error;
        string[] paramNames;
        object[] paramValues;
        try
        {
            // The text is built from a prefix entry in the string table, then the Style part, then
            // a closing parenthesis.
            var builder = new StringBuilder(StringTable.Get(-1935526176));
            // A null Style is written as a separate fixed entry. Otherwise Style is inserted
            // through a format string entry, which uses its string form.
            builder.Append(isnull(Style) ? StringTable.Get(-1935526220) : string.Format(StringTable.Get(-1935526267), Style));
            // The closing parenthesis is added in both branches, so the output is always bracketed
            // the same way.
            builder.Append(')');
            result = builder.ToString();
        }
        catch (Exception ex)
        {
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935524065), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935524065), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    /// <summary>
    /// Duplicate the data structure as a new ExistingCustomStyle
    /// </summary>
    public ExistingCustomStyle With(
        StyleDefinition Style = null)
    {
        string[] paramNames = new string[1];
        object[] paramValues = new object[1];
        paramNames[0] = StringTable.Get(-1935526586);
        paramValues[0] = Style;
        Log.TraceEnter(StringTable.Get(-1935526240), null, paramNames, paramValues);
        long startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        ExistingCustomStyle result;
        try
        {
            // Null means keep: the fallback to this.Style makes With() a copy with the same Style,
            // so With cannot set Style to null. The result is always a new instance and never
            // this.
            result = new ExistingCustomStyle(Style ?? (this.Style));
        }
        catch (Exception ex)
        {
            object error;
            error = ex;
            paramNames = new string[1];
            paramValues = new object[1];
            paramNames[0] = StringTable.Get(-1935525226);
            paramValues[0] = error;
            Log.TraceLeave(StringTable.Get(-1935526240), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
            throw;
        }
        paramNames = new string[1];
        paramValues = new object[1];
        paramNames[0] = null;
        paramValues[0] = result;
        Log.TraceLeave(StringTable.Get(-1935526240), null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), paramNames, paramValues);
        return result;
    }

    /// <summary>
    /// Nested holder for a single lens instance, which the public style property returns on every
    /// read.
    /// </summary>
    static class _
    {
        /// <summary>
        /// Get reads the field. Set is curried: it takes the new value, then the instance, and
        /// builds the copy through With. Setting null therefore keeps the old Style, and the
        /// original instance is left unchanged.
        /// </summary>
        public static readonly Lens<ExistingCustomStyle, StyleDefinition> style = Lens<ExistingCustomStyle, StyleDefinition>.New(
            Get: item => item.Style,
            Set: value => item => item.With(Style: value)
);
    }

    /// <summary>
    /// Exposes the shared lens so that updates to Style can be composed with other LanguageExt
    /// lenses without writing With calls by hand.
    /// </summary>
    public static Lens<ExistingCustomStyle, StyleDefinition> style
    {
        get { return _.style; }
    }
    #pragma warning restore 1591
}
