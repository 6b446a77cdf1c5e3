/*
 * Wraps late-bound Word collection objects (frames, form fields, list entries and tables of
 * figures) in typed classes that forward calls by name through reflection's InvokeMember on a held
 * object. Each class keeps the underlying object in one internal field set by its constructor.
 * Members build an argument array, invoke the member by name and wrap any returned object in the
 * matching typed wrapper, or return null when Add-style calls yield null. A
 * TargetInvocationException from reflection is unwrapped, so callers see the exception the
 * underlying object raised. Enumeration asks the underlying object for its own enumerator and
 * hands it to a typed enumerator class.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Reflection;

	/// <summary>
	/// Every member except VSTOObject reaches the held object by member name at run time, so a
	/// misspelled name surfaces only as a MissingMethodException when that member is used, not at
	/// compile time.
	/// </summary>
	public class Frames : IEnumerable<Frame>
	{
		/// <summary>
		/// Shared by every member of the class. It is internal, so other wrappers in the assembly
		/// can unpack the raw object, as Add does with Range.value.
		/// </summary>
		internal object value;

		public System.Collections.Generic.IEnumerator<Frame> GetEnumerator()
		{
			// The underlying object's own GetEnumerator is called by name and cast to the
			// non-generic IEnumerator. If the returned object does not implement it,
			// InvalidCastException is thrown here rather than on the first MoveNext.
			return new FrameEnumerator((System.Collections.IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
		}

		/// <summary>
		/// The non-generic implementation delegates to the typed one, so untyped and typed foreach
		/// loops get the same enumerator.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// The value is stored without a null check. A null value makes every later reflective call
		/// fail with NullReferenceException at this.value.GetType().
		/// </summary>
		public Frames(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the held object directly, without reflection, so callers can reach members this
		/// wrapper does not expose.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		/// <summary>
		/// The Range wrapper is unpacked to its raw object because the late-bound Add must receive
		/// the raw object, not the wrapper. A null Range throws NullReferenceException at
		/// Range.value before any call is made.
		/// </summary>
		public Frame Add([In] [MarshalAs(UnmanagedType.Struct)] Range Range)
		{
			object[] objArray = new object[1];

			objArray[0] = Range.value;

			try
			{
				object objectValue = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, objArray);

				// A null result is passed on as null rather than wrapped, so callers must check
				// the returned Frame before use.
				if (objectValue != null)
					return new Frame(objectValue);
				else 
					return null;
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				// Reflection wraps any exception thrown by the invoked member in
				// TargetInvocationException. Throwing the inner exception lets callers catch the
				// underlying error type directly.
				throw e.InnerException;
			}
		}

		public void Delete()
		{
			try
			{
				// Passing null as the argument array invokes Delete with no arguments.
				this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					// Each read builds a new Application wrapper, so two reads give distinct
					// wrapper instances even over the same underlying object.
					object objectValue = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);

					if (objectValue != null)
						return new Application(objectValue);
					else
						return null;
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					// This is an unboxing cast, so the returned value must be a boxed int. Any
					// other boxed type throws InvalidCastException, which the
					// TargetInvocationException handler does not catch.
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					// Parent is returned raw and untyped, with no wrapper. Both branches return
					// the same value as objectValue would.
					object objectValue = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);

					if (objectValue != null)
						return objectValue;
					else
						return null;
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
        #region Indexers
		public int Count
		{
			get
			{
				try
				{
					// The count is read live from the underlying object on each access, so it
					// reflects additions and deletions made since the last read.
					return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public Frame this[int i]
		{
			get
			{
				try
				{
					// Item is invoked as a method with the boxed index, which is passed through
					// unchanged. It therefore follows the underlying collection's own numbering,
					// which is 1-based for Word collections. Unlike Add, the result is wrapped
					// without a null check.
					object objectValue = this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i } );

					return new Frame(objectValue);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		#endregion

	}

	/// <summary>
	/// Follows the same forwarding pattern as Frames, and adds a read-write Shaded property. It has
	/// no Delete.
	/// </summary>
	public class FormFields : IEnumerable<FormField>
	{
		internal object value;

		public System.Collections.Generic.IEnumerator<FormField> GetEnumerator()
		{
			// Same enumeration path as Frames, but the raw enumerator is handed to
			// FormFieldEnumerator.
			return new FormFieldEnumerator((System.Collections.IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public FormFields(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		/// <summary>
		/// Both arguments are unpacked into raw values before the call. The Range wrapper becomes
		/// its raw object, and the field type becomes an int.
		/// </summary>
		public FormField Add([In] [MarshalAs(UnmanagedType.Struct)] Range Range, [In] [MarshalAs(UnmanagedType.Struct)] WdFieldType Type)
		{
			object[] objArray = new object[2];

			objArray[0] = Range.value;
			// The enum is converted to int before boxing, so the late-bound call receives a plain
			// integer rather than this assembly's enum type.
			objArray[1] = (int)Type;

			try
			{
				object objectValue = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, objArray);

				if (objectValue != null)
					return new FormField(objectValue);
				else 
					return null;
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					object objectValue = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);

					if (objectValue != null)
						return new Application(objectValue);
					else
						return null;
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					// Same unboxing rule as Frames.Creator: only a boxed int succeeds.
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					object objectValue = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);

					if (objectValue != null)
						return objectValue;
					else
						return null;
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
        #region Indexers
		public int Count
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
        #endregion

		public bool Shaded
		{
			get
			{
				try
				{
					// The result must be a boxed bool, or the cast throws InvalidCastException
					// outside the catch.
					return (bool)this.value.GetType().InvokeMember("Shaded", BindingFlags.GetProperty, null, this.value, null);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// Inside the setter, value is the implicit setter parameter, while this.value
					// is the wrapped object. Writing value alone here would refer to the bool, not
					// the field.
					this.value.GetType().InvokeMember("Shaded", BindingFlags.SetProperty, null, this.value, new object[] { value } );
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public FormField this[int i]
		{
			get
			{
				try
				{
					// Same as Frames' indexer: the index goes through unchanged, and the result is
					// wrapped without a null check.
					object objectValue = this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i } );

					return new FormField(objectValue);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

	}
	/// <summary>
	/// Same forwarding pattern, with Add taking a name string and an untyped position, and with
	/// Clear instead of Delete.
	/// </summary>
	public class ListEntries : IEnumerable<ListEntry>
	{
		internal object value;

		public System.Collections.Generic.IEnumerator<ListEntry> GetEnumerator()
		{
			return new ListEntryEnumerator((System.Collections.IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public ListEntries(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		/// <summary>
		/// Name and Index are placed positionally as the first and second arguments. Index is
		/// forwarded exactly as the caller supplies it, with no conversion.
		/// </summary>
		public ListEntry Add([In] [MarshalAs(UnmanagedType.Struct)] string Name, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] objArray = new object[2];

			objArray[0] = Name;
			objArray[1] = Index;

			try
			{
				object objectValue = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, objArray);

				if (objectValue != null)
					return new ListEntry(objectValue);
				else 
					return null;
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public void Clear()
		{
			try
			{
				// Clear is invoked with no arguments. The Count read afterwards comes live from
				// the underlying object, so it reflects the cleared state.
				this.value.GetType().InvokeMember("Clear", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					object objectValue = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);

					if (objectValue != null)
						return new Application(objectValue);
					else
						return null;
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					object objectValue = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);

					if (objectValue != null)
						return objectValue;
					else
						return null;
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
        #region Indexers
		public int Count
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public ListEntry this[int i]
		{
			get
			{
				try
				{
					// Same index handling as the other indexers, wrapped in ListEntry without a
					// null check.
					object objectValue = this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i } );

					return new ListEntry(objectValue);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		#endregion

	}
	/// <summary>
	/// Wraps a tables-of-figures collection with two creation calls (AddOld and Add), MarkEntry,
	/// and a read-write Format property alongside the usual members.
	/// </summary>
	public class TablesOfFigures : IEnumerable<TableOfFigures>
	{
		internal object value;

		public System.Collections.Generic.IEnumerator<TableOfFigures> GetEnumerator()
		{
			return new TableOfFiguresEnumerator((System.Collections.IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public TablesOfFigures(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return this.value;
			}
		}

		/// <summary>
		/// Packs the unpacked Range and ten optional values into an eleven-slot array in the order
		/// shown. InvokeMember is given no parameter names, so it binds by position, and reordering
		/// the slots would change which setting each value feeds.
		/// </summary>
		public TableOfFigures AddOld([In] [MarshalAs(UnmanagedType.Struct)] Range Range, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Caption, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object IncludeLabel, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object UseHeadingStyles, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object UpperHeadingLevel, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object LowerHeadingLevel, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object UseFields, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object TableID, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object RightAlignPageNumbers, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object IncludePageNumbers, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object AddedStyles)
		{
			object[] objArray = new object[11];

			objArray[0] = Range.value;
			objArray[1] = Caption;
			objArray[2] = IncludeLabel;
			objArray[3] = UseHeadingStyles;
			objArray[4] = UpperHeadingLevel;
			objArray[5] = LowerHeadingLevel;
			objArray[6] = UseFields;
			objArray[7] = TableID;
			objArray[8] = RightAlignPageNumbers;
			objArray[9] = IncludePageNumbers;
			objArray[10] = AddedStyles;

			try
			{
				// The call targets the member named AddOld on the underlying object. Add below is
				// a separate late-bound member with a longer argument list.
				object objectValue = this.value.GetType().InvokeMember("AddOld", BindingFlags.InvokeMethod, null, this.value, objArray);

				if (objectValue != null)
					return new TableOfFigures(objectValue);
				else 
					return null;
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Forwards five positional arguments. The result is wrapped in a Field rather than a
		/// TableOfFigures.
		/// </summary>
		public Field MarkEntry([In] [MarshalAs(UnmanagedType.Struct)] Range Range, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Entry, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object EntryAutoText, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object TableID, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Level)
		{
			object[] objArray = new object[5];

			objArray[0] = Range.value;
			objArray[1] = Entry;
			objArray[2] = EntryAutoText;
			objArray[3] = TableID;
			objArray[4] = Level;

			try
			{
				object objectValue = this.value.GetType().InvokeMember("MarkEntry", BindingFlags.InvokeMethod, null, this.value, objArray);

				if (objectValue != null)
					return new Field(objectValue);
				else 
					return null;
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Takes the same first eleven arguments as AddOld in the same slots, plus UseHyperlinks at
		/// index 11 and HidePageNumbersInWeb at index 12, for thirteen in all.
		/// </summary>
		public TableOfFigures Add([In] [MarshalAs(UnmanagedType.Struct)] Range Range, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Caption, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object IncludeLabel, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object UseHeadingStyles, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object UpperHeadingLevel, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object LowerHeadingLevel, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object UseFields, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object TableID, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object RightAlignPageNumbers, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object IncludePageNumbers, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object AddedStyles, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object UseHyperlinks, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object HidePageNumbersInWeb)
		{
			object[] objArray = new object[13];

			objArray[0] = Range.value;
			objArray[1] = Caption;
			objArray[2] = IncludeLabel;
			objArray[3] = UseHeadingStyles;
			objArray[4] = UpperHeadingLevel;
			objArray[5] = LowerHeadingLevel;
			objArray[6] = UseFields;
			objArray[7] = TableID;
			objArray[8] = RightAlignPageNumbers;
			objArray[9] = IncludePageNumbers;
			objArray[10] = AddedStyles;
			objArray[11] = UseHyperlinks;
			objArray[12] = HidePageNumbersInWeb;

			try
			{
				object objectValue = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, objArray);

				if (objectValue != null)
					return new TableOfFigures(objectValue);
				else 
					return null;
			}
			catch(System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					object objectValue = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);

					if (objectValue != null)
						return new Application(objectValue);
					else
						return null;
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					// Same unboxing rule as the other Creator getters.
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					object objectValue = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);

					if (objectValue != null)
						return objectValue;
					else
						return null;
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
        #region Indexers
		public int Count
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
		#endregion

		public WdTofFormat Format
		{
			get
			{
				try
				{
					// The result is unboxed to int and then cast to WdTofFormat. An enum cast does
					// not validate, so an integer outside the enum's declared members still comes
					// back as a WdTofFormat.
					return (WdTofFormat)((int)this.value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, this.value, null));
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
			set
			{
				try
				{
					// The enum is converted to int for the late-bound setter, mirroring the
					// getter's unboxing path.
					this.value.GetType().InvokeMember("Format", BindingFlags.SetProperty, null, this.value, new object[] { (int)value } );
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public TableOfFigures this[int i]
		{
			get
			{
				try
				{
					// Same indexer pattern as the other classes, wrapped in TableOfFigures without
					// a null check.
					object objectValue = this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i } );

					return new TableOfFigures(objectValue);
				}
				catch(System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

	}
}
