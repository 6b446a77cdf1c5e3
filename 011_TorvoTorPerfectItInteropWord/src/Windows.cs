using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
// using TorvoTor.PerfectIt.Interop.Word.Enum; (no such namespace in this tree, and nothing here uses it)

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represents a collection of all the Window objects that represent open windows.  Each Window object represents a specific window.
	/// </summary>
	public class Windows : IEnumerable<Window>
	{
		/// <summary>
		/// Enumerates the contained objects.
		/// </summary>
		public IEnumerator<Window> GetEnumerator()
		{
			// WindowEnumerator wraps each late-bound item as a Window.
			object enumerator = this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null);
			return new WindowEnumerator((IEnumerator)enumerator);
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

		public Windows(object value)
		{
			// The stored value is never checked for null; every member depends on it.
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
		/// Returns the number of windows in the collection.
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
					// Null is passed through rather than wrapped.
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
		/// Gets or sets whether scrolling is synchronized in Side-by-Side mode.
		/// </summary>
		public bool SyncScrollingSideBySide
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("SyncScrollingSideBySide", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					// The bool is boxed into the argument array as is; any error raised by COM
					// comes back as the inner exception.
					this.value.GetType().InvokeMember("SyncScrollingSideBySide", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the window at the specified index.
		/// </summary>
		public Window this[int i]
		{
			get
			{
				try
				{
					// The index is passed straight to COM Item; bounds errors come back as the
					// inner exception.
					return new Window(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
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
		/// Creates a new document window to display the document.  Returns a Window object that represents the new window.  This method doesn't show the multiple document interface (MDI) window.  To view the window, use the Activate method or set the WindowState property of the window to wdWindowStateNormal.
		/// </summary>
		/// <param name="Window">Document to open in a window.</param>
		public Window Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Window)
		{
			// Even when the argument is omitted, a one-element array is sent so the call shape
			// stays fixed.
			object[] invokeAttr = new object[]
			{
				 Window 
			};

			try
			{
                object result = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, invokeAttr);
                // A null from COM is returned as null rather than an empty Window.
                return result == null ? null : new Window(result);
            }
			catch (TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Arranges the windows in the collection.
		/// </summary>
        /// <param name="ArrangeStyle">Optional. WdArrangeStyle. The arrangement type.</param>
		public void Arrange([In, Optional, MarshalAs(UnmanagedType.Struct)] object ArrangeStyle)
		{
			// The style is passed as an untyped object, so callers supply the numeric or enum
			// value the COM method accepts.
			object[] invokeAttr = new object[]
			{
				 ArrangeStyle 
			};

			try
			{
				this.value.GetType().InvokeMember("Arrange", BindingFlags.InvokeMethod, null, this.value, invokeAttr);
			}
			catch (TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Compares the specified document with the contents of the document corresponding to the active document window, and opens it in Side-by-Side mode, if it is not already in that mode.
		/// </summary>
		/// <param name="Document">Required. Object. The document that you want to compare to the active document.</param>
		public bool CompareSideBySideWith([In, MarshalAs(UnmanagedType.Struct)] object Document)
		{
			object[] invokeAttr = new object[]
			{
				 Document 
			};

			try
			{
				// The boolean result is unboxed directly; a non-bool return would throw
				// InvalidCastException outside this catch.
				return (bool)this.value.GetType().InvokeMember("CompareSideBySideWith", BindingFlags.InvokeMethod, null, this.value, invokeAttr);
			}
			catch (TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Disables the Side-by-Side mode, and returns to the previous screen layout as it was before Side-by-Side mode.  The default value is False for all Word products.
		/// </summary>
		public bool BreakSideBySide()
		{
			try
			{
				// Called with no arguments; the boolean return is unboxed directly.
				return (bool)this.value.GetType().InvokeMember("BreakSideBySide", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Resets the Side-by-Side mode.
		/// </summary>
		public void ResetPositionsSideBySide()
		{
			try
			{
				this.value.GetType().InvokeMember("ResetPositionsSideBySide", BindingFlags.InvokeMethod, null, this.value, null);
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
