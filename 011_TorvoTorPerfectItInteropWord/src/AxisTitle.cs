/*
 * Wraps a late-bound chart object and exposes its members as typed C# methods and properties. Each
 * member calls Type.InvokeMember on the same stored object, passing the member name as a string,
 * so a wrong name or a missing member is only found when that call runs. Results come back in one
 * of three ways: passed through as object, cast or unboxed to a string or primitive, or wrapped in
 * another wrapper such as ChartFont or ChartBorder. An exception thrown inside the target is taken
 * out of its TargetInvocationException and thrown again, so callers catch the target's own
 * exception type.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class AxisTitle
	{
		/// <summary>
		/// The wrapped object, shared by every member below. Each call runs on it and on its
		/// runtime type. The constructor accepts null, and then the first member access throws
		/// NullReferenceException from GetType().
		/// </summary>
		internal object value;

		/// <summary>
		/// Returns the stored reference itself, not a copy, so changes made through it are seen by
		/// this wrapper too. The attribute makes each compiled use raise an obsolete warning with
		/// the given message.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject => value;

		/// <summary>
		/// Any object is accepted with no type check. A target that lacks one of the names used
		/// below fails only when that member is called.
		/// </summary>
		public AxisTitle(object value)
		{
			this.value = value;
		}

		public object Delete()
		{
			try
			{
				// Calls the target's Delete with no arguments and returns its result untyped. A
				// null result stays null.
				object obj = this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
				if (obj != null)
				{
					return obj;
				}

				return null;
			}
			catch (TargetInvocationException ex)
			{
				// Reflection wraps any exception raised by the invoked member in
				// TargetInvocationException. Throwing InnerException hands callers the original
				// exception, but throwing it again restarts its stack trace at this line.
				throw ex.InnerException;
			}
		}

		public object Select()
		{
			try
			{
				// Same pattern as Delete, calling the target's Select by name and passing its
				// result back without conversion.
				object obj = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, null);
				if (obj != null)
				{
					return obj;
				}

				return null;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public string Caption
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Caption", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// The null check comes before the cast, so a null result comes back as
						// null. A result of another type raises InvalidCastException, which
						// escapes uncaught because only TargetInvocationException is handled.
						return (string)obj;
					}

					return null;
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
					// Inside a setter the bare name value is the incoming argument, which is why
					// the field is always written as this.value. The argument goes in a
					// one-element array as the property's new value.
					this.value.GetType().InvokeMember("Caption", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public ChartFont Font
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// A new ChartFont is built around the result on every read. Two reads give
						// two wrapper instances that are not equal by reference. A null result
						// gives null, not a wrapper around nothing.
						return new ChartFont(obj);
					}

					return null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object HorizontalAlignment
		{
			get
			{
				try
				{
					// Typed as object both ways: the getter passes the target's value through
					// unchanged and the setter forwards any assigned value unchecked. Which values
					// are allowed is up to the target.
					object obj = this.value.GetType().InvokeMember("HorizontalAlignment", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return obj;
					}

					return null;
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
					this.value.GetType().InvokeMember("HorizontalAlignment", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public double Left
		{
			get
			{
				try
				{
					// Unboxing with (double) needs a boxed double exactly. A boxed 12 (int) throws
					// InvalidCastException, a boxed 12.0 succeeds, and a null result throws
					// NullReferenceException.
					return (double)this.value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, this.value, null);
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
					// The double is boxed into the argument array with no range check here.
					this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Orientation
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Orientation", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return obj;
					}

					return null;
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
					this.value.GetType().InvokeMember("Orientation", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool Shadow
		{
			get
			{
				try
				{
					// Same unboxing rule as Left, applied to bool: only a boxed bool is accepted.
					return (bool)this.value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("Shadow", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string Text
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return (string)obj;
					}

					return null;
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
					this.value.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public double Top
		{
			get
			{
				try
				{
					// Same unboxing rule as Left. Top and Left are the only position values with
					// setters; Height and Width below are read-only.
					return (double)this.value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object VerticalAlignment
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("VerticalAlignment", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return obj;
					}

					return null;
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
					this.value.GetType().InvokeMember("VerticalAlignment", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public int ReadingOrder
		{
			get
			{
				try
				{
					// Returned as a raw int with no enum mapping, unlike Position.
					return (int)this.value.GetType().InvokeMember("ReadingOrder", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("ReadingOrder", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object AutoScaleFont
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("AutoScaleFont", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return obj;
					}

					return null;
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
					this.value.GetType().InvokeMember("AutoScaleFont", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Interior Interior
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Interior", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// Wrapped the same way as Font: a new Interior on each read, and null when
						// the target returns null.
						return new Interior(obj);
					}

					return null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public ChartFillFormat Fill
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// Returns a fresh ChartFillFormat per read, or null.
						return new ChartFillFormat(obj);
					}

					return null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public ChartBorder Border
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// Returns a fresh ChartBorder per read, or null.
						return new ChartBorder(obj);
					}

					return null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string Name
		{
			get
			{
				try
				{
					// No setter, so assigning Name is a compile error.
					object obj = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return (string)obj;
					}

					return null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					// Passed back untyped. Callers must wrap or cast the parent themselves.
					object obj = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return obj;
					}

					return null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool IncludeInLayout
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("IncludeInLayout", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("IncludeInLayout", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public XlChartElementPosition Position
		{
			get
			{
				try
				{
					// The result is unboxed to int and then converted to the enum, so any integer
					// comes through, even one with no named XlChartElementPosition member. For
					// example, a boxed 2 becomes (XlChartElementPosition)2.
					return (XlChartElementPosition)(int)this.value.GetType().InvokeMember("Position", BindingFlags.GetProperty, null, this.value, null);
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
					// The enum is cast back to int before boxing, so the target gets a plain
					// integer rather than a boxed managed enum.
					this.value.GetType().InvokeMember("Position", BindingFlags.SetProperty, null, this.value, new object[1] { (int)value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public ChartFormat Format
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						// Returns a fresh ChartFormat per read, or null.
						return new ChartFormat(obj);
					}

					return null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Application
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return obj;
					}

					return null;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					// Read-only and unboxed as int.
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public double Height
		{
			get
			{
				try
				{
					// Getter only; this wrapper cannot set the size.
					return (double)this.value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public double Width
		{
			get
			{
				try
				{
					return (double)this.value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string Formula
		{
			get
			{
				try
				{
					// The four formula properties differ only in the member name they pass. The
					// text is forwarded as given, with no parsing here.
					object obj = this.value.GetType().InvokeMember("Formula", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return (string)obj;
					}

					return null;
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
					this.value.GetType().InvokeMember("Formula", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string FormulaR1C1
		{
			get
			{
				try
				{
					// Same pattern as Formula under the name FormulaR1C1. No conversion between
					// the formula forms happens in this wrapper.
					object obj = this.value.GetType().InvokeMember("FormulaR1C1", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return (string)obj;
					}

					return null;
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
					this.value.GetType().InvokeMember("FormulaR1C1", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string FormulaLocal
		{
			get
			{
				try
				{
					// Reads and writes the FormulaLocal member with the same null-then-cast
					// getter.
					object obj = this.value.GetType().InvokeMember("FormulaLocal", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return (string)obj;
					}

					return null;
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
					this.value.GetType().InvokeMember("FormulaLocal", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string FormulaR1C1Local
		{
			get
			{
				try
				{
					// Last of the formula group. A non-string result here raises
					// InvalidCastException the same way.
					object obj = this.value.GetType().InvokeMember("FormulaR1C1Local", BindingFlags.GetProperty, null, this.value, null);
					if (obj != null)
					{
						return (string)obj;
					}

					return null;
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
					this.value.GetType().InvokeMember("FormulaR1C1Local", BindingFlags.SetProperty, null, this.value, new object[1] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
