/*
 * An immutable value that holds an application title string and a StyleId. It is one case of the
 * title type, and its Match override dispatches to the second of two handlers. Equality, hashing
 * and ordering all work field by field over those two values, with ApplicationTitle compared
 * before StyleId. The relational operators build on Equals and CompareTo so that null ranks below
 * any instance. New, With and the two static lenses each produce a fresh instance through the
 * constructor, and every traced member logs entry, its result or exception, and elapsed Stopwatch
 * ticks.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
/// <summary>
/// GetObjectData writes the fields under the keys "ApplicationTitle" and "StyleId", and the private
/// SerializationInfo constructor reads them back by those same keys, so renaming a key on only one
/// side breaks round-tripping.
/// </summary>
[Serializable]
public sealed class AutosavedTitle: _StyleSheetEditorTitleBase, IEquatable<AutosavedTitle>, IComparable<AutosavedTitle>, IComparable
{
    /// <summary>
    /// One logger is shared by all instances. Each traced method hands it a method name and a start
    /// timestamp so that TraceLeave can report how long the call took.
    /// </summary>
    private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(AutosavedTitle));
    /// <summary>
    /// Fixed discriminator used by CompareTo(StyleSheetEditorTitle) to order this case against
    /// titles of another kind: a title with a smaller Tag sorts before this one, and one with a
    /// larger Tag sorts after it.
    /// </summary>
    public override int Tag => 2;
    /// <summary>
    /// Both fields are readonly and are set once in a constructor. Neither constructor checks for
    /// null, so either field may be null, and the equality, ordering and ToString members below
    /// handle that case.
    /// </summary>
    public readonly string ApplicationTitle;
    public readonly StyleId StyleId;
    public AutosavedTitle(string ApplicationTitle, StyleId StyleId)
    {
        tracer.TraceEnter(".ctor", null, new string[]{"ApplicationTitle", "StyleId"}, new object[]{ApplicationTitle, StyleId});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        try
        {
            this.ApplicationTitle = ApplicationTitle;
            this.StyleId = StyleId;
        }
        catch (Exception ex)
        {
            // The exception is logged together with its elapsed time, and the bare throw rethrows
            // it with its original stack trace intact.
            tracer.TraceLeave(".ctor", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave(".ctor", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
    }
    /// <summary>
    /// Always calls the AutosavedTitle handler with this instance and returns that handler's
    /// result. The DefaultTitle handler is never invoked here, and an exception from the handler is
    /// traced and rethrown.
    /// </summary>
    public override RETURN Match<RETURN>(Func<DefaultTitle, RETURN> DefaultTitle, Func<AutosavedTitle, RETURN> AutosavedTitle)
    {
        tracer.TraceEnter("Match", null, new string[]{"DefaultTitle", "AutosavedTitle"}, new object[]{DefaultTitle, AutosavedTitle});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(RETURN);
        try
        {
            result = AutosavedTitle(this);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("Match", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("Match", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Factory equivalent to the public constructor, traced under its own name. The constructor's
    /// own enter/leave trace pair is nested inside this one.
    /// </summary>
    public static AutosavedTitle New(string ApplicationTitle, StyleId StyleId)
    {
        tracer.TraceEnter("New", null, new string[]{"ApplicationTitle", "StyleId"}, new object[]{ApplicationTitle, StyleId});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(AutosavedTitle);
        try
        {
            result = new AutosavedTitle(ApplicationTitle, StyleId);;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("New", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("New", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Supports positional deconstruction such as var (title, id) = t. TraceEnter logs no arguments
    /// because out parameters cannot be read before they are assigned; their values appear only in
    /// TraceLeave.
    /// </summary>
    public void Deconstruct(out string ApplicationTitle, out StyleId StyleId)
    {
        tracer.TraceEnter("Deconstruct", null, null, null);
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        try
        {
            ApplicationTitle = this.ApplicationTitle;StyleId = this.StyleId;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("Deconstruct", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("Deconstruct", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"ApplicationTitle", "StyleId"}, new object[]{ApplicationTitle, StyleId});
    }
    /// <summary>
    /// Deserialization path that restores each field by its key and casts it. It bypasses the
    /// traced constructor, so rebuilding an instance this way writes no trace entry.
    /// </summary>
    private AutosavedTitle(SerializationInfo info, StreamingContext context)
    {
        this.ApplicationTitle = (string)info.GetValue("ApplicationTitle", typeof(string));this.StyleId = (StyleId)info.GetValue("StyleId", typeof(StyleId));
    }
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        tracer.TraceEnter("GetObjectData", null, new string[]{"info", "context"}, new object[]{info, context});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        try
        {
            info.AddValue("ApplicationTitle", this.ApplicationTitle);info.AddValue("StyleId", this.StyleId);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("GetObjectData", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("GetObjectData", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
    }
    /// <summary>
    /// Null-safe equality. Two nulls or the same reference are equal. If only x is null, x?.Equals
    /// yields null and null == true is false. If only y is null, Equals returns false.
    /// </summary>
    public static bool operator ==(AutosavedTitle x, AutosavedTitle y)
    {
        tracer.TraceEnter("==", null, new string[]{"x", "y"}, new object[]{x, y});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(bool);
        try
        {
            result = ReferenceEquals(x, y) || x?.Equals(y) == true;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("==", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("==", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Defined as the negation of ==, so the two operators can never disagree.
    /// </summary>
    public static bool operator !=(AutosavedTitle x, AutosavedTitle y)
    {
        tracer.TraceEnter("!=", null, new string[]{"x", "y"}, new object[]{x, y});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(bool);
        try
        {
            result = !(x == y);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("!=", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("!=", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// A null x is never greater, because the lifted comparison null &gt; 0 is false. A null y
    /// makes CompareTo return 1, so for a non-null x against a null y the check is 1 &gt; 0, which
    /// is true.
    /// </summary>
    public static bool operator >(AutosavedTitle x, AutosavedTitle y)
    {
        tracer.TraceEnter(">", null, new string[]{"x", "y"}, new object[]{x, y});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(bool);
        try
        {
            result = !ReferenceEquals(x, y) && x?.CompareTo(y) > 0;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave(">", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave(">", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Mirror of &gt;: a null x is less than any non-null y, which matches CompareTo ranking null
    /// lowest. Equal references are never less, and this also covers two nulls.
    /// </summary>
    public static bool operator <(AutosavedTitle x, AutosavedTitle y)
    {
        tracer.TraceEnter("<", null, new string[]{"x", "y"}, new object[]{x, y});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(bool);
        try
        {
            result = !ReferenceEquals(x, y) && (ReferenceEquals(x, null) || x.CompareTo(y) < 0);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("<", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("<", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// The same reference, including two nulls, short-circuits to true. A null x against a non-null
    /// y gives null &gt;= 0, which is false.
    /// </summary>
    public static bool operator >=(AutosavedTitle x, AutosavedTitle y)
    {
        tracer.TraceEnter(">=", null, new string[]{"x", "y"}, new object[]{x, y});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(bool);
        try
        {
            result = ReferenceEquals(x, y) || x?.CompareTo(y) >= 0;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave(">=", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave(">=", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// A null x is always &lt;= y. Otherwise CompareTo decides, and a null y yields 1, so the
    /// result is false.
    /// </summary>
    public static bool operator <=(AutosavedTitle x, AutosavedTitle y)
    {
        tracer.TraceEnter("<=", null, new string[]{"x", "y"}, new object[]{x, y});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(bool);
        try
        {
            result = ReferenceEquals(x, y) || (ReferenceEquals(x, null) || x.CompareTo(y) <= 0);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("<=", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("<=", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Compares fields using the EqualityComparer defaults. The string check is ordinal and
    /// case-sensitive, and two null titles count as equal. StyleId equality is whatever StyleId's
    /// own Equals defines.
    /// </summary>
    public bool Equals(AutosavedTitle other)
    {
        tracer.TraceEnter("Equals", null, new string[]{"other"}, new object[]{other});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(bool);
        try
        {
            result = !isnull(other) &&
                EqualityComparer<string>.Default.Equals(this.ApplicationTitle, other.ApplicationTitle) &&
                EqualityComparer<StyleId>.Default.Equals(this.StyleId, other.StyleId);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("Equals", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("Equals", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Only another AutosavedTitle can be equal. A null or any other type fails the pattern and
    /// returns false.
    /// </summary>
    public override bool Equals(object obj)
    {
        tracer.TraceEnter("Equals", null, new string[]{"obj"}, new object[]{obj});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(bool);
        try
        {
            result = obj is AutosavedTitle that && this.Equals(that);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("Equals", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("Equals", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Override for the base title type. The as-cast gives null for any other title kind, so the
    /// explicit null check returns false before the typed Equals runs.
    /// </summary>
    public override bool Equals(StyleSheetEditorTitle obj)
    {
        tracer.TraceEnter("Equals", null, new string[]{"obj"}, new object[]{obj});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(bool);
        try
        {
            result = obj as AutosavedTitle is var that &&
                   !ReferenceEquals(that, null) &&
                   this.Equals(that);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("Equals", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("Equals", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Any object that is not an AutosavedTitle, including null and titles of other kinds, compares
    /// as 1, so this instance ranks above it. Ordering by Tag happens only in the
    /// StyleSheetEditorTitle overload below.
    /// </summary>
    public override int CompareTo(object obj)
    {
        tracer.TraceEnter("CompareTo", null, new string[]{"obj"}, new object[]{obj});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(int);
        try
        {
            result = obj is AutosavedTitle that ? this.CompareTo(that) : 1;
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("CompareTo", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("CompareTo", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Orders across title kinds. The same kind compares fields, null gives 1, and otherwise the
    /// Tags decide. For example, against a title whose Tag is 1, 2.CompareTo(1) returns 1, so this
    /// instance sorts after that title.
    /// </summary>
    public override int CompareTo(StyleSheetEditorTitle obj)
    {
        tracer.TraceEnter("CompareTo", null, new string[]{"obj"}, new object[]{obj});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(int);
        try
        {
            result = obj is AutosavedTitle that ? this.CompareTo(that) : ReferenceEquals(obj, null) ? 1 : this.Tag.CompareTo(obj.Tag);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("CompareTo", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("CompareTo", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Lexicographic order: ApplicationTitle first, with StyleId only as a tie-breaker. A null
    /// other sorts first, so the result is 1.
    /// </summary>
    public int CompareTo(AutosavedTitle other)
    {
        tracer.TraceEnter("CompareTo", null, new string[]{"other"}, new object[]{other});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(int);
        try
        {
            if (isnull(other))
            {
                result = 1;
            }
            else
            {
                int comparison = 0;
                // Comparer<string>.Default orders by the current culture, whereas Equals uses an
                // ordinal check. It ranks a null title below any non-null one.
                comparison = Comparer<string>.Default.Compare(this.ApplicationTitle, other.ApplicationTitle);
                if (comparison == 0)
                    comparison = Comparer<StyleId>.Default.Compare(this.StyleId, other.StyleId);
                result = comparison;
            }
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("CompareTo", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("CompareTo", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Combines the same two field hashes that Equals compares, so equal instances hash alike. A
    /// null field contributes 0 through EqualityComparer.Default.
    /// </summary>
    public override int GetHashCode()
    {
        tracer.TraceEnter("GetHashCode", null, null, null);
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(int);
        try
        {
            // unchecked lets the multiplications wrap on overflow instead of throwing, even in a
            // checked build. The cast of the uint seed to int relies on the same wrap.
            unchecked
            {
                int hash = (int)2166136261;
                // Each step XORs a field hash into the running value and then multiplies by the
                // constant. Field order therefore matters: swapping the two field hashes gives a
                // different result.
                hash = (EqualityComparer<string>.Default.GetHashCode(this.ApplicationTitle) ^ hash) * 16777619;
                hash = (EqualityComparer<StyleId>.Default.GetHashCode(this.StyleId) ^ hash) * 16777619;
                result = hash;
            }
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("GetHashCode", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("GetHashCode", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Builds, for example, "AutosavedTitle (ApplicationTitle = Draft, StyleId = X)", where X is
    /// StyleId's own ToString. A null field prints &lt;null&gt; without its name, as in
    /// "AutosavedTitle (&lt;null&gt;, StyleId = X)".
    /// </summary>
    public override string ToString()
    {
        tracer.TraceEnter("ToString", null, null, null);
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(string);
        try
        {
            var sb = new StringBuilder("AutosavedTitle (");
            sb.Append(isnull(this.ApplicationTitle) ? "<null>" : ("ApplicationTitle = " + this.ApplicationTitle));
            sb.Append(", ");
            sb.Append(isnull(this.StyleId) ? "<null>" : $"StyleId = {this.StyleId}");
            sb.Append(')');
            
            result = sb.ToString();
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("ToString", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("ToString", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Returns a copy with changes. Each argument left out or passed as null keeps the current
    /// value, so With can replace a field but cannot set it to null. For example, t.With(StyleId:
    /// s) keeps t.ApplicationTitle and takes s.
    /// </summary>
    public AutosavedTitle With(string ApplicationTitle = null, StyleId StyleId = null)
    {
        tracer.TraceEnter("With", null, new string[]{"ApplicationTitle", "StyleId"}, new object[]{ApplicationTitle, StyleId});
        var startAt = System.Diagnostics.Stopwatch.GetTimestamp();
        var result = default(AutosavedTitle);
        try
        {
            result = new AutosavedTitle(ApplicationTitle ?? this.ApplicationTitle, StyleId ?? this.StyleId);
        }
        catch (Exception ex)
        {
            tracer.TraceLeave("With", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{"Exception0207777191"}, new object[]{ex});
            throw;
        }
        tracer.TraceLeave("With", null, startAt, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]{null}, new object[]{result});
        return result;
    }
    /// <summary>
    /// Static LanguageExt lenses for functional updates. Each property returns a single cached
    /// instance held in the nested Lenses class.
    /// </summary>
    public static LanguageExt.Lens<AutosavedTitle, string> applicationTitle => Lenses.ApplicationTitleLens;
    public static LanguageExt.Lens<AutosavedTitle, StyleId> styleId => Lenses.StyleIdLens;
    private static class Lenses
    {
        /// <summary>
        /// The getter reads the field. The setter is curried, taking the new value and then the
        /// target, and goes through With, so setting null through a lens leaves the field
        /// unchanged.
        /// </summary>
        public static readonly LanguageExt.Lens<AutosavedTitle, string> ApplicationTitleLens = LanguageExt.Lens<AutosavedTitle, string>.New(m => m.ApplicationTitle, m => x => x.With(ApplicationTitle: m));
        public static readonly LanguageExt.Lens<AutosavedTitle, StyleId> StyleIdLens = LanguageExt.Lens<AutosavedTitle, StyleId>.New(m => m.StyleId, m => x => x.With(StyleId: m));
    }

}

}
