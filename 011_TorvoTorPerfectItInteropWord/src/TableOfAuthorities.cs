/*
 * Forwards table-of-authorities operations and properties to a wrapped object by name through
 * reflection, following the same pattern as Dialog. Getters unbox bool and int results, cast
 * strings, convert enums through int, and wrap Application and Range results in new wrapper
 * objects only when non-null. Setters put the new value in a one-element argument array for
 * SetProperty, converting the enum to int first. Each member catches TargetInvocationException and
 * rethrows its inner exception, so callers see the wrapped object's own error. No state is kept
 * besides the wrapped reference.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	public class TableOfAuthorities
	{
		#pragma warning disable 0169
		/// <summary>
		/// Target of every call; nothing in this class reassigns it after construction, so one
		/// instance always addresses the same underlying table.
		/// </summary>
		internal object value;
		#pragma warning restore 0169

		/// <summary>
		/// No null check: a null here makes every later member throw NullReferenceException when it
		/// calls GetType.
		/// </summary>
		public TableOfAuthorities(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Raw access to the wrapped object for members not forwarded here; each use raises an
		/// Obsolete compiler warning.
		/// </summary>
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return this.value; }
		}

		/// <summary>
		/// Deletes a table of contents, table of figures, or table of authorities field
		/// </summary>
		public void Delete()
		{
			try
			{
				// After a successful Delete the wrapper keeps its reference; nothing here blocks
				// later calls, which still go to the deleted object.
				this.value.GetType().InvokeMember("Delete", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (global::System.Reflection.TargetInvocationException tie)
			{
				// Throwing the inner exception hides the reflection layer, so callers catch the
				// table's own exception type rather than TargetInvocationException.
				throw tie.InnerException;
			}
		}

		/// <summary>
		/// Updates the specified tables.
		/// </summary>
		public void Update()
		{
			try
			{
				// The null argument array means the member is invoked with no arguments.
				this.value.GetType().InvokeMember("Update", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (global::System.Reflection.TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
		}

		/// <summary>
		/// Returns a Application object that represents the Microsoft Word application.
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					// Null passes through as null; otherwise each read allocates a new Application
					// wrapper around the returned object, so separate reads are not
					// reference-equal.
					if (res != null)
						return new Application(res);
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// Creator
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					// Plain unboxing, so a null or non-int result throws.
					return (int)(this.value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns the object that represents the object's container.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					// The container is returned as a raw object, not wrapped; both branches return
					// res as it is.
					if (res != null)
						return res;
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// True if many page references to the same authority are replaced with "passim".
		/// </summary>
		public bool Passim
		{
			get
			{
				try
				{
					// Unboxing to bool throws NullReferenceException on null and
					// InvalidCastException on any other type.
					return (bool)(this.value.GetType().InvokeMember("Passim", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					// Inside a setter, the bare value is the incoming property value and shadows
					// the field, so this.value names the wrapped target and value is the new
					// setting; mixing the two up would send the wrong object.
					this.value.GetType().InvokeMember("Passim", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// True if the formatting of the entries is kept in the table of authorities.
		/// </summary>
		public bool KeepEntryFormatting
		{
			get
			{
				try
				{
					return (bool)(this.value.GetType().InvokeMember("KeepEntryFormatting", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("KeepEntryFormatting", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// Category
		/// </summary>
		public int Category
		{
			get
			{
				try
				{
					// Read and written as a plain int with no range check in this wrapper; any
					// limits are applied only by the wrapped object.
					return (int)(this.value.GetType().InvokeMember("Category", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Category", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The name of the bookmark from which the table of authorities entries are collected.
		/// </summary>
		public string Bookmark
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("Bookmark", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					// A null result stays null; a non-string result makes the cast throw
					// InvalidCastException.
					if (res != null)
						return (string)res;
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					// A null value is forwarded as-is inside the argument array; how it is treated
					// is up to the wrapped object.
					this.value.GetType().InvokeMember("Bookmark", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The characters placed between the sequence number and the page number.
		/// </summary>
		public string Separator
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("Separator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (res != null)
						return (string)res;
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Separator", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The name of the SEQ field identifier included in the table of authorities.
		/// </summary>
		public string IncludeSequenceName
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("IncludeSequenceName", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (res != null)
						return (string)res;
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("IncludeSequenceName", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The delimiter corresponding to the citation category.
		/// </summary>
		public string EntrySeparator
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("EntrySeparator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (res != null)
						return (string)res;
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					// String setters do no trimming or validation; the text is placed in the
					// argument array exactly as passed.
					this.value.GetType().InvokeMember("EntrySeparator", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The string used to separate a page range, for example a hyphen or the word to.
		/// </summary>
		public string PageRangeSeparator
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("PageRangeSeparator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (res != null)
						return (string)res;
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PageRangeSeparator", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// True if the category header is included in the table of authorities.
		/// </summary>
		public bool IncludeCategoryHeader
		{
			get
			{
				try
				{
					// Same bool unboxing rules as Passim apply here.
					return (bool)(this.value.GetType().InvokeMember("IncludeCategoryHeader", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("IncludeCategoryHeader", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The delimiter characters used to separate the entry from the page number.
		/// </summary>
		public string PageNumberSeparator
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("PageNumberSeparator", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					if (res != null)
						return (string)res;
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PageNumberSeparator", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// Returns the Range object that represents the location of the whole table.
		/// </summary>
		public Range Range
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					// Each read with a non-null result creates a fresh Range wrapper; a null
					// result returns null instead of a wrapper around null.
					if (res != null)
						return new Range(res);
					else
						return null;
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The type of tab leader.
		/// </summary>
		public Word.WdTabLeader TabLeader
		{
			get
			{
				try
				{
					// Unboxes to int, then casts to WdTabLeader; a returned boxed 2, for example,
					// becomes (WdTabLeader)2, and since enum casts do not validate, numbers
					// without a named member pass through unchanged.
					return (TorvoTor.PerfectIt.Interop.Word.WdTabLeader)(int)(this.value.GetType().InvokeMember("TabLeader", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
			set
			{
				try
				{
					// Converts the enum to int before sending, so the wrapped object receives a
					// number rather than this assembly's enum type.
					this.value.GetType().InvokeMember("TabLeader", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
	}
}
