/*
 * Wraps a late-bound object and exposes its paragraph formatting members as typed C# methods and
 * properties. Every member reaches the wrapped object, held in the value field, by passing a
 * member name string to Type.InvokeMember, so nothing is checked at compile time and a misspelt
 * name fails only when it is called. Getters convert the boxed result in one of three ways: they
 * unbox it to int or float, cast an unboxed int to an enum, or put a returned object inside
 * another wrapper class. Setters do the reverse and unwrap those classes through their own value
 * field. Each call catches TargetInvocationException and rethrows its inner exception, so callers
 * see the error raised by the wrapped object itself.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Holds no state besides the wrapped object and caches nothing. Every read therefore goes back
	/// to that object and reflects changes made through any other wrapper or reference to it.
	/// </summary>
	public class ParagraphFormat
	{
		/// <summary>
		/// Internal rather than private, so other wrapper classes in the assembly can read it; the
		/// Style, TabStops and Borders setters here read the same field on their arguments. It may
		/// be null because the constructor does not check it, and any member then fails with a
		/// NullReferenceException from the GetType call.
		/// </summary>
		internal Object value = null;
		#region Constructor
		/// <summary>
		/// Create a new ParagraphFormat wrapper of the given COM object.
		/// </summary>
		/// <param name="value">the object to wrap</param>
		public ParagraphFormat(Object value)
		{
			// No check is made here, so a null, or an object lacking the expected members, is only
			// detected on the first member call.
			this.value = value;
		}
		/// <summary>
		/// Hands out the wrapped object itself, so callers can reach members this class has no
		/// wrapper for. The Obsolete attribute makes each use site raise a compiler warning.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public Object VSTOObject
		{
			get
			{
				return value;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Each method in this region calls the member of the same name on the wrapped object, with
		/// no argument or one argument, and discards any return value.
		/// </summary>
		public void CloseUp()
		{
			try
			{
// InvokeMethod with a null argument array calls the member with no arguments, and the null binder
// means the default binder is used.
value.GetType().InvokeMember("CloseUp", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (TargetInvocationException e)
			{
				// Reflection wraps any exception thrown inside the invoked member in a
				// TargetInvocationException, and rethrowing the inner one gives callers the
				// original exception type. Throwing an existing exception object this way restarts
				// its stack trace at this line. Exceptions raised by InvokeMember itself are not
				// caught and pass up unchanged.
				throw e.InnerException;
			}
		}
		public void OpenUp()
		{
			try
			{
value.GetType().InvokeMember("OpenUp", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		public void OpenOrCloseUp()
		{
			try
			{
value.GetType().InvokeMember("OpenOrCloseUp", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		/// <summary>
		/// Sends Count as the single argument of the member with the same name. No range check is
		/// made here, so any short value reaches the wrapped object, which decides what it accepts.
		/// </summary>
		public void TabHangingIndent([In, MarshalAs(UnmanagedType.Struct)] short Count)
		{
// Count is boxed as a short (Int16) in the one-element argument array given to InvokeMember.
Object[] paramArray = { Count };
			try
			{
// Arguments are matched by position, not by name, so the order of values in the array must match
// the member's parameter order.
value.GetType().InvokeMember("TabHangingIndent", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		public void TabIndent([In, MarshalAs(UnmanagedType.Struct)] short Count)
		{
Object[] paramArray = { Count };
			try
			{
value.GetType().InvokeMember("TabIndent", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		/// <summary>
		/// Like the other parameterless methods, it sends no arguments and returns nothing, so the
		/// caller cannot tell from here what changed.
		/// </summary>
		public void Reset()
		{
			try
			{
value.GetType().InvokeMember("Reset", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		/// <summary>
		/// Space1, Space15 and Space2 differ only in the member name sent. The digits are part of
		/// those names, not arguments.
		/// </summary>
		public void Space1()
		{
			try
			{
value.GetType().InvokeMember("Space1", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		public void Space15()
		{
			try
			{
value.GetType().InvokeMember("Space15", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		public void Space2()
		{
			try
			{
value.GetType().InvokeMember("Space2", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		/// <summary>
		/// Follows the same pattern as TabIndent: one short argument, boxed and passed by position.
		/// </summary>
		public void IndentCharWidth([In, MarshalAs(UnmanagedType.Struct)] short Count)
		{
Object[] paramArray = { Count };
			try
			{
value.GetType().InvokeMember("IndentCharWidth", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		public void IndentFirstLineCharWidth([In, MarshalAs(UnmanagedType.Struct)] short Count)
		{
Object[] paramArray = { Count };
			try
			{
value.GetType().InvokeMember("IndentFirstLineCharWidth", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// Properties in this region read with BindingFlags.GetProperty and write with SetProperty,
		/// passing the property name as a string.
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					Object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
					// A null result gives null rather than a wrapper around null, so callers can
					// test the return for null. Every non-null read builds a new Application
					// wrapper, so two reads never return the same wrapper object, even when both
					// wrap the same thing.
					if (result != null)
						return new Application(result);
					return null;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// The unboxing cast needs the result to be a boxed int exactly. A boxed short or long
		/// would throw an InvalidCastException, and the handler below does not catch that.
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Returned raw, without a wrapper, because its type is not fixed here. A null result is
		/// passed back as null.
		/// </summary>
		public Object Parent
		{
			get
			{
				try
				{
					Object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
					if (result != null)
						return result;
					return null;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Wraps the returned object in a new ParagraphFormat, so the result can be read and
		/// changed through the same members as this one. The field of this wrapper is not touched.
		/// </summary>
		public ParagraphFormat Duplicate
		{
			get
			{
				try
				{
					Object result = value.GetType().InvokeMember("Duplicate", BindingFlags.GetProperty, null, value, null);
					if (result != null)
						return new ParagraphFormat(result);
					return null;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Write-only, and it writes to the member named Style, the same member the Style property
		/// uses. Unlike the Style setter, it passes the argument as is, without unwrapping, so a
		/// value of a type other than the Style wrapper can be sent. Passing a Style wrapper here
		/// would send the wrapper object, not the object it holds.
		/// </summary>
		public Object PredefinedStyle
		{
			set
			{
				try
				{
					// this.value is needed because, inside a setter, the name value means the
					// argument, which hides the field.
					this.value.GetType().InvokeMember("Style", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Reads wrap the result in a new Style, and writes unwrap the given Style through its
		/// value field.
		/// </summary>
		public Style Style
		{
			get
			{
				try
				{
					Object result = value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, value, null);
					if (result != null)
						return new Style(result);
					return null;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// value.value reads the field of the Style argument. A null argument throws a
					// NullReferenceException here, before any call is made, and it is not caught.
					this.value.GetType().InvokeMember("Style", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value.value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Enum properties travel as plain ints: the getter unboxes to int and then casts, and the
		/// setter casts to int before boxing. Nothing checks that the number names a defined
		/// member, so an unknown number read back becomes an enum value with no name.
		/// </summary>
		public WdParagraphAlignment Alignment
		{
			get
			{
				try
				{
					// The int cast unboxes the result, and the enum cast then takes the number as
					// it is; for example, a returned 1 becomes the member whose value is 1.
					return (WdParagraphAlignment)(int)value.GetType().InvokeMember("Alignment", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// Casting to int sends the underlying number; for example, a member with value
					// 3 goes out as a boxed int 3 rather than as a boxed enum.
					this.value.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Kept as int, not bool. Whatever number the object returns is passed through, and the
		/// setter sends the int it is given without mapping it to true or false.
		/// </summary>
		public int KeepTogether
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("KeepTogether", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("KeepTogether", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int KeepWithNext
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("KeepWithNext", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("KeepWithNext", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int PageBreakBefore
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("PageBreakBefore", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PageBreakBefore", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int NoLineNumber
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("NoLineNumber", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("NoLineNumber", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Float properties unbox to float, which only works when the object returns a boxed
		/// Single. A boxed double such as 12.0 would throw an InvalidCastException rather than
		/// convert. The setter sends the value as a boxed Single.
		/// </summary>
		public float RightIndent
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("RightIndent", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("RightIndent", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public float LeftIndent
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("LeftIndent", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LeftIndent", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public float FirstLineIndent
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("FirstLineIndent", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("FirstLineIndent", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Read and written on its own. This class does not tie it to LineSpacingRule, so any
		/// dependence between the two is left to the wrapped object.
		/// </summary>
		public float LineSpacing
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("LineSpacing", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LineSpacing", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public WdLineSpacing LineSpacingRule
		{
			get
			{
				try
				{
					// Uses the same two-step conversion as Alignment: unbox to int, then cast to
					// WdLineSpacing.
					return (WdLineSpacing)(int)value.GetType().InvokeMember("LineSpacingRule", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LineSpacingRule", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public float SpaceBefore
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("SpaceBefore", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SpaceBefore", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public float SpaceAfter
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("SpaceAfter", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SpaceAfter", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int Hyphenation
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("Hyphenation", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Hyphenation", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int WidowControl
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("WidowControl", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("WidowControl", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// This property and the int flags after it, up to DisableLineHeightGrid, follow the
		/// KeepTogether pattern; none of their values are interpreted in this class.
		/// </summary>
		public int FarEastLineBreakControl
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("FarEastLineBreakControl", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("FarEastLineBreakControl", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int WordWrap
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("WordWrap", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("WordWrap", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int HangingPunctuation
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("HangingPunctuation", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HangingPunctuation", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int HalfWidthPunctuationOnTopOfLine
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("HalfWidthPunctuationOnTopOfLine", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HalfWidthPunctuationOnTopOfLine", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int AddSpaceBetweenFarEastAndAlpha
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("AddSpaceBetweenFarEastAndAlpha", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndAlpha", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int AddSpaceBetweenFarEastAndDigit
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("AddSpaceBetweenFarEastAndDigit", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("AddSpaceBetweenFarEastAndDigit", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public WdBaselineAlignment BaseLineAlignment
		{
			get
			{
				try
				{
					return (WdBaselineAlignment)(int)value.GetType().InvokeMember("BaseLineAlignment", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("BaseLineAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int AutoAdjustRightIndent
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("AutoAdjustRightIndent", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("AutoAdjustRightIndent", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int DisableLineHeightGrid
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("DisableLineHeightGrid", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("DisableLineHeightGrid", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Unlike Shading, this property has a setter. The setter unwraps the TabStops argument
		/// through its value field, so a null argument throws a NullReferenceException before the
		/// call.
		/// </summary>
		public TabStops TabStops
		{
			get
			{
				try
				{
					Object result = value.GetType().InvokeMember("TabStops", BindingFlags.GetProperty, null, value, null);
					if (result != null)
						return new TabStops(result);
					return null;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("TabStops", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value.value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Follows the same wrap-on-read, unwrap-on-write pattern as TabStops, with a new Borders
		/// wrapper built on each non-null read.
		/// </summary>
		public Borders Borders
		{
			get
			{
				try
				{
					Object result = value.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, value, null);
					if (result != null)
						return new Borders(result);
					return null;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value.value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Only a getter is defined, so the shading is changed through the returned Shading wrapper
		/// rather than by assigning a new one.
		/// </summary>
		public Shading Shading
		{
			get
			{
				try
				{
					Object result = value.GetType().InvokeMember("Shading", BindingFlags.GetProperty, null, value, null);
					if (result != null)
						return new Shading(result);
					return null;
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Uses the same enum-to-int conversion as Alignment in both directions, with no check on
		/// the range of levels.
		/// </summary>
		public WdOutlineLevel OutlineLevel
		{
			get
			{
				try
				{
					return (WdOutlineLevel)(int)value.GetType().InvokeMember("OutlineLevel", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("OutlineLevel", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// The CharacterUnit and LineUnit properties below follow the float pattern of RightIndent:
		/// the result must be a boxed Single, and the setter sends a boxed float.
		/// </summary>
		public float CharacterUnitRightIndent
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("CharacterUnitRightIndent", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("CharacterUnitRightIndent", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public float CharacterUnitLeftIndent
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("CharacterUnitLeftIndent", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("CharacterUnitLeftIndent", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public float CharacterUnitFirstLineIndent
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("CharacterUnitFirstLineIndent", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("CharacterUnitFirstLineIndent", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public float LineUnitBefore
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("LineUnitBefore", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LineUnitBefore", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public float LineUnitAfter
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("LineUnitAfter", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("LineUnitAfter", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Converted like the other enum properties, so the reading order moves to and from the
		/// wrapped object as its underlying int.
		/// </summary>
		public WdReadingOrder ReadingOrder
		{
			get
			{
				try
				{
					return (WdReadingOrder)(int)value.GetType().InvokeMember("ReadingOrder", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// SpaceBeforeAuto and SpaceAfterAuto are separate ints from SpaceBefore and SpaceAfter.
		/// This class reads and writes each one on its own and keeps nothing in step between them.
		/// </summary>
		public int SpaceBeforeAuto
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("SpaceBeforeAuto", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SpaceBeforeAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int SpaceAfterAuto
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("SpaceAfterAuto", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SpaceAfterAuto", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		public int MirrorIndents
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("MirrorIndents", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("MirrorIndents", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Uses the int-to-enum pattern again: the getter unboxes and casts, and the setter sends
		/// the enum's underlying int.
		/// </summary>
		public WdTextboxTightWrap TextboxTightWrap
		{
			get
			{
				try
				{
					return (WdTextboxTightWrap)(int)value.GetType().InvokeMember("TextboxTightWrap", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("TextboxTightWrap", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		/// <summary>
		/// Follows the int pattern: the getter unboxes, the setter boxes the given int, and errors
		/// from the object come back unwrapped through the catch.
		/// </summary>
		public int CollapsedByDefault
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("CollapsedByDefault", BindingFlags.GetProperty, null, value, null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("CollapsedByDefault", System.Reflection.BindingFlags.SetProperty, null, this.value, new Object[] { value });
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		#endregion
	}
}
