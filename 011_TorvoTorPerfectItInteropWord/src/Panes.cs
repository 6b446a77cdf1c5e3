using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
// using TorvoTor.PerfectIt.Interop.Word.Enum; (no such namespace in this tree, and nothing here uses it)

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represents the hierarchical collection of all the Pane objects within a window.  Each Pane object represents a single pane in the window.
	/// </summary>
	public class Panes : IEnumerable<Pane>
	{
		/// <summary>
		/// Enumerates the contained objects.
		/// </summary>
		public IEnumerator<Pane> GetEnumerator()
		{
			// PaneEnumerator wraps each late-bound item as a Pane.
			object enumerator = this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null);
			return new PaneEnumerator((IEnumerator)enumerator);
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

		public Panes(object value)
		{
			// Stored without validation; a null value fails on the first member call.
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
		/// Returns the number of panes in the collection.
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
		/// Returns the pane at the specified index.
		/// </summary>
		public Pane this[int i]
		{
			get
			{
				try
				{
					// The integer index goes straight to COM; range checks and errors come from
					// the COM collection.
					return new Pane(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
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
		/// Creates a new pane and sets it to the active pane.  To make it the active pane and display it on the screen, use the Activate method.
		/// </summary>
		/// <param name="SplitVertical">Optional. Object. True to split the window vertically.  The default value is True.</param>
		public Pane Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object SplitVertical)
		{
			// A single-element array is always sent, even when SplitVertical is omitted.
			object[] invokeAttr = new object[]
			{
				 SplitVertical 
			};

			try
			{
                object result = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, invokeAttr);
                // A null result becomes null, not an empty Pane.
                return result == null ? null : new Pane(result);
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
