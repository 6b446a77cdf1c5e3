/*
 * Wraps one object and forwards a fixed set of named methods and properties to it by late binding,
 * calling Type.InvokeMember on the object's runtime type each time. The constructor stores the
 * object in a single field that every member reads. Nothing is cached, so every call and every
 * property read goes to the target again. Enum arguments are mostly sent as int and value results
 * are unboxed by cast. Object results are either returned raw or wrapped in a new instance of
 * another wrapper class. Every member catches TargetInvocationException and rethrows its inner
 * exception, so callers see the error the target member raised.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Holds no state beyond the wrapped reference, so two instances built on the same object
    /// forward every call to the same target.
    /// </summary>
    public class Series 
    {
	    /// <summary>
	    /// Read by every member below. Because it is internal, other types in the assembly can read
	    /// or replace it directly; within this class it is assigned only in the constructor.
	    /// </summary>
	    internal object value;
	    
	    public Series(object value)
	    {
		    // There is no null check. A null is stored as given, and every later member then
		    // throws NullReferenceException at value.GetType() before any reflection call is made.
		    this.value = value;
	    }

	    /// <summary>
	    /// Returns the same reference held in value, so callers can reach members this class does
	    /// not forward. The attribute makes the compiler warn at each use.
	    /// </summary>
	    [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject => value;

		/// <summary>
		/// Calls the target's ClearFormats with a null argument array, which reflection treats as
		/// no arguments. The lookup therefore needs a member callable with none.
		/// </summary>
		public object ClearFormats()
		{
			try
			{
				// A null binder selects the default binder. If the lookup itself fails,
				// InvokeMember throws that failure directly instead of wrapping it, so the catch
				// below does not see it and it reaches the caller unchanged.
				object retVal = value.GetType().InvokeMember("ClearFormats", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				// Both branches of the conditional yield retVal, so the target's result comes back
				// exactly as returned, including null.
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				// Only the reflection wrapper is removed. The exception the target raised is
				// rethrown, so callers can catch the target's own exception type instead of
				// TargetInvocationException.
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Forwards Copy with no arguments and returns whatever the target gives back, unwrapped.
		/// </summary>
		public object Copy()
		{
			try
			{
				object retVal = value.GetType().InvokeMember("Copy", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Index is always sent, even when the caller omits it. The target then receives whatever
		/// value stands in for the omitted optional argument.
		/// </summary>
		public object DataLabels( [
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object Index)
		{
			// Arguments are matched by position, so element 0 goes to the target's first
			// parameter.
			object[] _p_ = new object[] {Index};
			try
			{
				// Uses InvokeMethod with an argument, so the target must accept one; a DataLabels
				// member that takes no argument would not match this call.
				object retVal = value.GetType().InvokeMember("DataLabels", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		public object Delete()
		{
			try
			{
				object retVal = value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Three required enums and two optional objects are sent to the target in the order they
		/// are declared here.
		/// </summary>
		public object ErrorBar( [
            In, MarshalAs( UnmanagedType.Struct )]
            XlErrorBarDirection Direction, 
            [
            In, MarshalAs( UnmanagedType.Struct )]
            XlErrorBarInclude Include, 
            [
            In, MarshalAs( UnmanagedType.Struct )]
            XlErrorBarType Type,
            [ 
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object Amount, 
            [ 
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object MinusValues)
		{
			// The enums are cast to int, so the target receives plain boxed integers, not the enum
			// types. For example, a Direction whose underlying number is 1 arrives as int 1.
			// Amount and MinusValues pass untouched at indexes 3 and 4.
			object[] _p_ = new object[] {(int)Direction, (int)Include, (int)Type, Amount, MinusValues};
			try
			{
				object retVal = value.GetType().InvokeMember("ErrorBar", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Forwards Paste with no arguments. Any clipboard or data effect happens inside the
		/// target, and this wrapper only relays the result.
		/// </summary>
		public object Paste()
		{
			try
			{
				object retVal = value.GetType().InvokeMember("Paste", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Same single-argument shape as DataLabels. The result is returned raw, not wrapped in a
		/// class from this assembly.
		/// </summary>
		public object Points( 
            [ 
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object Index)
		{
			// One-element array: Index occupies position 0, and no other argument is sent.
			object[] _p_ = new object[] {Index};
			try
			{
				object retVal = value.GetType().InvokeMember("Points", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Forwards Select with no arguments and returns the target's result untouched.
		/// </summary>
		public object Select()
		{
			try
			{
				object retVal = value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Index is passed through without checks, so range and type errors come from the target
		/// and surface as its own exception.
		/// </summary>
		public object Trendlines( [
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object Index)
		{
			object[] _p_ = new object[] {Index};
			try
			{
				object retVal = value.GetType().InvokeMember("Trendlines", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Returns nothing, and any result from the target is discarded. Unlike ErrorBar and
		/// ApplyDataLabels, this method does not cast the enum to int first.
		/// </summary>
		public void ApplyCustomType( [ In, MarshalAs( UnmanagedType.Struct ) ] Microsoft.Office.Core.XlChartType ChartType)
		{
			// ChartType is boxed as its own enum type, so the target receives the enum value
			// rather than a plain int.
			object[] _p_ = new object[] {ChartType};
			try
			{
				value.GetType().InvokeMember("ApplyCustomType", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Ten arguments, of which only Type is required. The rest are optional objects forwarded
		/// as given.
		/// </summary>
		public object ApplyDataLabels( [
            In, MarshalAs( UnmanagedType.Struct )]
            XlDataLabelsType Type, 
            [
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object LegendKey, 
            [ 
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object AutoText, 
            [
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object HasLeaderLines, 
            [ 
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object ShowSeriesName, 
            [ 
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object ShowCategoryName, 
            [
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object ShowValue, 
            [ 
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object ShowPercentage, 
            [ 
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object ShowBubbleSize, 
            [ 
            In, Optional, MarshalAs( UnmanagedType.Struct )]
            object Separator)
		{
			// Type goes first as an int, and the nine optional values follow in the listed order.
			// Inserting or reordering a parameter here shifts every later argument at the target.
			object[] _p_ = new object[] {(int)Type, LegendKey, AutoText, HasLeaderLines, ShowSeriesName, ShowCategoryName, ShowValue, ShowPercentage, ShowBubbleSize, Separator};
			try
			{
				object retVal = value.GetType().InvokeMember("ApplyDataLabels", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
				return retVal != null ? retVal : null;
			}
			catch ( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Read-only. The target's Parent comes back as a raw object, not wrapped in any class from
		/// this assembly.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					// GetProperty with no arguments reads a plain, non-indexed property.
					object retVal = value.GetType().InvokeMember("Parent",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Read and write both go through the member name AxisGroup, so the value read back is
		/// whatever the target then reports, not a cached copy.
		/// </summary>
		public XlAxisGroup AxisGroup
		{
			get
			{
				try
				{					
					// The cast unboxes the result straight to the enum. It succeeds for a boxed
					// value of the enum or its underlying type; a null result throws at the cast.
					return (XlAxisGroup) value.GetType().InvokeMember("AxisGroup",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					// Inside a setter, value is the incoming argument, so the wrapped object is
					// reached through this.value. The enum is cast to int first: a group whose
					// underlying number is 2 arrives as boxed int 2.
					this.value.GetType().InvokeMember("AxisGroup",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Read-only. A non-null result is wrapped in a new ChartBorder on every read, so two reads
		/// give two distinct wrapper instances, and a null result stays null.
		/// </summary>
		public ChartBorder Border
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Border",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? new ChartBorder(retVal) : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// The property shares its name with its type. Inside the getter, new ErrorBars(...) still
		/// resolves to the type, which builds a fresh wrapper on each read.
		/// </summary>
		public ErrorBars ErrorBars
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("ErrorBars",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Null from the target yields null here, not an empty wrapper, so callers must
					// check before use.
					return retVal != null ? new ErrorBars(retVal) : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Forwarded as int in both directions with no range check. Out-of-range values are left
		/// for the target to reject.
		/// </summary>
		public int Explosion
		{
			get
			{
				try
				{					
					// Unboxing to int needs a boxed int exactly. A null or a differently typed
					// number from the target throws InvalidCastException or NullReferenceException
					// here.
					return (int) value.GetType().InvokeMember("Explosion",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Explosion",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// The getter and setter both use the member name Formula. Strings pass through without
		/// parsing or validation on this side.
		/// </summary>
		public string Formula
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Formula",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					// A non-null result that is not a string throws InvalidCastException; null is
					// returned as null.
					return retVal != null ? (string) retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					// A null string is forwarded to the target unchanged, so any rejection of it
					// comes from the target.
					this.value.GetType().InvokeMember("Formula",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Same string round trip as Formula but under the member name FormulaLocal. Any difference
		/// in text form is decided by the target.
		/// </summary>
		public string FormulaLocal
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("FormulaLocal",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? (string) retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("FormulaLocal",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// String round trip under the member name FormulaR1C1. Setting one formula property here
		/// does not update the others locally, because nothing is cached.
		/// </summary>
		public string FormulaR1C1
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("FormulaR1C1",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? (string) retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("FormulaR1C1",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// String round trip under the member name FormulaR1C1Local, with the same null and cast
		/// rules as Formula.
		/// </summary>
		public string FormulaR1C1Local
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("FormulaR1C1Local",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? (string) retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("FormulaR1C1Local",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Flag forwarded both ways. The getter unboxes with (bool), so a null result throws.
		/// </summary>
		public bool HasDataLabels
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("HasDataLabels",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasDataLabels",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Only reads or writes this flag. The ErrorBars getter above does not consult it and wraps
		/// whatever the target returns.
		/// </summary>
		public bool HasErrorBars
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("HasErrorBars",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasErrorBars",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Read-only. Each read constructs a new Interior around the target's result, or returns
		/// null.
		/// </summary>
		public Interior Interior
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Interior",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? new Interior(retVal) : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Read-only. A non-null result is wrapped in a new ChartFillFormat per read.
		/// </summary>
		public ChartFillFormat Fill
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Fill",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? new ChartFillFormat(retVal) : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Boolean round trip. The bool is boxed as is on set, with no conversion.
		/// </summary>
		public bool InvertIfNegative
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("InvertIfNegative",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("InvertIfNegative",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Colour value sent and read as a plain int, so any packing of the colour is the caller's
		/// concern.
		/// </summary>
		public int MarkerBackgroundColor
		{
			get
			{
				try
				{					
					return (int) value.GetType().InvokeMember("MarkerBackgroundColor",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MarkerBackgroundColor",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Enum round trip. The getter unboxes to XlColorIndex, and the setter sends (int)value.
		/// </summary>
		public XlColorIndex MarkerBackgroundColorIndex
		{
			get
			{
				try
				{					
					return (XlColorIndex) value.GetType().InvokeMember("MarkerBackgroundColorIndex",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					// The cast to int means the target never sees the XlColorIndex type, only its
					// underlying number.
					this.value.GetType().InvokeMember("MarkerBackgroundColorIndex",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Int round trip with the same unboxing rule as MarkerBackgroundColor.
		/// </summary>
		public int MarkerForegroundColor
		{
			get
			{
				try
				{					
					return (int) value.GetType().InvokeMember("MarkerForegroundColor",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MarkerForegroundColor",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Enum read by unboxing and written as int, matching MarkerBackgroundColorIndex.
		/// </summary>
		public XlColorIndex MarkerForegroundColorIndex
		{
			get
			{
				try
				{					
					return (XlColorIndex) value.GetType().InvokeMember("MarkerForegroundColorIndex",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MarkerForegroundColorIndex",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Size forwarded as int with no bounds check here, so limits are enforced only by the
		/// target.
		/// </summary>
		public int MarkerSize
		{
			get
			{
				try
				{					
					return (int) value.GetType().InvokeMember("MarkerSize",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MarkerSize",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Enum round trip: the getter casts the boxed result to XlMarkerStyle, and the setter
		/// sends (int)value.
		/// </summary>
		public XlMarkerStyle MarkerStyle
		{
			get
			{
				try
				{					
					return (XlMarkerStyle) value.GetType().InvokeMember("MarkerStyle",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MarkerStyle",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// String round trip. A non-string result throws at the cast in the getter.
		/// </summary>
		public string Name
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Name",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? (string) retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Name",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// The setter sends (int)value, and the getter unboxes the result back to
		/// XlChartPictureType.
		/// </summary>
		public XlChartPictureType PictureType
		{
			get
			{
				try
				{					
					return (XlChartPictureType) value.GetType().InvokeMember("PictureType",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PictureType",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Unboxing to double needs a boxed double; a boxed int or float from the target throws
		/// InvalidCastException rather than converting.
		/// </summary>
		public double PictureUnit
		{
			get
			{
				try
				{					
					return (double) value.GetType().InvokeMember("PictureUnit",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PictureUnit",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Int round trip. Any reordering effect on sibling objects happens inside the target, not
		/// here.
		/// </summary>
		public int PlotOrder
		{
			get
			{
				try
				{					
					return (int) value.GetType().InvokeMember("PlotOrder",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PlotOrder",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Bool round trip, with no local state kept between get and set.
		/// </summary>
		public bool Smooth
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("Smooth",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Smooth",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Typed as int, not an enum, so the raw number passes both ways with no cast.
		/// </summary>
		public int Type
		{
			get
			{
				try
				{					
					return (int) value.GetType().InvokeMember("Type",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Type",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// The getter unboxes to the enum.
		/// </summary>
		public Microsoft.Office.Core.XlChartType ChartType
		{
			get
			{
				try
				{					
					return (Microsoft.Office.Core.XlChartType) value.GetType().InvokeMember("ChartType",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					// Unlike the other enum setters, this one sends the value boxed as the enum
					// rather than cast to int.
					this.value.GetType().InvokeMember("ChartType",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Get and set pass objects straight through with no conversion, so the value's shape is
		/// whatever the target uses.
		/// </summary>
		public object Values
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Values",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Values",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Untyped pass-through like Values: a null set is forwarded as null.
		/// </summary>
		public object XValues
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("XValues",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("XValues",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Untyped pass-through. Results come back exactly as the target returns them.
		/// </summary>
		public object BubbleSizes
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("BubbleSizes",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("BubbleSizes",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Enum round trip: unboxed on get and sent as int on set.
		/// </summary>
		public XlBarShape BarShape
		{
			get
			{
				try
				{					
					return (XlBarShape) value.GetType().InvokeMember("BarShape",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("BarShape",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Bool round trip forwarded by name, one of three sibling flags handled identically.
		/// </summary>
		public bool ApplyPictToSides
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("ApplyPictToSides",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ApplyPictToSides",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Bool round trip under the member name ApplyPictToFront.
		/// </summary>
		public bool ApplyPictToFront
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("ApplyPictToFront",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ApplyPictToFront",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Bool round trip under the member name ApplyPictToEnd.
		/// </summary>
		public bool ApplyPictToEnd
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("ApplyPictToEnd",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ApplyPictToEnd",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Bool round trip. A null from the target makes the unboxing cast throw.
		/// </summary>
		public bool Has3DEffect
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("Has3DEffect",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Has3DEffect",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Bool round trip under the member name Shadow.
		/// </summary>
		public bool Shadow
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("Shadow",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Shadow",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Flag only. LeaderLines below still wraps whatever the target returns, whatever this flag
		/// says.
		/// </summary>
		public bool HasLeaderLines
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("HasLeaderLines",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasLeaderLines",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Read-only. Each read builds a new LeaderLines wrapper around a non-null result.
		/// </summary>
		public LeaderLines LeaderLines
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("LeaderLines",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? new LeaderLines(retVal) : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Read-only. A non-null result is wrapped in a new ChartFormat per read, and null stays
		/// null.
		/// </summary>
		public ChartFormat Format
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Format",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? new ChartFormat(retVal) : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Read-only and returned raw, so callers get the target's object without a wrapper.
		/// </summary>
		public object Application
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Application",  System.Reflection.BindingFlags.GetProperty, null, value, null);
					return retVal != null ? retVal : null;
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Read-only int unboxed from the target's result, with no setter.
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{					
					return (int) value.GetType().InvokeMember("Creator",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Double round trip with the same strict unboxing rule as PictureUnit.
		/// </summary>
		public double PictureUnit2
		{
			get
			{
				try
				{					
					return (double) value.GetType().InvokeMember("PictureUnit2",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PictureUnit2",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Read-only int. There is no setter, so writes must go through some other member or the
		/// raw object.
		/// </summary>
		public int PlotColorIndex
		{
			get
			{
				try
				{					
					return (int) value.GetType().InvokeMember("PlotColorIndex",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Int round trip. This is the plain number, and InvertColorIndex below is its enum
		/// counterpart.
		/// </summary>
		public int InvertColor
		{
			get
			{
				try
				{					
					return (int) value.GetType().InvokeMember("InvertColor",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("InvertColor",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Enum round trip: unboxed on get, and cast to int on set.
		/// </summary>
		public XlColorIndex InvertColorIndex
		{
			get
			{
				try
				{					
					return (XlColorIndex) value.GetType().InvokeMember("InvertColorIndex",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("InvertColorIndex",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}

		/// <summary>
		/// Bool round trip under the member name IsFiltered. The value read back is whatever the
		/// target reports after a set.
		/// </summary>
		public bool IsFiltered
		{
			get
			{
				try
				{					
					return (bool) value.GetType().InvokeMember("IsFiltered",System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("IsFiltered",System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					throw e.InnerException;
				}
				
			}
		}
    }
}
