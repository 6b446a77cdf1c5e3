using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
// using TorvoTor.PerfectIt.Interop.Word.Enum; (no such namespace in this tree, and nothing here uses it)

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represents the collection of bookmarks in a Word document. Each Bookmark object represents a bookmark.
	/// </summary>
	public class Bookmarks : IEnumerable<Bookmark>
	{
		/// <summary>
		/// Enumerates the contained objects.
		/// </summary>
		public IEnumerator<Bookmark> GetEnumerator()
		{
			// The COM collection is reached only through late binding, so no compile-time
			// reference to one Word version is needed; a missing member surfaces as an exception
			// here, not at build time.
			object enumerator = this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null);
			// The cast assumes the late-bound GetEnumerator result implements IEnumerator;
			// BookmarkEnumerator then wraps each item as a Bookmark.
			return new BookmarkEnumerator((IEnumerator)enumerator);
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

		public Bookmarks(object value)
		{
			// The wrapped object is stored as given, with no null check; every member later calls
			// GetType on it, so a null value fails on first use.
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
		/// Returns the number of bookmarks in the collection.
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
					// Rethrowing the inner exception hands callers the COM error itself instead of
					// the reflection wrapper, at the cost of resetting its stack trace.
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Gets or sets the sorting option for bookmark names.
		/// </summary>
		public WdBookmarkSortBy DefaultSorting
		{
			get
			{
				try
				{
					// The late-bound result is unboxed to int first and only then cast to the
					// enum; casting the boxed value straight to the enum type would fail.
					return (WdBookmarkSortBy)(int)this.value.GetType().InvokeMember("DefaultSorting", BindingFlags.GetProperty, null, this.value, null);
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
					// The enum is passed as a plain int so the late-bound setter receives the
					// numeric value COM expects.
					this.value.GetType().InvokeMember("DefaultSorting", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Gets or sets whether hidden bookmarks are included in the collection.
		/// </summary>
		public bool ShowHidden
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("ShowHidden", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("ShowHidden", BindingFlags.SetProperty, null, this.value, new object[] { value });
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
					// A null from COM stays null instead of becoming a wrapper around nothing.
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
					// Returned unwrapped because the parent can be of more than one type.
					return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the bookmark at the specified index.
		/// </summary>
		public Bookmark this[int i]
		{
			get
			{
				try
				{
					// The index goes to the COM Item method unchanged; unlike the other getters, a
					// null result is still wrapped.
					return new Bookmark(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
				}
				catch (TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the bookmark of the specified name (written new: the add-in's task pane reads the bookmark of its current finding by name).
		/// </summary>
		public Bookmark this[string name]
		{
			get
			{
				try
				{
					return new Bookmark(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { name }));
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
		/// Adds the specified bookmark to an existing range, or collapses an existing range to the position where the bookmark occurs, and then names the range or position with the specified bookmark name.
		/// </summary>
		/// <param name="Name">Required. String. The name of the bookmark. The name can be up to 40 alphanumeric characters. Spaces are invalid, but underscore characters (_) can be used to separate words.</param>
        /// <param name="Range">Optional. Object. A Range object that represents the existing range to bookmark. If this argument is left blank, the bookmark is added at the selection and the selection is unchanged. If it is not left blank, the selection becomes equal to the range.</param>
		public Bookmark Add([In, MarshalAs(UnmanagedType.Struct)] string Name,  
		    [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range)
		{
			// Both arguments are always passed in order, including an omitted Range, so the
			// argument array length always matches the two-parameter call.
			object[] invokeAttr = new object[]
			{
				 Name, Range 
			};

			try
			{
                object result = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, invokeAttr);
                return result == null ? null : new Bookmark(result);
            }
			catch (TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Returns True if the specified bookmark name exists.
		/// </summary>
		/// <param name="Name">Required. String. The bookmark name.</param>
		public bool Exists([In, MarshalAs(UnmanagedType.Struct)] string Name)
		{
			object[] invokeAttr = new object[]
			{
				 Name 
			};

			try
			{
				// The result is unboxed straight to bool, so a non-boolean COM result throws
				// InvalidCastException outside the catch below.
				return (bool)this.value.GetType().InvokeMember("Exists", BindingFlags.InvokeMethod, null, this.value, invokeAttr);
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
