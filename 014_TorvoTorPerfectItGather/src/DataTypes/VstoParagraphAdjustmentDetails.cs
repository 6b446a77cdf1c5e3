/*
 * Holds an immutable record of seven values for one paragraph adjustment: a start and end
 * position, its text, a tables count, two outside-border settings and a list type. Instances are
 * built through the constructor or `New`, and "modified" only by copying through `With` or the
 * static lenses, which call `With`. Equality, ordering, hashing and `ToString` each walk the seven
 * fields in declaration order, so they agree with one another on which instances are the same.
 * Every public member except the serialization constructor logs its entry and exit through the
 * shared static `le` logger with timing timestamps. If the body throws, it logs the exception and
 * rethrows it unchanged.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Gather.DataTypes
{
	/// <summary>
	/// Value-style type: two instances with equal fields are equal, sort the same and hash the
	/// same, so instances can serve as dictionary keys or be sorted directly.
	/// </summary>
	[Serializable]
	public sealed class VstoParagraphAdjustmentDetails
		: IEquatable<VstoParagraphAdjustmentDetails>,
			IComparable<VstoParagraphAdjustmentDetails> ,
		  IComparable
	{
		/// <summary>
		/// All seven fields are readonly and set only in the constructors, so an instance never
		/// changes after construction; use `With` to get an altered copy.
		/// </summary>
		public readonly int Start;
		public readonly int End;
		public readonly string Text;
		public readonly int TablesCount;
		public readonly int BordersOutsideLineStyle;
		public readonly int BordersOutsideColorIndex;
		public readonly int ListType;
		/// <summary>
		/// Stores the arguments as given, with no range or null checks; Text may be null, and End
		/// is not required to be at least Start.
		/// </summary>
		public VstoParagraphAdjustmentDetails(
			int Start,
			int End,
			string Text,
			int TablesCount,
			int BordersOutsideLineStyle,
			int BordersOutsideColorIndex,
			int ListType
				)
		{
			// Logs the parameter names next to their values in the same order, so the two arrays
			// must stay aligned if a field is added.
			le.TraceEnter("Constructor", null, new[] { "Start", "End", "Text", "TablesCount", "BordersOutsideLineStyle", "BordersOutsideColorIndex", "ListType" }, new object[] { Start, End, Text, TablesCount, BordersOutsideLineStyle, BordersOutsideColorIndex, ListType });
			// The start timestamp is passed to every TraceLeave call below so the logger can
			// report how long the call took.
			long __start = Stopwatch.GetTimestamp();
			try
			{
#line 34 "DataTypes.cs"
this.Start = Start;
#line hidden
#line 34 "DataTypes.cs"
this.End = End;
#line hidden
#line 34 "DataTypes.cs"
this.Text = Text;
#line hidden
#line 34 "DataTypes.cs"
this.TablesCount = TablesCount;
#line hidden
#line 34 "DataTypes.cs"
this.BordersOutsideLineStyle = BordersOutsideLineStyle;
#line hidden
#line 34 "DataTypes.cs"
this.BordersOutsideColorIndex = BordersOutsideColorIndex;
#line hidden
#line 34 "DataTypes.cs"
this.ListType = ListType;
#line hidden
			}
			catch(Exception e)
			{
				le.TraceLeave("Constructor", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				// A bare `throw` rethrows the original exception with its stack trace, after the
				// failure has been logged.
				throw;
			}
			// Reached only when no exception was thrown, so each call logs exactly one leave
			// entry.
			le.TraceLeave("Constructor", null, __start, Stopwatch.GetTimestamp(), null, null);
		}
		/// <summary>
		/// Rebuilds an instance from serialized data; the key strings must match those written by
		/// `GetObjectData` exactly, or `GetValue` fails for the missing name. This path does no
		/// tracing.
		/// </summary>
		private VstoParagraphAdjustmentDetails(SerializationInfo info, StreamingContext context)
		{
#line 38 "DataTypes.cs"
Start = (int)info.GetValue("Start", typeof(int));
#line hidden
#line 38 "DataTypes.cs"
End = (int)info.GetValue("End", typeof(int));
#line hidden
#line 38 "DataTypes.cs"
Text = (string)info.GetValue("Text", typeof(string));
#line hidden
#line 38 "DataTypes.cs"
TablesCount = (int)info.GetValue("TablesCount", typeof(int));
#line hidden
#line 38 "DataTypes.cs"
BordersOutsideLineStyle = (int)info.GetValue("BordersOutsideLineStyle", typeof(int));
#line hidden
#line 38 "DataTypes.cs"
BordersOutsideColorIndex = (int)info.GetValue("BordersOutsideColorIndex", typeof(int));
#line hidden
#line 38 "DataTypes.cs"
ListType = (int)info.GetValue("ListType", typeof(int));
#line hidden
		}
		/// <summary>
		/// A single logger shared by all instances and every static member; static initialization
		/// runs before any constructor can use it.
		/// </summary>
		private static readonly LoggerAdapter le = LogManagerAdapter.GetLogger(typeof(VstoParagraphAdjustmentDetails));
		/// <summary>
		/// Factory equivalent to calling the constructor. It additionally logs the created instance
		/// as the unnamed return value.
		/// </summary>
		public static VstoParagraphAdjustmentDetails New(
			int Start,
			int End,
			string Text,
			int TablesCount,
			int BordersOutsideLineStyle,
			int BordersOutsideColorIndex,
			int ListType
				)
		{
			le.TraceEnter("New", null, new[] { "Start", "End", "Text", "TablesCount", "BordersOutsideLineStyle", "BordersOutsideColorIndex", "ListType" }, new object[] { Start, End, Text, TablesCount, BordersOutsideLineStyle, BordersOutsideColorIndex, ListType });
			long __start = Stopwatch.GetTimestamp();
			VstoParagraphAdjustmentDetails __value;
			try
			{
#line 43 "DataTypes.cs"
__value = new VstoParagraphAdjustmentDetails(Start, End, Text, TablesCount, BordersOutsideLineStyle, BordersOutsideColorIndex, ListType);
#line hidden
			}
			catch(Exception e)
			{
				le.TraceLeave("New", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("New", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Supports positional deconstruction in declaration order, e.g. `var (s, e, t, tc, ls, ci,
		/// lt) = p;`.
		/// </summary>
		public void Deconstruct(out int Start, out int End, out string Text, out int TablesCount, out int BordersOutsideLineStyle, out int BordersOutsideColorIndex, out int ListType)
		{
			le.TraceEnter("Deconstruct", null, null, null);
			long __start = Stopwatch.GetTimestamp();
			try
			{
#line 45 "DataTypes.cs"
Start = this.Start;
#line hidden
#line 45 "DataTypes.cs"
End = this.End;
#line hidden
#line 45 "DataTypes.cs"
Text = this.Text;
#line hidden
#line 45 "DataTypes.cs"
TablesCount = this.TablesCount;
#line hidden
#line 45 "DataTypes.cs"
BordersOutsideLineStyle = this.BordersOutsideLineStyle;
#line hidden
#line 45 "DataTypes.cs"
BordersOutsideColorIndex = this.BordersOutsideColorIndex;
#line hidden
#line 45 "DataTypes.cs"
ListType = this.ListType;
#line hidden
			}
			catch(Exception e)
			{
				le.TraceLeave("Deconstruct", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			// The out values are logged after assignment, so the leave entry shows what the caller
			// received.
			le.TraceLeave("Deconstruct", null, __start, Stopwatch.GetTimestamp(), new[] { "Start", "End", "Text", "TablesCount", "BordersOutsideLineStyle", "BordersOutsideColorIndex", "ListType" }, new object[] { Start, End, Text, TablesCount, BordersOutsideLineStyle, BordersOutsideColorIndex, ListType });
		}
		/// <summary>
		/// Writes the fields under their own names; these keys are the ones the private
		/// serialization constructor reads back.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			le.TraceEnter("GetObjectData", null, new[] { "info", "context" }, new object[] { info, context });
			long __start = Stopwatch.GetTimestamp();
			try
			{
#line 49 "DataTypes.cs"
info.AddValue("Start", Start);
#line hidden
#line 49 "DataTypes.cs"
info.AddValue("End", End);
#line hidden
#line 49 "DataTypes.cs"
info.AddValue("Text", Text);
#line hidden
#line 49 "DataTypes.cs"
info.AddValue("TablesCount", TablesCount);
#line hidden
#line 49 "DataTypes.cs"
info.AddValue("BordersOutsideLineStyle", BordersOutsideLineStyle);
#line hidden
#line 49 "DataTypes.cs"
info.AddValue("BordersOutsideColorIndex", BordersOutsideColorIndex);
#line hidden
#line 49 "DataTypes.cs"
info.AddValue("ListType", ListType);
#line hidden
			}
			catch(Exception e)
			{
				le.TraceLeave("GetObjectData", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("GetObjectData", null, __start, Stopwatch.GetTimestamp(), null, null);
		}
		/// <summary>
		/// Reference equality covers both-null and same-instance. Otherwise a non-null left side
		/// defers to field-wise `Equals`, so `null == p` is false and `p == null` is false via
		/// `Equals`.
		/// </summary>
		public static bool operator ==(VstoParagraphAdjustmentDetails x, VstoParagraphAdjustmentDetails y)
		{
			le.TraceEnter("op_equality", null, new[] { "x", "y" }, new object[] { x, y });
			long __start = Stopwatch.GetTimestamp();
			bool __value;
			try
			{
				__value = (object)x == (object)y || ((object)x != null && x.Equals(y));
			}
			catch(Exception e)
			{
				le.TraceLeave("op_equality", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("op_equality", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Defined as the exact negation of `==`, so the two operators can never disagree.
		/// </summary>
		public static bool operator !=(VstoParagraphAdjustmentDetails x, VstoParagraphAdjustmentDetails y)
		{
			le.TraceEnter("op_inequality", null, new[] { "x", "y" }, new object[] { x, y });
			long __start = Stopwatch.GetTimestamp();
			bool __value;
			try
			{
				__value = !(x == y);
			}
			catch(Exception e)
			{
				le.TraceLeave("op_inequality", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("op_inequality", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// A null left side is never greater, and an instance is never greater than itself.
		/// Otherwise `CompareTo` decides, which treats a null right side as smaller.
		/// </summary>
		public static bool operator >(VstoParagraphAdjustmentDetails x, VstoParagraphAdjustmentDetails y)
		{
			le.TraceEnter("op_greaterthan", null, new[] { "x", "y" }, new object[] { x, y });
			long __start = Stopwatch.GetTimestamp();
			bool __value;
			try
			{
				__value = (object)x != (object)y && (object)x != null ? x.CompareTo(y) > 0 : false;
			}
			catch (Exception e)
			{
				le.TraceLeave("op_greaterthan", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("op_greaterthan", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Null sorts before any instance: `null &lt; p` is true, `null &lt; null` is false, and `p
		/// &lt; null` is false because `CompareTo` returns 1.
		/// </summary>
		public static bool operator <(VstoParagraphAdjustmentDetails x, VstoParagraphAdjustmentDetails y)
		{
			le.TraceEnter("op_lessthan", null, new[] { "x", "y" }, new object[] { x, y });
			long __start = Stopwatch.GetTimestamp();
			bool __value;
			try
			{
				__value = (object)x != (object)y && ((object)x == null || x.CompareTo(y) < 0);
			}
			catch(Exception e)
			{
				le.TraceLeave("op_lessthan", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("op_lessthan", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// True for the same reference or both null. A null left side with a non-null right side
		/// gives false, matching null being the smallest value.
		/// </summary>
		public static bool operator >=(VstoParagraphAdjustmentDetails x, VstoParagraphAdjustmentDetails y)
		{
			le.TraceEnter("op_greaterequalthan", null, new[] { "x", "y" }, new object[] { x, y });
			long __start = Stopwatch.GetTimestamp();
			bool __value;
			try
			{
				__value = (object)x == (object)y || ((object)x != null && x.CompareTo(y) >= 0);
			}
			catch(Exception e)
			{
				le.TraceLeave("op_greaterequalthan", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("op_greaterequalthan", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// A null left side is always less than or equal, including `null &lt;= null`. Otherwise
		/// the result follows `CompareTo(y) &lt;= 0`.
		/// </summary>
		public static bool operator <=(VstoParagraphAdjustmentDetails x, VstoParagraphAdjustmentDetails y)
		{
			le.TraceEnter("op_lessequalthan", null, new[] { "x", "y" }, new object[] { x, y });
			long __start = Stopwatch.GetTimestamp();
			bool __value;
			try
			{
				__value = (object)x == (object)y || ((object)x == null || x.CompareTo(y) <= 0);
			}
			catch(Exception e)
			{
				le.TraceLeave("op_lessequalthan", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("op_lessequalthan", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Compares fields in declaration order and stops at the first mismatch. A null argument
		/// gives false; two null Text values count as equal under the default string equality.
		/// </summary>
		public bool Equals(VstoParagraphAdjustmentDetails other)
		{
			le.TraceEnter("Equals", null, new[] { "other" }, new object[] { other });
			long __start = Stopwatch.GetTimestamp();
			bool __value;
			try
			{
				__value = isnull(other)
								? false
								: default(EqDefault<int>).Equals(Start, other.Start) == false
								? false
								: default(EqDefault<int>).Equals(End, other.End) == false
								? false
								: default(EqDefault<string>).Equals(Text, other.Text) == false
								? false
								: default(EqDefault<int>).Equals(TablesCount, other.TablesCount) == false
								? false
								: default(EqDefault<int>).Equals(BordersOutsideLineStyle, other.BordersOutsideLineStyle) == false
								? false
								: default(EqDefault<int>).Equals(BordersOutsideColorIndex, other.BordersOutsideColorIndex) == false
								? false
								: default(EqDefault<int>).Equals(ListType, other.ListType) == false
								? false
								: true;
			}
			catch(Exception e)
			{
				le.TraceLeave("Equals", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("Equals", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Any object that is not this type, including null, is unequal, so mixing this type with
		/// others in a collection never throws here.
		/// </summary>
		public override bool Equals(object obj)
		{
			le.TraceEnter("Equals", null, new[] { "obj" }, new object[] { obj });
			long __start = Stopwatch.GetTimestamp();
			bool __value;
			try
			{
				var x = obj as VstoParagraphAdjustmentDetails;
				__value = (object)x != null ? Equals(x) : false;
			}
			catch(Exception e)
			{
				le.TraceLeave("Equals", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("Equals", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Non-generic ordering for sorting APIs. A null or differently typed argument returns 1,
		/// placing this instance after it.
		/// </summary>
		public int CompareTo(object obj)
		{
			le.TraceEnter("CompareTo", null, new[] { "obj" }, new object[] { obj });
			long __start = Stopwatch.GetTimestamp();
			int __value;
			try
			{
				var x = obj as VstoParagraphAdjustmentDetails;
				__value = (object)x == null ? 1 : CompareTo(x);
			}
			catch(Exception e)
			{
				le.TraceLeave("CompareTo", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("CompareTo", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Lexicographic comparison over the fields in declaration order: the first non-zero field
		/// comparison is the result. Example: Start 5/End 10 versus Start 5/End 12 ties on Start,
		/// then End gives a negative value, so the remaining fields are never compared. A null
		/// argument returns 1.
		/// </summary>
		public int CompareTo(VstoParagraphAdjustmentDetails other)
		{
			le.TraceEnter("CompareTo", null, new[] { "other" }, new object[] { other });
			long __start = Stopwatch.GetTimestamp();
			int __value;
			try
			{
				var x = 0;
				if (isnull(other)) __value = 1;
				else if ((x = default(OrdDefault<int>).Compare(Start, other.Start)) != 0) __value = x;
				else if ((x = default(OrdDefault<int>).Compare(End, other.End)) != 0) __value = x;
				else if ((x = default(OrdDefault<string>).Compare(Text, other.Text)) != 0) __value = x;
				else if ((x = default(OrdDefault<int>).Compare(TablesCount, other.TablesCount)) != 0) __value = x;
				else if ((x = default(OrdDefault<int>).Compare(BordersOutsideLineStyle, other.BordersOutsideLineStyle)) != 0) __value = x;
				else if ((x = default(OrdDefault<int>).Compare(BordersOutsideColorIndex, other.BordersOutsideColorIndex)) != 0) __value = x;
				else if ((x = default(OrdDefault<int>).Compare(ListType, other.ListType)) != 0) __value = x;
				else __value = 0;
			}
			catch(Exception e)
			{
				le.TraceLeave("CompareTo", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("CompareTo", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Starts from a fixed seed and, for each field in declaration order, XORs in the field's
		/// hash and multiplies by a constant. Swapping field order therefore changes the hash. The
		/// fields are the same ones `Equals` checks, so equal instances hash equally.
		/// </summary>
		public override int GetHashCode()
		{
			le.TraceEnter("GetHashCode", null, null, null);
			long __start = Stopwatch.GetTimestamp();
			int __value;
			try
			{
				__value = -2128831035;
				__value = (default(HashableDefault<int>).GetHashCode(Start) ^ __value) * 16777619;
				__value = (default(HashableDefault<int>).GetHashCode(End) ^ __value) * 16777619;
				__value = (default(HashableDefault<string>).GetHashCode(Text) ^ __value) * 16777619;
				__value = (default(HashableDefault<int>).GetHashCode(TablesCount) ^ __value) * 16777619;
				__value = (default(HashableDefault<int>).GetHashCode(BordersOutsideLineStyle) ^ __value) * 16777619;
				__value = (default(HashableDefault<int>).GetHashCode(BordersOutsideColorIndex) ^ __value) * 16777619;
				__value = (default(HashableDefault<int>).GetHashCode(ListType) ^ __value) * 16777619;
			}
			catch(Exception e)
			{
				le.TraceLeave("GetHashCode", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("GetHashCode", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Produces e.g. `VstoParagraphAdjustmentDetails(Start: 1, End: 9, Text: abc, TablesCount:
		/// 0, ...)`. Text is appended unquoted, so a null Text prints as `Text: null`, the same as
		/// a Text whose content is literally "null".
		/// </summary>
		public override string ToString()
		{
			le.TraceEnter("ToString", null, null, null);
			long __start = Stopwatch.GetTimestamp();
			string __value;
			try
			{
				var sb = new StringBuilder("VstoParagraphAdjustmentDetails(");
				if(isnull(Start))
				{
					sb.Append("Start: null");
				}
				else
				{
					sb.Append($"Start: {Start}");
				}
				sb.Append(", ");
				if(isnull(End))
				{
					sb.Append("End: null");
				}
				else
				{
					sb.Append($"End: {End}");
				}
				sb.Append(", ");
				if(isnull(Text))
				{
					sb.Append("Text: null");
				}
				else
				{
					sb.Append("Text: " + Text);
				}
				sb.Append(", ");
				if(isnull(TablesCount))
				{
					sb.Append("TablesCount: null");
				}
				else
				{
					sb.Append($"TablesCount: {TablesCount}");
				}
				sb.Append(", ");
				if(isnull(BordersOutsideLineStyle))
				{
					sb.Append("BordersOutsideLineStyle: null");
				}
				else
				{
					sb.Append($"BordersOutsideLineStyle: {BordersOutsideLineStyle}");
				}
				sb.Append(", ");
				if(isnull(BordersOutsideColorIndex))
				{
					sb.Append("BordersOutsideColorIndex: null");
				}
				else
				{
					sb.Append($"BordersOutsideColorIndex: {BordersOutsideColorIndex}");
				}
				sb.Append(", ");
				if(isnull(ListType))
				{
					sb.Append("ListType: null");
				}
				else
				{
					sb.Append($"ListType: {ListType}");
				}
				// A char append closes the parenthesis opened in the StringBuilder's initial
				// value.
				sb.Append(')');
				__value = sb.ToString();
			}
			catch(Exception e)
			{
				le.TraceLeave("ToString", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("ToString", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Returns a new instance with only the supplied arguments replaced. For example,
		/// `p.With(End: 20)` copies p with End set to 20. The original is never modified.
		/// </summary>
		public VstoParagraphAdjustmentDetails With(
			int? Start = default(int?),
			int? End = default(int?),
			string Text = default(string),
			int? TablesCount = default(int?),
			int? BordersOutsideLineStyle = default(int?),
			int? BordersOutsideColorIndex = default(int?),
			int? ListType = default(int?)
			)
		{
			le.TraceEnter("With", null, new[] { "Start", "End", "Text", "TablesCount", "BordersOutsideLineStyle", "BordersOutsideColorIndex", "ListType" }, new object[] { Start, End, Text, TablesCount, BordersOutsideLineStyle, BordersOutsideColorIndex, ListType });
			long __start = Stopwatch.GetTimestamp();
			VstoParagraphAdjustmentDetails __value;
			try
			{
				var __a = Start ?? this.Start;
				var __b = End ?? this.End;
				// Because null means "keep the current value", `With` cannot set Text to null;
				// passing null keeps the existing Text.
				var __c = Text ?? this.Text;
				var __d = TablesCount ?? this.TablesCount;
				var __e = BordersOutsideLineStyle ?? this.BordersOutsideLineStyle;
				var __f = BordersOutsideColorIndex ?? this.BordersOutsideColorIndex;
				var __g = ListType ?? this.ListType;
				// Goes through the constructor, so the copy's construction is traced like any
				// other.
				__value = new VstoParagraphAdjustmentDetails(__a, __b, __c, __d, __e, __f, __g);
			}
			catch(Exception e)
			{
				le.TraceLeave("With", null, __start, Stopwatch.GetTimestamp(), new[] { "e" }, new object[] { e });
				throw;
			}
			le.TraceLeave("With", null, __start, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __value });
			return __value;
		}
		/// <summary>
		/// Lens properties return shared cached instances rather than building a new lens on each
		/// access. Each lens reads one field and writes it through `With`, so setting a value
		/// yields a new instance.
		/// </summary>
		public static Lens<VstoParagraphAdjustmentDetails, int> start =>
			LensDefinitions.StartLensCache;
		public static Lens<VstoParagraphAdjustmentDetails, int> EndLens =>
			LensDefinitions.EndLensCache;
		public static Lens<VstoParagraphAdjustmentDetails, string> TextLens =>
			LensDefinitions.TextLensCache;
		public static Lens<VstoParagraphAdjustmentDetails, int> tablesCount =>
			LensDefinitions.TablesCountLensCache;
		public static Lens<VstoParagraphAdjustmentDetails, int> bordersOutsideLineStyle =>
			LensDefinitions.BordersOutsideLineStyleLensCache;
		public static Lens<VstoParagraphAdjustmentDetails, int> bordersOutsideColorIndex =>
			LensDefinitions.BordersOutsideColorIndexLensCache;
		public static Lens<VstoParagraphAdjustmentDetails, int> listType =>
			LensDefinitions.ListTypeLensCache;

		/// <summary>
		/// Holds the lens instances as static readonly fields, so each one is created once and
		/// reused by the properties above.
		/// </summary>
		private static class LensDefinitions
		{
			/// <summary>
			/// The setter is curried: given the new value, it returns a function that copies an
			/// instance with that one field replaced.
			/// </summary>
			public static readonly Lens<VstoParagraphAdjustmentDetails, int> StartLensCache =
				Lens<VstoParagraphAdjustmentDetails, int>.New(x => x.Start, __new => x => x.With(Start: __new));
			public static readonly Lens<VstoParagraphAdjustmentDetails, int> EndLensCache =
				Lens<VstoParagraphAdjustmentDetails, int>.New(x => x.End, __new => x => x.With(End: __new));
			/// <summary>
			/// Since the setter calls `With`, setting a null Text through this lens keeps the old
			/// text, like `With` itself.
			/// </summary>
			public static readonly Lens<VstoParagraphAdjustmentDetails, string> TextLensCache =
				Lens<VstoParagraphAdjustmentDetails, string>.New(x => x.Text, __new => x => x.With(Text: __new));
			public static readonly Lens<VstoParagraphAdjustmentDetails, int> TablesCountLensCache =
				Lens<VstoParagraphAdjustmentDetails, int>.New(x => x.TablesCount, __new => x => x.With(TablesCount: __new));
			public static readonly Lens<VstoParagraphAdjustmentDetails, int> BordersOutsideLineStyleLensCache =
				Lens<VstoParagraphAdjustmentDetails, int>.New(x => x.BordersOutsideLineStyle, __new => x => x.With(BordersOutsideLineStyle: __new));
			public static readonly Lens<VstoParagraphAdjustmentDetails, int> BordersOutsideColorIndexLensCache =
				Lens<VstoParagraphAdjustmentDetails, int>.New(x => x.BordersOutsideColorIndex, __new => x => x.With(BordersOutsideColorIndex: __new));
			public static readonly Lens<VstoParagraphAdjustmentDetails, int> ListTypeLensCache =
				Lens<VstoParagraphAdjustmentDetails, int>.New(x => x.ListType, __new => x => x.With(ListType: __new));
		}
	}
}
