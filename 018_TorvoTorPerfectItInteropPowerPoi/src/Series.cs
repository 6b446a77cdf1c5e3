/*
 * Exposes a chart series from the host application through a thin late-bound wrapper: each method
 * and property forwards to the member of the wrapped object with the same name, by calling
 * Type.InvokeMember with that name as a string. The only state is the wrapped object. It is set
 * once in the constructor and read by every member, and the class adds no caching or validation of
 * its own. Enum arguments go out as ints and come back unboxed from int. Results that are
 * sub-objects, such as the border, fill or error bars, are wrapped in new wrapper instances. Every
 * forwarding member catches TargetInvocationException and rethrows its inner exception, so callers
 * see the host's own error.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each member resolves its target at call time by name. A misspelled name, or a member the
    /// host object lacks, therefore fails only when that member is called, never at compile time.
    /// </summary>
    public class  Series
    {
        /// <summary>
        /// The wrapped series object. It is internal, so it is visible to the whole assembly and
        /// not only this class. Every member starts by calling GetType() on it, so a null here
        /// shows up as a NullReferenceException on first use rather than at construction.
        /// </summary>
        internal object value;

        /// <summary>
        /// Wraps the given series object.
        /// </summary>
        /// <param name="value">The value.</param>
        public Series(object value)
        {
            // No check is made here. Any object is accepted, and whether it really has the members
            // used below is discovered only when each one is invoked.
            this.value = value;
        }

        /// <summary>
        /// Gets the VSTO object.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => value;

		/// <summary>
		/// Forwards ClearFormats with no arguments. Passing null as the argument array tells
		/// InvokeMember the member takes zero arguments.
		/// </summary>
		public object ClearFormats()
		{
			try
			{
				// BindingFlags.InvokeMethod makes InvokeMember call a method rather than read or
				// write a property. The null binder selects the default binder.
				object returnItem = this.value.GetType().InvokeMember("ClearFormats", BindingFlags.InvokeMethod, null, this.value, null);
                // default(object) is null, so both branches return returnItem as it is. A null
                // result from the host stays null, and a non-null one is returned untyped.
                return returnItem != null ? returnItem : default(object);
            }
			catch (TargetInvocationException ex)
			{
				// Reflection wraps any exception thrown inside the invoked member in
				// TargetInvocationException, and rethrowing the inner one hands callers the host's
				// own exception type. Exceptions that InvokeMember raises itself, rather than the
				// member, are not of this type and propagate unchanged.
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Same zero-argument forwarding as ClearFormats; whatever the host returns comes back
		/// untyped.
		/// </summary>
		public object Copy()
		{
			try
			{
				// The member name is a plain string, so renaming this C# method does not change
				// which host member is called.
				object returnItem = this.value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, this.value, null);
                return returnItem != null ? returnItem : default(object);
            }
			catch (TargetInvocationException ex)
			{
				// Unwraps reflection's exception in the same way as every other member of this
				// class.
				throw ex.InnerException;
			}
		}

        /// <summary>
        /// Index is optional. When a C# caller omits it, the compiler passes Type.Missing for an
        /// [Optional] object parameter, and InvokeMember forwards that to the host as an omitted
        /// argument rather than as null.
        /// </summary>
        public object DataLabels([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Index)
        {
            // Arguments are positional. The array must always hold exactly one slot here, even
            // when Index was omitted, because the slot then carries Type.Missing.
            object[] Parameters = new Object[1] { Index};
            try
            {
                // The result is returned raw instead of being wrapped, unlike the Border or Fill
                // properties further down.
                object returnItem = this.value.GetType().InvokeMember("DataLabels", BindingFlags.InvokeMethod, null, this.value, Parameters);
                return returnItem != null ? returnItem : default(object);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

		/// <summary>
		/// Forwards Delete. This wrapper keeps the same value afterwards; nothing here marks it as
		/// deleted, so later calls still go to that same host object.
		/// </summary>
		public object Delete()
		{
			try
			{
				// No arguments are sent, so the null array stands for an empty argument list.
				object returnItem = this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
                return returnItem != null ? returnItem : default(object);
            }
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

        /// <summary>
        /// Direction, Include and Type are enums from this assembly. Amount and MinusValues are
        /// optional objects that reach the host as Type.Missing when a C# caller leaves them out.
        /// </summary>
        public object ErrorBar([In] [MarshalAs(UnmanagedType.Struct)] XlErrorBarDirection Direction, [In] [MarshalAs(UnmanagedType.Struct)] XlErrorBarInclude Include, [In] [MarshalAs(UnmanagedType.Struct)] XlErrorBarType Type, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Amount, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object MinusValues)
        {
            // Enum arguments are cast to int before boxing, so the host receives plain integers
            // rather than this assembly's enum types. For example, a Direction whose underlying
            // value is 1 is sent as the boxed int 1. The order of the five slots must match the
            // host member's parameter order.
            object[] Parameters = new Object[5] { (int)Direction, (int)Include, (int)Type, Amount, MinusValues};
            try
            {
                // Whatever ErrorBar returns is passed back untyped and is not wrapped in the
                // ErrorBars class used by the property below.
                object returnItem = this.value.GetType().InvokeMember("ErrorBar", BindingFlags.InvokeMethod, null, this.value, Parameters);
                return returnItem != null ? returnItem : default(object);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

		/// <summary>
		/// Forwards Paste with no arguments and returns the host's result untyped.
		/// </summary>
		public object Paste()
		{
			try
			{
				// Uses the same late-bound call as Copy. Neither method passes data between them
				// in this wrapper; any clipboard state lives only in the host.
				object returnItem = this.value.GetType().InvokeMember("Paste", BindingFlags.InvokeMethod, null, this.value, null);
                return returnItem != null ? returnItem : default(object);
            }
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

        /// <summary>
        /// Optional Index, handled like DataLabels: an omitted argument becomes Type.Missing, not
        /// null.
        /// </summary>
        public object Points([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Index)
        {
            // One positional slot, always present.
            object[] Parameters = new Object[1] { Index};
            try
            {
                // The result is returned raw. Callers needing typed access must wrap it
                // themselves.
                object returnItem = this.value.GetType().InvokeMember("Points", BindingFlags.InvokeMethod, null, this.value, Parameters);
                return returnItem != null ? returnItem : default(object);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

		/// <summary>
		/// Forwards Select with no arguments. The return value is the host's own and is passed back
		/// unchanged.
		/// </summary>
		public object Select()
		{
			try
			{
				// Invoked on the wrapped object; no selection state is tracked in this class.
				object returnItem = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, null);
                return returnItem != null ? returnItem : default(object);
            }
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

        /// <summary>
        /// Optional Index, as with Points and DataLabels; the same Type.Missing rule applies when
        /// it is omitted.
        /// </summary>
        public object Trendlines([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Index)
        {
            // A single-slot argument array, in the same shape as the other indexed accessors.
            object[] Parameters = new Object[1] { Index};
            try
            {
                object returnItem = this.value.GetType().InvokeMember("Trendlines", BindingFlags.InvokeMethod, null, this.value, Parameters);
                return returnItem != null ? returnItem : default(object);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Takes the chart type from Microsoft.Office.Core rather than an enum of this assembly.
        /// </summary>
        public void ApplyCustomType([In] [MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.XlChartType ChartType)
        {
            // Unlike the other enum parameters in this class, ChartType goes into the array as the
            // enum itself, not cast to int, so it is boxed as Microsoft.Office.Core.XlChartType.
            object[] Parameters = new Object[1] { ChartType  };
            try
            {
                // The host's return value, if there is one, is discarded, because this method
                // returns void.
                this.value.GetType().InvokeMember("ApplyCustomType", BindingFlags.InvokeMethod, null, this.value, Parameters);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Forwards to the host member whose name has a leading underscore. It is a separate member
        /// from ApplyDataLabels below, taking four arguments, and neither wrapper calls the other.
        /// </summary>
        public object _ApplyDataLabels([In] [MarshalAs(UnmanagedType.Struct)] XlDataLabelsType Type, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object LegendKey, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object AutoText, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object HasLeaderLines)
        {
            // Four positional slots: Type as int, then LegendKey, AutoText and HasLeaderLines.
            // Each of the last three is Type.Missing when omitted.
            object[] Parameters = new Object[4] { (int)Type, LegendKey, AutoText, HasLeaderLines};
            try
            {
                // The underscore is part of the member name sent to the host, so it must stay
                // exactly as written.
                object returnItem = this.value.GetType().InvokeMember("_ApplyDataLabels", BindingFlags.InvokeMethod, null, this.value, Parameters);
                return returnItem != null ? returnItem : default(object);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The ten-argument form. All parameters after Type are optional objects, so a caller can
        /// set, for example, only ShowValue and leave the rest to the host.
        /// </summary>
        public object ApplyDataLabels([In] [MarshalAs(UnmanagedType.Struct)] XlDataLabelsType Type, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object LegendKey, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object AutoText, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object HasLeaderLines, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ShowSeriesName, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ShowCategoryName, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ShowValue, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ShowPercentage, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ShowBubbleSize, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Separator)
        {
            // Always ten slots in this fixed order. Omitting a later argument still sends its slot
            // as Type.Missing, so positions never shift. For example, ApplyDataLabels(t,
            // ShowValue: true) sends the int of t, five Type.Missing slots, true, then three more
            // Type.Missing slots.
            object[] Parameters = new Object[10] { (int)Type, LegendKey, AutoText, HasLeaderLines, ShowSeriesName, ShowCategoryName, ShowValue, ShowPercentage, ShowBubbleSize, Separator};
            try
            {
                // The result is returned untyped, following the same null passthrough as every
                // other object-returning member.
                object returnItem = this.value.GetType().InvokeMember("ApplyDataLabels", BindingFlags.InvokeMethod, null, this.value, Parameters);
                return returnItem != null ? returnItem : default(object);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

		/// <summary>
		/// Read-only, with no setter. It returns the host's parent object raw, not wrapped in any
		/// class.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					// BindingFlags.GetProperty makes InvokeMember read a property instead of
					// calling a method, and null arguments means no index is supplied.
					object returnItem = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    return returnItem != null ? returnItem : default(object);
                }
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		
        /// <summary>
        /// An enum property backed by an integer on the host side, in both directions.
        /// </summary>
        public XlAxisGroup AxisGroup
        {
            get
            {
                try
                {
                    // In a getter, the bare name value means the field. The result is unboxed
                    // straight to int before the enum cast, and unboxing succeeds only for a boxed
                    // int. A boxed short throws InvalidCastException, and a null result throws
                    // NullReferenceException. For example, a boxed 2 becomes (XlAxisGroup)2.
                    return (XlAxisGroup)(int)value.GetType().InvokeMember("AxisGroup", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            // Inside a setter, value means the incoming argument and hides the field, which is why
            // the field has to be written this.value here.
            set
            {
                try
                {
                    // The enum is cast to int and sent as the single property argument, mirroring
                    // the int unboxing in the getter.
                    this.value.GetType().InvokeMember("AxisGroup", BindingFlags.SetProperty, null, this.value, new Object[1] { (int)value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

		/// <summary>
		/// Read-only; the host's border object comes back wrapped.
		/// </summary>
		public ChartBorder Border
		{
			get
			{
				try
				{
					object returnItem = this.value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, this.value, null);
                    // A new ChartBorder is built on every read, so two reads give two distinct
                    // wrapper instances. A null result gives default(ChartBorder) instead of a
                    // wrapper around null.
                    return returnItem != null ? new ChartBorder(returnItem) : default(ChartBorder);
                }
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Read-only; the host's error-bars object is returned wrapped.
		/// </summary>
		public ErrorBars ErrorBars
		{
			get
			{
				try
				{
					object returnItem = this.value.GetType().InvokeMember("ErrorBars", BindingFlags.GetProperty, null, this.value, null);
                    // Wraps the result in ErrorBars, creating a fresh instance on each read, with
                    // null mapped to the type's default.
                    return returnItem != null ? new ErrorBars(returnItem) : default(ErrorBars);
                }
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		
        /// <summary>
        /// A plain int in both directions, with no enum involved.
        /// </summary>
        public int Explosion
        {
            get
            {
                try
                {
                    // Unboxes to int, so the host must return a boxed int. Any other boxed numeric
                    // type throws InvalidCastException instead of being converted.
                    return (int)value.GetType().InvokeMember("Explosion", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int is boxed as it is and sent; no range check is made here, so limits
                    // are enforced only by the host.
                    this.value.GetType().InvokeMember("Explosion", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
		
        /// <summary>
        /// One of four formula properties. Each is forwarded separately under its own name, and
        /// nothing is cached, so every read goes back to the host.
        /// </summary>
        public string Formula
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Formula", BindingFlags.GetProperty, null, this.value, null);
                    // A cast from object to string is a reference conversion. The null test is
                    // redundant with it, and a non-string result throws InvalidCastException.
                    return returnItem != null ? (string)returnItem : default(string);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The text is passed through without validation, and a null string is sent as
                    // null.
                    this.value.GetType().InvokeMember("Formula", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Forwarded under its own member name; setting this does not touch anything the other
        /// formula properties return in this wrapper, because none of them holds state.
        /// </summary>
        public string FormulaLocal
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("FormulaLocal", BindingFlags.GetProperty, null, this.value, null);
                    // Same string handling as Formula: null stays null, and a non-string result
                    // throws.
                    return returnItem != null ? (string)returnItem : default(string);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Writes the text unchanged, with no parsing or escaping on this side.
                    this.value.GetType().InvokeMember("FormulaLocal", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The R1C1 form, forwarded by name like the others.
        /// </summary>
        public string FormulaR1C1
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("FormulaR1C1", BindingFlags.GetProperty, null, this.value, null);
                    // Cast as a string; an unexpected result type surfaces as
                    // InvalidCastException.
                    return returnItem != null ? (string)returnItem : default(string);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the caller's string as the only argument.
                    this.value.GetType().InvokeMember("FormulaR1C1", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The last of the four formula properties, forwarded identically.
        /// </summary>
        public string FormulaR1C1Local
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("FormulaR1C1Local", BindingFlags.GetProperty, null, this.value, null);
                    // Returns null when the host returns null.
                    return returnItem != null ? (string)returnItem : default(string);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Passes the string through as it is.
                    this.value.GetType().InvokeMember("FormulaR1C1Local", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A boolean flag read and written through the host.
        /// </summary>
        public bool HasDataLabels
        {
            get
            {
                try
                {
                    // (bool) unboxes, so a null result throws NullReferenceException, and a result
                    // that is not a boxed bool throws InvalidCastException.
                    return (bool)value.GetType().InvokeMember("HasDataLabels", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The bool is boxed and sent; the host decides any side effects of turning the
                    // flag on or off.
                    this.value.GetType().InvokeMember("HasDataLabels", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Boolean flag, same unboxing rules as HasDataLabels.
        /// </summary>
        public bool HasErrorBars
        {
            get
            {
                try
                {
                    // Unboxes to bool directly, with no null handling.
                    return (bool)value.GetType().InvokeMember("HasErrorBars", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the new flag; this wrapper does not update ErrorBars or any other
                    // member in response.
                    this.value.GetType().InvokeMember("HasErrorBars", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

		/// <summary>
		/// Read-only; the host's interior object comes back wrapped.
		/// </summary>
		public Interior Interior
		{
			get
			{
				try
				{
					object returnItem = this.value.GetType().InvokeMember("Interior", BindingFlags.GetProperty, null, this.value, null);
                    // A fresh Interior wrapper on every read; null maps to default(Interior).
                    return returnItem != null ? new Interior(returnItem) : default(Interior);
                }
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Read-only; the result is wrapped in ChartFillFormat.
		/// </summary>
		public ChartFillFormat Fill
		{
			get
			{
				try
				{
					object returnItem = this.value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, this.value, null);
                    // A new wrapper is built each time, so reference equality between two reads of
                    // Fill is not preserved.
                    return returnItem != null ? new ChartFillFormat(returnItem) : default(ChartFillFormat);
                }
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		
        /// <summary>
        /// Boolean flag forwarded to the host.
        /// </summary>
        public bool InvertIfNegative
        {
            get
            {
                try
                {
                    // Unboxes to bool; a null result throws NullReferenceException.
                    return (bool)value.GetType().InvokeMember("InvertIfNegative", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the boxed bool as the single argument.
                    this.value.GetType().InvokeMember("InvertIfNegative", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Color held as a raw int, not an enum; compare MarkerBackgroundColorIndex, which uses
        /// XlColorIndex.
        /// </summary>
        public int MarkerBackgroundColor
        {
            get
            {
                try
                {
                    // Unboxes to int; any other boxed type from the host throws.
                    return (int)value.GetType().InvokeMember("MarkerBackgroundColor", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int is sent unchanged, with no range or format check.
                    this.value.GetType().InvokeMember("MarkerBackgroundColor", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// An enum view of the background color index.
        /// </summary>
        public XlColorIndex MarkerBackgroundColorIndex
        {
            get
            {
                try
                {
                    // The same int-then-enum unboxing as AxisGroup. An enum value not defined in
                    // XlColorIndex still converts without error, because C# enum casts do not
                    // check definedness.
                    return (XlColorIndex)(int)value.GetType().InvokeMember("MarkerBackgroundColorIndex", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Cast to int on the way out, matching the getter's unboxing.
                    this.value.GetType().InvokeMember("MarkerBackgroundColorIndex", BindingFlags.SetProperty, null, this.value, new Object[1] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Raw int color, paired with MarkerForegroundColorIndex below.
        /// </summary>
        public int MarkerForegroundColor
        {
            get
            {
                try
                {
                    // Must come back as a boxed int.
                    return (int)value.GetType().InvokeMember("MarkerForegroundColor", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the int unchanged.
                    this.value.GetType().InvokeMember("MarkerForegroundColor", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Enum view of the foreground color index, converted through int in both directions.
        /// </summary>
        public XlColorIndex MarkerForegroundColorIndex
        {
            get
            {
                try
                {
                    // An int result is reinterpreted as XlColorIndex.
                    return (XlColorIndex)(int)value.GetType().InvokeMember("MarkerForegroundColorIndex", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sent as int, so the host never sees this assembly's enum type.
                    this.value.GetType().InvokeMember("MarkerForegroundColorIndex", BindingFlags.SetProperty, null, this.value, new Object[1] { (int)value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Plain int property; any bounds are enforced only by the host.
        /// </summary>
        public int MarkerSize
        {
            get
            {
                try
                {
                    // Unboxes to int.
                    return (int)value.GetType().InvokeMember("MarkerSize", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the int as given; an out-of-range size fails in the host and comes
                    // back as its rethrown exception.
                    this.value.GetType().InvokeMember("MarkerSize", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Enum property carried as int over the late-bound call.
        /// </summary>
        public XlMarkerStyle MarkerStyle
        {
            get
            {
                try
                {
                    // Unboxes to int, then casts to XlMarkerStyle.
                    return (XlMarkerStyle)(int)value.GetType().InvokeMember("MarkerStyle", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is converted to int before sending.
                    this.value.GetType().InvokeMember("MarkerStyle", BindingFlags.SetProperty, null, this.value, new Object[1] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The series name as a string.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    // Null stays null; a non-string result throws InvalidCastException.
                    return returnItem != null ? (string)returnItem : default(string);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The string is forwarded without trimming or validation.
                    this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Enum property carried as int in both directions.
        /// </summary>
        public XlChartPictureType PictureType
        {
            get
            {
                try
                {
                    // A boxed int from the host becomes an XlChartPictureType.
                    return (XlChartPictureType)(int)value.GetType().InvokeMember("PictureType", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sent as an int.
                    this.value.GetType().InvokeMember("PictureType", BindingFlags.SetProperty, null, this.value, new Object[1] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Plain int position, forwarded both ways.
        /// </summary>
        public int PlotOrder
        {
            get
            {
                try
                {
                    // Unboxes to int, with no null handling.
                    return (int)value.GetType().InvokeMember("PlotOrder", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the new order as given; this wrapper does not reorder or track other
                    // series.
                    this.value.GetType().InvokeMember("PlotOrder", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean flag forwarded to the host.
        /// </summary>
        public bool Smooth
        {
            get
            {
                try
                {
                    // Unboxes to bool.
                    return (bool)value.GetType().InvokeMember("Smooth", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the boxed bool.
                    this.value.GetType().InvokeMember("Smooth", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Exposed as a raw int, not an enum, unlike ChartType below; callers must know the host's
        /// numbering.
        /// </summary>
        public int Type
        {
            get
            {
                try
                {
                    // Unboxes to int.
                    return (int)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int is sent as is.
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the Microsoft.Office.Core enum directly rather than an enum of this assembly.
        /// </summary>
        public Microsoft.Office.Core.XlChartType ChartType
        {
            get
            {
                try
                {
                    // Unboxes straight to the enum with no intermediate (int) cast. The runtime
                    // allows unboxing to an enum from a boxed value of its underlying type, so
                    // this works when the host returns an int of that underlying type.
                    return (Microsoft.Office.Core.XlChartType)this.value.GetType().InvokeMember(
                        "ChartType", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the enum boxed as its own type rather than as int, as ApplyCustomType
                    // does.
                    this.value.GetType().InvokeMember(
                        "ChartType", BindingFlags.SetProperty, null, this.value, new object[1] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Untyped in both directions: the host's result is returned as it is, and any object
        /// assigned is passed straight through.
        /// </summary>
        public object Values
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("Values", BindingFlags.GetProperty, null, this.value, null);
                    // No conversion or copying is done here; the caller gets whatever object the
                    // host produced, or null.
                    return returnItem != null ? returnItem : default(object);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The assigned object is forwarded unchanged, so whether it is acceptable is
                    // decided only by the host.
                    this.value.GetType().InvokeMember("Values", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Untyped like Values, forwarded under its own name.
        /// </summary>
        public object XValues
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("XValues", BindingFlags.GetProperty, null, this.value, null);
                    // Returned raw, with the same null passthrough as the other object results.
                    return returnItem != null ? returnItem : default(object);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the assigned object unchanged.
                    this.value.GetType().InvokeMember("XValues", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Untyped, following the same pattern as Values and XValues.
        /// </summary>
        public object BubbleSizes
        {
            get
            {
                try
                {
                    object returnItem = this.value.GetType().InvokeMember("BubbleSizes", BindingFlags.GetProperty, null, this.value, null);
                    // Returns the raw result or null.
                    return returnItem != null ? returnItem : default(object);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Passes the given object through unchanged.
                    this.value.GetType().InvokeMember("BubbleSizes", BindingFlags.SetProperty, null, this.value, new Object[1] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Enum property carried as int in both directions.
        /// </summary>
        public XlBarShape BarShape
        {
            get
            {
                try
                {
                    // Unboxes to int, then casts to XlBarShape.
                    return (XlBarShape)(int)value.GetType().InvokeMember("BarShape", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Cast to int before sending.
                    this.value.GetType().InvokeMember("BarShape", BindingFlags.SetProperty, null, this.value, new Object[1] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean flag; ApplyPictToFront and ApplyPictToEnd below are forwarded independently.
        /// </summary>
        public bool ApplyPictToSides
        {
            get
            {
                try
                {
                    // Unboxes to bool.
                    return (bool)value.GetType().InvokeMember("ApplyPictToSides", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the boxed bool.
                    this.value.GetType().InvokeMember("ApplyPictToSides", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Independent boolean flag, forwarded by name.
        /// </summary>
        public bool ApplyPictToFront
        {
            get
            {
                try
                {
                    // Unboxes to bool; a null result throws NullReferenceException.
                    return (bool)value.GetType().InvokeMember("ApplyPictToFront", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the flag unchanged.
                    this.value.GetType().InvokeMember("ApplyPictToFront", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Third picture flag, handled the same way as the other two.
        /// </summary>
        public bool ApplyPictToEnd
        {
            get
            {
                try
                {
                    // Unboxes to bool.
                    return (bool)value.GetType().InvokeMember("ApplyPictToEnd", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the boxed bool.
                    this.value.GetType().InvokeMember("ApplyPictToEnd", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Boolean flag forwarded to the host.
        /// </summary>
        public bool Has3DEffect
        {
            get
            {
                try
                {
                    // Unboxes to bool.
                    return (bool)value.GetType().InvokeMember("Has3DEffect", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the new flag; any error the host raises comes back as its rethrown
                    // inner exception.
                    this.value.GetType().InvokeMember("Has3DEffect", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Boolean flag forwarded to the host.
        /// </summary>
        public bool Shadow
        {
            get
            {
                try
                {
                    // Unboxes to bool.
                    return (bool)value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the boxed bool.
                    this.value.GetType().InvokeMember("Shadow", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Boolean flag; the LeaderLines property below reads the related object separately and is
        /// not affected by this wrapper.
        /// </summary>
        public bool HasLeaderLines
        {
            get
            {
                try
                {
                    // Unboxes to bool.
                    return (bool)value.GetType().InvokeMember("HasLeaderLines", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the flag unchanged.
                    this.value.GetType().InvokeMember("HasLeaderLines", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
		/// <summary>
		/// Read-only; the host's leader-lines object is returned wrapped.
		/// </summary>
		public LeaderLines LeaderLines
		{
			get
			{
				try
				{
					object returnItem = this.value.GetType().InvokeMember("LeaderLines", BindingFlags.GetProperty, null, this.value, null);
                    // A new LeaderLines wrapper is built on each read, and null maps to
                    // default(LeaderLines).
                    return returnItem != null ? new LeaderLines(returnItem) : default(LeaderLines);
                }
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Read-only; the result is wrapped in ChartFormat.
		/// </summary>
		public ChartFormat Format
		{
			get
			{
				try
				{
					object returnItem = this.value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, this.value, null);
                    // Each read creates a fresh ChartFormat around the host object.
                    return returnItem != null ? new ChartFormat(returnItem) : default(ChartFormat);
                }
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		
        /// <summary>
        /// Read-only int with no setter.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    // Unboxes to int; any other boxed type throws InvalidCastException.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A double property, unlike the int-typed PictureUnit below; the two are forwarded under
        /// different member names.
        /// </summary>
        public double PictureUnit2
        {
            get
            {
                try
                {
                    // Unboxes to double, so a boxed int or float from the host throws
                    // InvalidCastException instead of being widened.
                    return (double)value.GetType().InvokeMember("PictureUnit2", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The double is boxed and sent as given.
                    this.value.GetType().InvokeMember("PictureUnit2", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

		/// <summary>
		/// Read-only; the host's application object is wrapped in this assembly's Application
		/// class.
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					object returnItem = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    // A new Application wrapper is created on every read; null maps to
                    // default(Application).
                    return returnItem != null ? new Application(returnItem) : default(Application);
                }
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		
        /// <summary>
        /// Int-typed counterpart of PictureUnit2.
        /// </summary>
        public int PictureUnit
        {
            get
            {
                try
                {
                    // Unboxes to int.
                    return (int)value.GetType().InvokeMember("PictureUnit", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the int unchanged.
                    this.value.GetType().InvokeMember("PictureUnit", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only int with no setter.
        /// </summary>
        public int PlotColorIndex
        {
            get
            {
                try
                {
                    // Unboxes to int.
                    return (int)value.GetType().InvokeMember("PlotColorIndex", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Raw int color, paired with the enum-typed InvertColorIndex below.
        /// </summary>
        public int InvertColor
        {
            get
            {
                try
                {
                    // Unboxes to int.
                    return (int)value.GetType().InvokeMember("InvertColor", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Forwards the int unchanged.
                    this.value.GetType().InvokeMember("InvertColor", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Enum view carried as int in both directions.
        /// </summary>
        public XlColorIndex InvertColorIndex
        {
            get
            {
                try
                {
                    // Converts the unboxed int to XlColorIndex.
                    return (XlColorIndex)(int)value.GetType().InvokeMember("InvertColorIndex", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Cast to int before sending.
                    this.value.GetType().InvokeMember("InvertColorIndex", BindingFlags.SetProperty, null, this.value, new Object[1] { (int)value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Boolean flag forwarded to the host.
        /// </summary>
        public bool IsFiltered
        {
            get
            {
                try
                {
                    // Unboxes to bool; a null result throws NullReferenceException.
                    return (bool)value.GetType().InvokeMember("IsFiltered", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends the boxed bool; nothing in this wrapper filters or caches the series
                    // in response.
                    this.value.GetType().InvokeMember("IsFiltered", BindingFlags.SetProperty, null, this.value, new Object[1] { value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
