/*
 * Wraps late-bound chart objects in typed classes whose members forward by name to the wrapped
 * object through reflection's InvokeMember. Each class holds one untyped object in its value field
 * and caches nothing, so every property read or method call is a fresh call on that object.
 * Results that are objects are either returned raw or wrapped in a new instance of another
 * wrapper, such as Interior, ChartFillFormat, ChartBorder, ChartFormat or ChartColorFormat, which
 * lets a caller step from bars to interior or fill and on to colors. Exceptions raised inside the
 * target arrive as TargetInvocationException and are rethrown as their inner exception.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop;


namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// UpBars holds one object and resolves each member by name at call time, so whether Select,
	/// Border or Creator exists, and what it returns, is decided by the wrapped object when the
	/// call runs, not checked by the compiler.
	/// </summary>
	public class UpBars
	{
		// Fields
		internal object value;

		// Methods
		public UpBars(object value)
		{
			// The object is stored without a null check; with a null value every forwarding member
			// fails at this.value.GetType() with a NullReferenceException, which the
			// TargetInvocationException handlers do not catch.
			this.value = value;
		}

		// Properties
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				// Returns the same reference the wrapper forwards to, so calls made on it and
				// calls made through this wrapper reach one object; the Obsolete attribute turns
				// each use into a compiler warning.
				return this.value;
			}
		}

		// Methods
		public object Select()
		{
			try
			{
				// InvokeMethod with an empty argument array calls a parameterless Select; passing
				// null as the binder leaves member resolution to the default binder.
				object value = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, new object[0]);
				if (value != null)
				{
					// Whatever Select returns is handed back untyped; a null result, which is also
					// what reflection gives for a member with no return value, comes back as null.
					return value;
				}
				return null;

			}
			catch (TargetInvocationException ex)
			{
				// Unwrapping lets callers catch the target's own exception type instead of the
				// reflection wrapper; because the inner exception object is thrown again at this
				// point, its stack trace is restarted here.
				throw ex.InnerException;
			}
		}

		public object Delete()
		{
			try
			{
				// Nothing here records the deletion: value keeps pointing at the same object, and
				// later members of this wrapper still forward to it.
				object value = this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, new object[0]);
				if (value != null)
				{
					return value;
				}
				return null;

			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public string Name
		{
			get
			{
				try
				{
					object value = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						// This is a reference cast, so a non-string result throws
						// InvalidCastException; a null result skips the cast and returns null.
						return (string)value;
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
					// Parent comes back as a raw object; wrapping or casting it is left to the
					// caller.
					object value = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					object value = this.value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						// A new ChartBorder is built on every read, so two reads of Border give
						// two distinct wrapper instances.
						return new ChartBorder(value);
					}
					return null;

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
					object value = this.value.GetType().InvokeMember("Interior", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						// Wraps the result in the Interior class below, whose color and pattern
						// properties can be read and written.
						return new Interior(value);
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
					object value = this.value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						// Leads to ChartFillFormat below, whose methods forward gradient, texture,
						// pattern and picture fill calls.
						return new ChartFillFormat(value);
					}
					return null;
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
					object value = this.value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						// ChartFormat receives the raw result just as the other wrappers do; a
						// null result yields null instead of a wrapper around null.
						return new ChartFormat(value);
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
					object value = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						// Returned unwrapped; no wrapper class is put around it here.
						return value;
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
					// Unboxing needs a boxed int: a null result throws NullReferenceException and
					// another numeric type, such as a boxed short or double, throws
					// InvalidCastException, since no conversion is attempted.
					int value = (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}
	}

	/// <summary>
	/// DownBars repeats UpBars member for member over a different wrapped object, so a change to
	/// the forwarding pattern in one class has to be made in the other as well.
	/// </summary>
	public class DownBars
	{
		// Fields
		internal object value;

		// Methods
		public DownBars(object value)
		{
			// As in UpBars, the reference is stored as given and shared with anyone else holding
			// it; nothing in this class releases or disposes the object.
			this.value = value;
		}

		// Properties
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		// Methods
		public object Select()
		{
			try
			{
				object value = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, new object[0]);
				if (value != null)
				{
					return value;
				}
				return null;

			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public object Delete()
		{
			try
			{
				// Only TargetInvocationException is unwrapped; any other exception InvokeMember
				// throws itself, such as a failure to find or bind the member, leaves this method
				// unchanged.
				object value = this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, new object[0]);
				if (value != null)
				{
					return value;
				}
				return null;

			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public string Name
		{
			get
			{
				try
				{
					// Name is read fresh on every access, so a rename made through another
					// reference shows on the next read.
					object value = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return (string)value;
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
					object value = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					object value = this.value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return new ChartBorder(value);
					}
					return null;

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
					object value = this.value.GetType().InvokeMember("Interior", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return new Interior(value);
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
					// Fill, Interior and Border follow one rule: null passes through as null and
					// anything else is wrapped anew on each read.
					object value = this.value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return new ChartFillFormat(value);
					}
					return null;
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
					object value = this.value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return new ChartFormat(value);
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
					object value = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					// Same unboxing rule as UpBars.Creator; a null or non-int result throws
					// instead of yielding zero.
					int value = (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}
	}

	/// <summary>
	/// Interior wraps an object whose color and pattern properties are read and written by name;
	/// each property here is typed object, so values cross in both directions without any
	/// conversion or range check.
	/// </summary>
	public class Interior
	{
		// Fields
		internal object value;

		// Methods
		public Interior(object value)
		{
			this.value = value;
		}

		// Properties
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		public object Color
		{
			get
			{
				try
				{
					object value = this.value.GetType().InvokeMember("Color", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					// The incoming value becomes the single argument of a SetProperty call with no
					// type check, so a null or a value of any type reaches the wrapped object,
					// which alone decides whether to accept it.
					this.value.GetType().InvokeMember("Color", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}

			}

		}

		public object ColorIndex
		{
			get
			{
				try
				{
					// Returns the value in whatever boxed type the wrapped object produced;
					// callers must cast it to the type they expect.
					object value = this.value.GetType().InvokeMember("ColorIndex", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					// Writing back an object just read from ColorIndex passes the same boxed value
					// unchanged.
					this.value.GetType().InvokeMember("ColorIndex", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}

			}

		}

		public object InvertIfNegative
		{
			get
			{
				try
				{
					// InvertIfNegative is exposed as object, not bool, so the getter may hand back
					// any boxed type and the setter accepts any value.
					object value = this.value.GetType().InvokeMember("InvertIfNegative", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					this.value.GetType().InvokeMember("InvertIfNegative", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}

			}

		}

		public object Pattern
		{
			get
			{
				try
				{
					object value = this.value.GetType().InvokeMember("Pattern", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					// Pattern here is the untyped object form; ChartFillFormat.Pattern below
					// instead unboxes to MsoPatternType and has no setter.
					this.value.GetType().InvokeMember("Pattern", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}

			}

		}

		public object PatternColor
		{
			get
			{
				try
				{
					object value = this.value.GetType().InvokeMember("PatternColor", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					// This wrapper keeps no link between PatternColor and PatternColorIndex; any
					// effect setting one has on the other comes from the wrapped object.
					this.value.GetType().InvokeMember("PatternColor", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}

			}

		}

		public object PatternColorIndex
		{
			get
			{
				try
				{
					object value = this.value.GetType().InvokeMember("PatternColorIndex", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					this.value.GetType().InvokeMember("PatternColorIndex", BindingFlags.SetProperty, null, this.value, new object[] { value });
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
					object value = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					int value = (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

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
					// Returned raw, like the Parent of the bar classes.
					object value = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
					}
					return null;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}
	}

	/// <summary>
	/// ChartFillFormat forwards fill methods and typed read-only properties; its methods pack their
	/// arguments into an object array that InvokeMember binds by position, so the array order must
	/// match the parameter order of the target member.
	/// </summary>
	public class ChartFillFormat
	{
		// Fields
		internal object value;

		// Methods
		public ChartFillFormat(object value)
		{
			this.value = value;
		}

		// Properties
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		// Methods
		public void OneColorGradient([In, MarshalAs(UnmanagedType.Struct)] MsoGradientStyle Style, [In, MarshalAs(UnmanagedType.Struct)] int Variant, [In, MarshalAs(UnmanagedType.Struct)] float Degree)
		{
			// The order is Style, Variant, Degree with no names supplied, so swapping two entries
			// would send each value to the wrong parameter; Style is boxed as its enum type and
			// Degree as a float, and none is range-checked here.
			object[] parameters = new object[] { Style, Variant, Degree };
			try
			{
				this.value.GetType().InvokeMember("OneColorGradient", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void TwoColorGradient([In, MarshalAs(UnmanagedType.Struct)] MsoGradientStyle Style, [In, MarshalAs(UnmanagedType.Struct)] int Variant)
		{
			// Two positional arguments, style then variant; the method returns void, so any value
			// the target returns is discarded.
			object[] parameters = new object[] { Style, Variant };
			try
			{
				this.value.GetType().InvokeMember("TwoColorGradient", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void PresetTextured([In, MarshalAs(UnmanagedType.Struct)] MsoPresetTexture PresetTexture)
		{
			// A one-element array carries the preset texture, boxed as MsoPresetTexture.
			object[] parameters = new object[] { PresetTexture };
			try
			{
				this.value.GetType().InvokeMember("PresetTextured", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void Solid()
		{
			try
			{
				// An empty array is passed, matching a call with no arguments.
				this.value.GetType().InvokeMember("Solid", BindingFlags.InvokeMethod, null, this.value, new object[0]);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void Patterned([In, MarshalAs(UnmanagedType.Struct)] MsoPatternType Pattern)
		{
			object[] parameters = new object[] { Pattern };
			try
			{
				this.value.GetType().InvokeMember("Patterned", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void UserPicture([In, MarshalAs(UnmanagedType.Struct), Optional] object PictureFile, [In, MarshalAs(UnmanagedType.Struct), Optional] object PictureFormat, [In, MarshalAs(UnmanagedType.Struct), Optional] object PictureStackUnit, [In, MarshalAs(UnmanagedType.Struct), Optional] object PicturePlacement)
		{
			// All four slots are filled from the parameters in declaration order, whatever the
			// caller supplied, so each argument keeps its position even when some are left to
			// their optional defaults.
			object[] parameters = new object[] { PictureFile, PictureFormat, PictureStackUnit, PicturePlacement };
			try
			{
				this.value.GetType().InvokeMember("UserPicture", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void UserTextured([In, MarshalAs(UnmanagedType.Struct)] string TextureFile)
		{
			object[] parameters = new object[] { TextureFile };
			try
			{
				// TextureFile is forwarded as given; no null or file-existence check happens here.
				this.value.GetType().InvokeMember("UserTextured", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void PresetGradient([In, MarshalAs(UnmanagedType.Struct)] MsoGradientStyle Style, [In, MarshalAs(UnmanagedType.Struct)] int Variant, [In, MarshalAs(UnmanagedType.Struct)] MsoPresetGradientType PresetGradientType)
		{
			// Style, variant and preset type go in that order; the variant is a plain int passed
			// without bounds checking.
			object[] parameters = new object[] { Style, Variant, PresetGradientType };
			try
			{
				this.value.GetType().InvokeMember("PresetGradient", BindingFlags.InvokeMethod, null, this.value, parameters);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		// Properties
		public ChartColorFormat BackColor
		{
			get
			{
				try
				{
					object value = this.value.GetType().InvokeMember("BackColor", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						// BackColor and ForeColor each build a new ChartColorFormat per read
						// around what the wrapped object returns.
						return new ChartColorFormat(value);
					}
					return null;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public ChartColorFormat ForeColor
		{
			get
			{
				try
				{
					object value = this.value.GetType().InvokeMember("ForeColor", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return new ChartColorFormat(value);
					}
					return null;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public MsoGradientColorType GradientColorType
		{
			get
			{
				try
				{
					// The enum cast unboxes the result; the runtime accepts either a boxed
					// MsoGradientColorType or a boxed value of its underlying integer type, while
					// null throws NullReferenceException.
					MsoGradientColorType value = (MsoGradientColorType)this.value.GetType().InvokeMember("GradientColorType", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public float GradientDegree
		{
			get
			{
				try
				{
					// Unboxing to float needs a boxed float exactly; a boxed double would throw
					// InvalidCastException rather than be narrowed.
					float value = (float)this.value.GetType().InvokeMember("GradientDegree", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public MsoGradientStyle GradientStyle
		{
			get
			{
				try
				{
					MsoGradientStyle value = (MsoGradientStyle)this.value.GetType().InvokeMember("GradientStyle", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public int GradientVariant
		{
			get
			{
				try
				{
					// An int cast under the same unboxing rule as Creator.
					int value = (int)this.value.GetType().InvokeMember("GradientVariant", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public MsoPatternType Pattern
		{
			get
			{
				try
				{
					// Unlike Interior.Pattern, this is typed and read-only, so a null result
					// throws NullReferenceException instead of coming back as null.
					MsoPatternType value = (MsoPatternType)this.value.GetType().InvokeMember("Pattern", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public MsoPresetGradientType PresetGradientType
		{
			get
			{
				try
				{
					MsoPresetGradientType value = (MsoPresetGradientType)this.value.GetType().InvokeMember("PresetGradientType", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public MsoPresetTexture PresetTexture
		{
			get
			{
				try
				{
					MsoPresetTexture value = (MsoPresetTexture)this.value.GetType().InvokeMember("PresetTexture", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public string TextureName
		{
			get
			{
				try
				{
					object value = this.value.GetType().InvokeMember("TextureName", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						// A null texture name is returned as null; any non-string result throws
						// InvalidCastException.
						return (string)value;
					}
					return null;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public MsoTextureType TextureType
		{
			get
			{
				try
				{
					MsoTextureType value = (MsoTextureType)this.value.GetType().InvokeMember("TextureType", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public MsoFillType Type
		{
			get
			{
				try
				{
					// This class offers no setter for Type; the fill methods above are the only
					// members here that ask the wrapped object to change its fill.
					MsoFillType value = (MsoFillType)this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}

		public MsoTriState Visible
		{
			get
			{
				try
				{
					// Visible is the one property of this class with both a getter and a setter;
					// the getter unboxes to MsoTriState.
					MsoTriState value = (MsoTriState)this.value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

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
					// The MsoTriState value is boxed into a one-element array and passed as it is;
					// no check limits it to defined members.
					this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new object[] { value });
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
					// Returned unwrapped, as in the other classes.
					object value = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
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
					int value = (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, new object[0]);
					return value;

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
					// Parent ends the chain of raw results: the caller, not this class, chooses
					// how to treat the object above the fill format.
					object value = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, new object[0]);
					if (value != null)
					{
						return value;
					}
					return null;

				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}

		}
	}

}
