using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
// using TorvoTor.PerfectIt.Interop.Word.Enum; (no such namespace in this tree, and nothing here uses it)

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represents the collection of variables in a Word document. Each Variable object represents a document variable.
	/// </summary>
	public class Variables : IEnumerable<Variable>
	{
		/// <summary>
		/// Enumerates the contained objects.
		/// </summary>
		public IEnumerator<Variable> GetEnumerator()
		{
			// Same late-bound enumeration as the other collections; VariableEnumerator wraps each
			// item as a Variable.
			object enumerator = this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null);
			return new VariableEnumerator((IEnumerator)enumerator);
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

		public Variables(object value)
		{
			// Stored without a null check; members fail on first use if this is null.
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
		/// Returns the number of variables in the collection.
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
		/// Returns the Application object.
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					// A null result is returned as null rather than wrapped.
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
		/// Returns the variable at the specified index.
		/// </summary>
		public Variable this[int i]
		{
			get
			{
				try
				{
					// The integer index is forwarded as is; valid range and base are decided by
					// the COM collection, and its error is rethrown below.
					return new Variable(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		// **************************************
		// Methods.
		// **************************************

		/// <summary>
		/// Creates a variable in the specified document with the specified name and value.  Returns a Variable object that represents the new variable.
		/// </summary>
		/// <param name="Name">Required. String. The variable name.</param>
        /// <param name="Value">Optional. Object. The variable value.</param>
		public Variable Add([In, MarshalAs(UnmanagedType.Struct)] string Name,  
		    [In, Optional, MarshalAs(UnmanagedType.Struct)] object Value)
		{
			// Name and Value are always sent together, so an omitted Value still occupies the
			// second argument slot.
			object[] invokeAttr = new object[]
			{
				 Name, Value 
			};

			try
			{
                object result = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, invokeAttr);
                // A null from Add is returned as null, not as an empty Variable wrapper.
                return result == null ? null : new Variable(result);
            }
			catch (TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		// **************************************
		// Fields, protected.
		// **************************************

        internal object value;
	}
}
