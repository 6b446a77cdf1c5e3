using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
// using TorvoTor.PerfectIt.Interop.Word.Enum; (no such namespace in this tree, and nothing here uses it)

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represent the collection of all the words in a specified selection or range.
	/// </summary>
	public class Words : IEnumerable<Range>
	{
		/// <summary>
		/// Enumerates the contained objects.
		/// </summary>
		public IEnumerator<Range> GetEnumerator()
		{
			// Words also enumerate as Range objects through the shared RangeEnumerator.
			object enumerator = this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null);
			return new RangeEnumerator((IEnumerator)enumerator);
		}

		/// <summary>
		/// Enumerates the contained objects.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		// **************************************
		// Constructors and Destructors.
		// **************************************

		public Words(object value)
		{
			// Stored as given; a null value fails only when a member is first used.
			this.value = value;
		}

		// **************************************
		// Properties.
		// **************************************

		/// <summary>
		/// Returns the underlying VSTO Interop object for use with the VSTO API layer i.e. Microsoft.Office.Interop.Word
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject
		{
			get { return value; }
		}

		/// <summary>
		/// Returns the number of words in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the first word in the collection.
		/// </summary>
		public Range First
		{
			get
			{
				try
				{
					// The first word is wrapped as a Range, and a null result stays null.
					object result = this.value.GetType().InvokeMember("First", BindingFlags.GetProperty, null, this.value, null);
					return result == null ? null : new Range(result);
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the last word in the collection.
		/// </summary>
		public Range Last
		{
			get
			{
				try
				{
					// A null last word is returned as null, not wrapped.
					object result = this.value.GetType().InvokeMember("Last", BindingFlags.GetProperty, null, this.value, null);
					return result == null ? null : new Range(result);
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the Application object.
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					// Null from COM is returned as null.
					return result == null ? null : new Application(result);
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a number that identifies the application in which the object was created.
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the parent object.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the word at the specified index.
		/// </summary>
		public Range this[int i]
		{
			get
			{
				try
				{
					// Each word comes back as a Range; the index is not checked here, so invalid
					// values fail in COM.
					return new Range(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		// **************************************
		// Fields, protected.
		// **************************************

        internal object value;
	}
}
