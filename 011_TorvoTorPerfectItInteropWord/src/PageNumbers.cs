/*
 * Wraps one untyped object and exposes its members through reflection: reads use GetProperty,
 * writes use SetProperty, and calls use InvokeMethod, each naming the target member as a string.
 * Enum-typed properties cross the boundary as plain ints, while bool and int values are boxed and
 * unboxed directly. Add and the indexer turn raw results into PageNumber wrappers. The single
 * field value holds the target, and every forwarding member reads it.
 */
using System;
using Exception = System.Runtime.InteropServices.COMException;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class PageNumbers : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.PageNumber>, System.Collections.IEnumerable
	{
		/// <summary>
		/// The late-bound target; member names are checked only at runtime, so a misspelled name
		/// fails on first use rather than at compile time.
		/// </summary>
		internal object value;
		/// <summary>
		/// Creates a new PageNumberEnumerator over the wrapped object's own enumerator on each
		/// call.
		/// </summary>
		public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.PageNumber> GetEnumerator() {return new TorvoTor.PerfectIt.Interop.Word.PageNumberEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

		public PageNumbers(object? value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object? VSTOObject { get { return value; } }

		/// <summary>
		/// Both arguments are untyped objects and are passed on without conversion, so the target
		/// decides what values it accepts.
		/// </summary>
		public TorvoTor.PerfectIt.Interop.Word.PageNumber Add(
			[In, MarshalAs(UnmanagedType.Struct), Optional] object PageNumberAlignment,
			[In, MarshalAs(UnmanagedType.Struct), Optional] object FirstPage)
		{
			// Positional order: alignment first, then first-page flag.
			object[] parameters = new object[]{PageNumberAlignment, FirstPage};
			try
			{
				object? retVal_ = value.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
				// Null from the target gives null; otherwise the raw result is wrapped as a
				// PageNumber.
				if (retVal_ != null) return new TorvoTor.PerfectIt.Interop.Word.PageNumber(retVal_); else return null;
			}
			catch (System.Reflection.TargetInvocationException invocationError)
			{
				throw invocationError.InnerException!;
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.Application Application
		{
			get
			{
				try
				{
					object? retVal_ = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Wraps a non-null result in an Application; null passes through.
					if (retVal_ != null) return new TorvoTor.PerfectIt.Interop.Word.Application(retVal_);
					return null;
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public object? Parent
		{
			get
			{
				try
				{
					object? retVal_ = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// The raw object is returned unwrapped.
					if (retVal_ != null) return retVal_;
					return null;
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public int Count
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.WdPageNumberStyle NumberStyle
		{
			get
			{
				try
				{
					// The result is unboxed to int and then cast to the enum; that cast does not
					// check range, so an integer with no named member still becomes a
					// WdPageNumberStyle value.
					return (TorvoTor.PerfectIt.Interop.Word.WdPageNumberStyle)(int)value.GetType().InvokeMember("NumberStyle", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
			set
			{
				try
				{
					// In a setter, value is the incoming argument, so the wrapped object must be
					// named this.value; the enum is converted to int before it is sent.
					this.value.GetType().InvokeMember("NumberStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public bool IncludeChapterNumber
		{
			get
			{
				try
				{
					// Unboxing requires the target to return a boxed bool.
					return (bool)value.GetType().InvokeMember("IncludeChapterNumber", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
			set
			{
				try
				{
					// The bool is boxed into the argument array as is.
					this.value.GetType().InvokeMember("IncludeChapterNumber", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public int HeadingLevelForChapter
		{
			get
			{
				try
				{
					// Returned as a plain int with no range check; the value is whatever the
					// target reports.
					return (int)value.GetType().InvokeMember("HeadingLevelForChapter", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
			set
			{
				try
				{
					// The int goes to the target unchecked; any rejection surfaces as the
					// unwrapped inner exception.
					this.value.GetType().InvokeMember("HeadingLevelForChapter", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.WdSeparatorType ChapterPageSeparator
		{
			get
			{
				try
				{
					// Same int-to-enum path as NumberStyle, without validation of the integer.
					return (TorvoTor.PerfectIt.Interop.Word.WdSeparatorType)(int)value.GetType().InvokeMember("ChapterPageSeparator", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
			set
			{
				try
				{
					// The enum is sent as its underlying int, e.g. a member with value 2 arrives
					// as 2.
					this.value.GetType().InvokeMember("ChapterPageSeparator", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public bool RestartNumberingAtSection
		{
			get
			{
				try
				{
					// Unboxing throws InvalidCastException if the result is not a boxed bool.
					return (bool)value.GetType().InvokeMember("RestartNumberingAtSection", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("RestartNumberingAtSection", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public int StartingNumber
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("StartingNumber", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
			set
			{
				try
				{
					// The new number is passed through without bounds checking here.
					this.value.GetType().InvokeMember("StartingNumber", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public bool ShowFirstPageNumber
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("ShowFirstPageNumber", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
			set
			{
				try
				{
					// Setter pattern: the field is this.value and the argument is value.
					this.value.GetType().InvokeMember("ShowFirstPageNumber", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public bool DoubleQuote
		{
			get
			{
				try
				{
					// Read by name like the other properties; the result must be a boxed bool.
					return (bool)value.GetType().InvokeMember("DoubleQuote", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("DoubleQuote", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

		public TorvoTor.PerfectIt.Interop.Word.PageNumber this[
			int i]
		{
			get
			{
				try
				{
					// The index is passed unchanged to Item, and the result is wrapped without a
					// null check.
					return new TorvoTor.PerfectIt.Interop.Word.PageNumber(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[]{i}));
				}
				catch (System.Reflection.TargetInvocationException invocationError)
				{
					throw invocationError.InnerException!;
				}
			}
		}

	}
}
