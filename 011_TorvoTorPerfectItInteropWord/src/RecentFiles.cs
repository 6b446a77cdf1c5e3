using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
// using TorvoTor.PerfectIt.Interop.Word.Enum; (no such namespace in this tree, and nothing here uses it)

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represents a collection of filenames in the Recently Used File list.  Each RecentFile object in the collection represents a file name in the list.
	/// </summary>
	public class RecentFiles : IEnumerable<RecentFile>
	{
		/// <summary>
		/// Enumerates the contained objects.
		/// </summary>
		public IEnumerator<RecentFile> GetEnumerator()
		{
			// Enumeration goes through the late-bound GetEnumerator; RecentFileEnumerator turns
			// each item into a RecentFile.
			object enumerator = this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null);
			return new RecentFileEnumerator((IEnumerator)enumerator);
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

		public RecentFiles(object value)
		{
			// No null check; a null value only fails when a member is first used.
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
		/// Returns the Application object.
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					// Null stays null instead of becoming an empty wrapper.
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
		/// Returns the number of files in the list.
		/// </summary>
		public int Count
		{
			get
			{
				try
				{
					// Count is read live from COM each time, so it can change between calls as
					// files are added.
					return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Gets or sets the maximum number of files in the list.
		/// </summary>
		public int Maximum
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember("Maximum", BindingFlags.GetProperty, null, this.value, null);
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
					// The new maximum is sent unchecked; any out-of-range value is rejected by COM
					// and rethrown as the inner exception.
					this.value.GetType().InvokeMember("Maximum", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the recent file at the specified index.
		/// </summary>
		public RecentFile this[int i]
		{
			get
			{
				try
				{
					// The index is not checked here; an out-of-range value fails in COM and is
					// rethrown from the catch below.
					return new RecentFile(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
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
		/// Adds a file to the Recently Used File list at the top (position one).  Unless the Recently Used File list is full, all other files in the list are moved to the next-higher position.
		/// </summary>
		/// <param name="Document">Required. Object. The name of the document that you want to add to the list.</param>
        /// <param name="ReadOnly">Optional. Object. True to open the document in read-only format.</param>
		public RecentFile Add([In, MarshalAs(UnmanagedType.Struct)] object Document,  
		    [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnly)
		{
			// Document and ReadOnly always travel as a pair in this order, matching the
			// two-argument Add call.
			object[] invokeAttr = new object[]
			{
				 Document, ReadOnly 
			};

			try
			{
                object result = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, invokeAttr);
                // A null result is returned as null.
                return result == null ? null : new RecentFile(result);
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
