/*
 * Wraps a late-bound table object and forwards each member to it by name through reflection, so
 * callers get typed methods and properties without a compile-time reference to the object's type.
 * Every member follows the same path: call InvokeMember on the wrapped object with InvokeMethod,
 * GetProperty or SetProperty, then turn the raw result into the caller's type. Object results are
 * wrapped in a new Range, Cell, Table, Columns, Rows and so on, or returned as null; value results
 * are unboxed to int, bool or float; enum values are converted to and from int. Wrapper arguments
 * are unwrapped to their inner object before being passed on. A TargetInvocationException from the
 * call is replaced by its inner exception, so callers see the error the wrapped object raised
 * rather than the reflection wrapper around it.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Holds no state of its own beyond the wrapped object, so every read goes straight to that
	/// object and nothing is cached; two Table instances built over the same object behave
	/// identically but are different C# references.
	/// </summary>
	public class Table
	{
		/// <summary>
		/// Internal rather than private, in the same way this class reads the inner field of
		/// Borders and Style values in their setters to pass the raw object on.
		/// </summary>
		internal object value;

		/// <summary>
		/// Stores the object without checking it; a null value is accepted here and only fails
		/// later, as a NullReferenceException at value.GetType() in whichever member is called
		/// first.
		/// </summary>
		public Table(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the same reference held in the field, so calls made on it skip the exception
		/// unwrapping the other members do. Using it produces a compiler warning from the Obsolete
		/// attribute, not an error.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public void Select()
		{
			try
			{
				// Invokes a parameterless method by name; the empty array means no arguments are
				// sent. Errors InvokeMember raises itself, such as for a member name it cannot
				// find, are not TargetInvocationException and pass through uncaught as they are.
				value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { });
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// Only the inner exception is rethrown, so a caller's catch blocks match the
				// exception type the wrapped object raised instead of TargetInvocationException.
				throw ex.InnerException;
			}
		}

		public void Delete()
		{
			try
			{
				value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { });
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Each parameter is marked Optional with no default value, so a C# caller may omit any of
		/// them and the compiler passes Type.Missing in that slot. All twelve arguments are always
		/// forwarded, whether given or not.
		/// </summary>
		public void SortOld([System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ExcludeHeader, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FieldNumber, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortFieldType, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrder, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FieldNumber2, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortFieldType2, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrder2, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FieldNumber3, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortFieldType3, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrder3, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CaseSensitive, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LanguageID)
		{
			// Arguments are bound by position, not by name, so this array order must match the
			// callee's parameter order exactly; swapping two entries silently sends values to the
			// wrong parameters.
			object[] args = new object[] { ExcludeHeader, FieldNumber, SortFieldType, SortOrder, FieldNumber2, SortFieldType2, SortOrder2, FieldNumber3, SortFieldType3, SortOrder3, CaseSensitive, LanguageID };
			try
			{
				value.GetType().InvokeMember("SortOld", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void SortAscending()
		{
			try
			{
				// Takes no arguments; the sort settings are whatever the wrapped object applies
				// for this method.
				value.GetType().InvokeMember("SortAscending", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { });
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void SortDescending()
		{
			try
			{
				value.GetType().InvokeMember("SortDescending", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { });
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void AutoFormat([System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ApplyBorders, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ApplyShading, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ApplyFont, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ApplyColor, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ApplyHeadingRows, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ApplyLastRow, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ApplyFirstColumn, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ApplyLastColumn, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AutoFit)
		{
			// Ten positional arguments, Format first and AutoFit last; as with the sort methods,
			// omitted ones arrive as Type.Missing and are forwarded in their slot.
			object[] args = new object[] { Format, ApplyBorders, ApplyShading, ApplyFont, ApplyColor, ApplyHeadingRows, ApplyLastRow, ApplyFirstColumn, ApplyLastColumn, AutoFit };
			try
			{
				value.GetType().InvokeMember("AutoFormat", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void UpdateAutoFormat()
		{
			try
			{
				// Parameterless call, forwarded with the same exception handling as Select.
				value.GetType().InvokeMember("UpdateAutoFormat", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { });
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public Range ConvertToTextOld([System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Separator)
		{
			// A single-element array even when Separator is omitted, in which case it holds
			// Type.Missing.
			object[] args = new object[] { Separator };
			try
			{
				object result = value.GetType().InvokeMember("ConvertToTextOld", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
				// A non-null result is wrapped in a fresh Range, while a null result gives null
				// rather than an empty wrapper, so callers must check before use.
				if (result != null)
					return new Range(result);
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Unlike the other methods, Row and Column are plain ints with no Optional attribute, so
		/// both must be given; they are boxed into the argument array. For example Cell(2, 3) sends
		/// { 2, 3 }. No range check is made here; an out-of-range index fails inside the wrapped
		/// object and surfaces as its own exception.
		/// </summary>
		public Cell Cell([System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Row, [System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Column)
		{
			object[] args = new object[] { Row, Column };
			try
			{
				object result = value.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
				if (result != null)
					return new Cell(result);
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// BeforeRow is an object with no Optional attribute, so a caller must pass it, though any
		/// type is accepted and forwarded unchanged.
		/// </summary>
		public Table Split([System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BeforeRow)
		{
			object[] args = new object[] { BeforeRow };
			try
			{
				object result = value.GetType().InvokeMember("Split", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
				// The result is wrapped in a new Table; this instance keeps wrapping its original
				// object, so after a split the caller holds two independent wrappers.
				if (result != null)
					return new Table(result);
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public Range ConvertToText([System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Separator, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NestedTables)
		{
			// Separator goes first and NestedTables second; both are optional and can be
			// Type.Missing.
			object[] args = new object[] { Separator, NestedTables };
			try
			{
				object result = value.GetType().InvokeMember("ConvertToText", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
				// Same null handling as ConvertToTextOld: a wrapped Range, or null when nothing
				// comes back.
				if (result != null)
					return new Range(result);
				return null;
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void AutoFitBehavior([System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] WdAutoFitBehavior Behavior)
		{
			// The enum is cast to int so the wrapped object receives a plain integer rather than
			// an instance of the wrapper's own enum type, which it has no knowledge of.
			object[] args = new object[] { (int)Behavior };
			try
			{
				value.GetType().InvokeMember("AutoFitBehavior", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void Sort([System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ExcludeHeader, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FieldNumber, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortFieldType, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrder, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FieldNumber2, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortFieldType2, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrder2, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FieldNumber3, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortFieldType3, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SortOrder3, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CaseSensitive, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BidiSort, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreThe, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreKashida, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreDiacritics, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreHe, [System.Runtime.InteropServices.OptionalAttribute, System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LanguageID)
		{
			// Seventeen positional arguments. The first eleven match SortOld, but five extra flags
			// follow CaseSensitive, so LanguageID moves from slot 12 in SortOld to slot 17 here;
			// reusing SortOld's array layout would misplace it.
			object[] args = new object[] { ExcludeHeader, FieldNumber, SortFieldType, SortOrder, FieldNumber2, SortFieldType2, SortOrder2, FieldNumber3, SortFieldType3, SortOrder3, CaseSensitive, BidiSort, IgnoreThe, IgnoreKashida, IgnoreDiacritics, IgnoreHe, LanguageID };
			try
			{
				value.GetType().InvokeMember("Sort", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public void ApplyStyleDirectFormatting([System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string StyleName)
		{
			// The string is passed as is; a null StyleName is forwarded as null and any rejection
			// comes from the wrapped object.
			object[] args = new object[] { StyleName };
			try
			{
				value.GetType().InvokeMember("ApplyStyleDirectFormatting", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public Range Range
		{
			get
			{
				try
				{
					// GetProperty reads a property rather than calling a method; the empty array
					// means no index arguments.
					object result = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					// Each read builds a new Range around the result, so two reads return
					// different wrapper instances even if the underlying object is the same;
					// compare wrappers by what they wrap, not by reference.
					if (result != null)
						return new Range(result);
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					// The result is wrapped in this assembly's Application type, not returned raw.
					object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					if (result != null)
						return new Application(result);
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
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
					// A direct unbox: this works only if the boxed result is exactly an int. A
					// null result throws NullReferenceException and a boxed value of another
					// numeric type throws InvalidCastException.
					return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Unlike the other object-valued properties, the result is returned raw, without a
		/// wrapper, because its type is not fixed here; callers must inspect it themselves.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					// Both branches return the same thing, so a null result comes back as null and
					// any other result comes back unchanged.
					if (result != null)
						return result;
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Columns Columns
		{
			get
			{
				try
				{
					// Same wrap-or-null pattern as Range; each read creates a new Columns wrapper.
					object result = value.GetType().InvokeMember("Columns", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					if (result != null)
						return new Columns(result);
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Rows Rows
		{
			get
			{
				try
				{
					// Each read creates a new Rows wrapper over the returned object, or returns
					// null.
					object result = value.GetType().InvokeMember("Rows", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					if (result != null)
						return new Rows(result);
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Readable and writable. The getter wraps the result, while the setter expects a Borders
		/// wrapper and passes on the object inside it.
		/// </summary>
		public Borders Borders
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					if (result != null)
						return new Borders(result);
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			// Inside a setter the implicit parameter named value hides the field, so the wrapped
			// table has to be reached as this.value while value refers to the incoming Borders.
			set
			{
				try
				{
					// Sends the raw inner object of the incoming wrapper, not the wrapper itself.
					// Assigning null throws NullReferenceException when value.value is read, and
					// the catch does not handle that.
					this.value.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Shading Shading
		{
			get
			{
				try
				{
					// Read-only; each read returns a new Shading wrapper, or null.
					object result = value.GetType().InvokeMember("Shading", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					if (result != null)
						return new Shading(result);
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool Uniform
		{
			get
			{
				try
				{
					// Unboxes directly to bool, so a null result or a non-bool result throws
					// instead of defaulting to false.
					return (bool)value.GetType().InvokeMember("Uniform", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public int AutoFormatType
		{
			get
			{
				try
				{
					// Returned as a raw int with no enum conversion, unlike PreferredWidthType and
					// TableDirection below.
					return (int)value.GetType().InvokeMember("AutoFormatType", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Tables Tables
		{
			get
			{
				try
				{
					// Wraps the result in a Tables collection wrapper, or returns null when
					// nothing comes back.
					object result = value.GetType().InvokeMember("Tables", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					if (result != null)
						return new Tables(result);
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public int NestingLevel
		{
			get
			{
				try
				{
					// Same exact-int unboxing rule as Creator.
					return (int)value.GetType().InvokeMember("NestingLevel", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool AllowPageBreaks
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("AllowPageBreaks", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The bool is boxed into the argument array; this.value is needed here because
					// value is the incoming bool.
					this.value.GetType().InvokeMember("AllowPageBreaks", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool AllowAutoFit
		{
			get
			{
				try
				{
					// Same bool unboxing as Uniform: a null or non-bool result throws rather than
					// reading as false.
					return (bool)value.GetType().InvokeMember("AllowAutoFit", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("AllowAutoFit", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float PreferredWidth
		{
			get
			{
				try
				{
					// The unbox requires a boxed float exactly. For example, if the call returned
					// a boxed double 72.0, this cast would throw InvalidCastException rather than
					// convert it to 72f.
					return (float)value.GetType().InvokeMember("PreferredWidth", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The float is boxed and sent as is; no range or sign check is made here.
					this.value.GetType().InvokeMember("PreferredWidth", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public WdPreferredWidthType PreferredWidthType
		{
			get
			{
				try
				{
					// Unboxes to int first and then converts to the enum, so any integer the
					// object returns becomes an enum value even when no named member matches it.
					return (WdPreferredWidthType)(int)value.GetType().InvokeMember("PreferredWidthType", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Converts back to int before sending, mirroring the getter, so the object
					// always receives a plain integer.
					this.value.GetType().InvokeMember("PreferredWidthType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float TopPadding
		{
			get
			{
				try
				{
					// Same float-only unboxing as PreferredWidth, and the same rule holds for the
					// other three padding properties below.
					return (float)value.GetType().InvokeMember("TopPadding", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Sent without validation; a negative or too-large padding is accepted or
					// rejected by the wrapped object, not here.
					this.value.GetType().InvokeMember("TopPadding", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float BottomPadding
		{
			get
			{
				try
				{
					// Reads the boxed float unchanged; a null or non-float result throws before
					// any value is returned.
					return (float)value.GetType().InvokeMember("BottomPadding", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Same boxing and forwarding as TopPadding, with no validation in this class.
					this.value.GetType().InvokeMember("BottomPadding", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float LeftPadding
		{
			get
			{
				try
				{
					// Same exact-float unboxing as the other padding getters.
					return (float)value.GetType().InvokeMember("LeftPadding", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Boxed and forwarded unchecked, like the other padding setters.
					this.value.GetType().InvokeMember("LeftPadding", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float RightPadding
		{
			get
			{
				try
				{
					// Same exact-float unboxing as the other padding getters.
					return (float)value.GetType().InvokeMember("RightPadding", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Boxed and forwarded unchecked, like the other padding setters.
					this.value.GetType().InvokeMember("RightPadding", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public float Spacing
		{
			get
			{
				try
				{
					// Same float unboxing rule as the padding properties.
					return (float)value.GetType().InvokeMember("Spacing", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Boxed and sent unchanged, with no range check.
					this.value.GetType().InvokeMember("Spacing", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public WdTableDirection TableDirection
		{
			get
			{
				try
				{
					// Same int-then-enum conversion as PreferredWidthType.
					return (WdTableDirection)(int)value.GetType().InvokeMember("TableDirection", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Converted to int before sending, like PreferredWidthType's setter.
					this.value.GetType().InvokeMember("TableDirection", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string ID
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					// Casts to string only when non-null; a result of any other type throws
					// InvalidCastException.
					if (result != null)
						return (string)result;
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// A null string is passed through as null.
					this.value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Write-only and targets the same Style member as the Style property, but forwards its
		/// argument unwrapped, so a raw object or value other than a Style wrapper can be assigned.
		/// </summary>
		public object PredefinedStyle
		{
			set
			{
				try
				{
					// Whatever is assigned goes straight into the argument array; no conversion or
					// unwrapping happens here.
					this.value.GetType().InvokeMember("Style", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Style Style
		{
			get
			{
				try
				{
					// Reading always yields a Style wrapper or null, even when the style was set
					// through PredefinedStyle with some other kind of value.
					object result = value.GetType().InvokeMember("Style", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					if (result != null)
						return new Style(result);
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Passes the inner object of the Style wrapper; assigning null throws
					// NullReferenceException here, the same as the Borders setter.
					this.value.GetType().InvokeMember("Style", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// This and the five ApplyStyle properties after it share one pattern: a bool read by exact
		/// unboxing and written by boxing, each forwarded by its own member name.
		/// </summary>
		public bool ApplyStyleHeadingRows
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("ApplyStyleHeadingRows", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ApplyStyleHeadingRows", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool ApplyStyleLastRow
		{
			get
			{
				try
				{
					// Exact bool unboxing, so a null or non-bool result throws.
					return (bool)value.GetType().InvokeMember("ApplyStyleLastRow", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ApplyStyleLastRow", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool ApplyStyleFirstColumn
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("ApplyStyleFirstColumn", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Boxed bool sent under the ApplyStyleFirstColumn name; this.value is the
					// wrapped table.
					this.value.GetType().InvokeMember("ApplyStyleFirstColumn", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool ApplyStyleLastColumn
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("ApplyStyleLastColumn", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ApplyStyleLastColumn", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool ApplyStyleRowBands
		{
			get
			{
				try
				{
					// Same bool pattern as ApplyStyleHeadingRows.
					return (bool)value.GetType().InvokeMember("ApplyStyleRowBands", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ApplyStyleRowBands", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool ApplyStyleColumnBands
		{
			get
			{
				try
				{
					// Same bool pattern; a null result throws rather than reading as false.
					return (bool)value.GetType().InvokeMember("ApplyStyleColumnBands", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ApplyStyleColumnBands", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Same string handling as ID: null passes through both ways and a non-string result throws
		/// InvalidCastException.
		/// </summary>
		public string Title
		{
			get
			{
				try
				{
					object result = value.GetType().InvokeMember("Title", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					if (result != null)
						return (string)result;
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Title", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		/// <summary>
		/// Forwarded under the member name Descr exactly as written here; reflection binds by that
		/// exact name.
		/// </summary>
		public string Descr
		{
			get
			{
				try
				{
					// A null result is returned as null; any other result must be a string or the
					// cast throws.
					object result = value.GetType().InvokeMember("Descr", System.Reflection.BindingFlags.GetProperty, null, value, new object[] { });
					if (result != null)
						return (string)result;
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// The string, null included, is forwarded without checking.
					this.value.GetType().InvokeMember("Descr", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
