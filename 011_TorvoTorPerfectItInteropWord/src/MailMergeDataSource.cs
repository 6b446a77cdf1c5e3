/*
 * Wraps one late-bound data-source object and forwards methods and properties to it by name with
 * Type.InvokeMember. Methods pack their arguments into an object array in the order the target
 * expects them. Getters either wrap reference results in new wrapper objects, with null passed
 * through as null, or cast and unbox value results. Setters pass the new value as a one-element
 * array. Only the wrapped object is held, so record ranges, flags and query text live entirely in
 * the target. Every forwarded call rethrows the inner exception of a TargetInvocationException so
 * the caller sees the target's own error.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class MailMergeDataSource
	{
		#region Constructor

		/// <summary>
		/// Set once by the constructor and never replaced; it is internal, so other wrappers in
		/// this assembly can read the underlying object directly.
		/// </summary>
		internal object value;
		/// <summary>
		/// There is no null check; a null argument makes each later forwarded member fail with a
		/// NullReferenceException from value.GetType(), outside what the catch blocks handle.
		/// </summary>
		public MailMergeDataSource(object value)
		{
			this.value = value;
		}
		
		#endregion

		#region VSTOObject

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return value; }
		}

		#endregion

		#region Instance methods

		public bool FindRecord2000([In, MarshalAs(UnmanagedType.Struct)] string FindText, [In, MarshalAs(UnmanagedType.Struct)] string Field)
		{
			// The array order must match the target's positional parameters: search text first,
			// then the field.
			object[] paramArray = { 
									 FindText,
									 Field						};

			try
			{
				// The target's return value is unboxed to bool, so a null or non-bool result
				// throws instead of yielding false.
				return (bool)value.GetType().InvokeMember("FindRecord2000", BindingFlags.InvokeMethod, null, value, paramArray);
			}
			catch (System.Reflection.TargetInvocationException comException)
			{
				throw comException.InnerException;
			}
		}

		public bool FindRecord([In, MarshalAs(UnmanagedType.Struct)] string FindText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Field)
		{
			// Field is typed object and goes into the array unchanged, so whatever the caller
			// supplies for it is what the target receives.
			object[] paramArray = { 
									 FindText,
									 Field						};

			try
			{
				return (bool)value.GetType().InvokeMember("FindRecord", BindingFlags.InvokeMethod, null, value, paramArray);
			}
			catch (System.Reflection.TargetInvocationException comException)
			{
				throw comException.InnerException;
			}
		}

		public void SetAllIncludedFlags([In, MarshalAs(UnmanagedType.Struct)] bool Included)
		{
			// A single boolean is boxed into the argument array and applied by the target to all
			// of its records in one call.
			object[] paramArray = { 
									 Included						};

			try
			{
				value.GetType().InvokeMember("SetAllIncludedFlags", BindingFlags.InvokeMethod, null, value, paramArray);
			}
			catch (System.Reflection.TargetInvocationException comException)
			{
				throw comException.InnerException;
			}
		}

		public void SetAllErrorFlags([In, MarshalAs(UnmanagedType.Struct)] bool Invalid, [In, MarshalAs(UnmanagedType.Struct)] string InvalidComment)
		{
			// The flag goes first and the comment second, matching the target's positional order.
			object[] paramArray = { 
									 Invalid,
									 InvalidComment						};

			try
			{
				value.GetType().InvokeMember("SetAllErrorFlags", BindingFlags.InvokeMethod, null, value, paramArray);
			}
			catch (System.Reflection.TargetInvocationException comException)
			{
				throw comException.InnerException;
			}
		}

		public void Close()
		{
			try
			{
				// A null argument array means the target is called with no arguments; any failure
				// surfaces as the target's inner exception.
				value.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException comException)
			{
				throw comException.InnerException;
			}
		}

		#endregion
		#region Instance properties

		public Application Application
		{
			get
			{

				try
				{
					// A new Application wrapper is built on every read, so wrapper instances from
					// two reads are not reference-equal.
					object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return new Application(returnItem);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{

				try
				{
					// Unboxed straight to int; a null or non-int result throws
					// NullReferenceException or InvalidCastException.
					return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{

				try
				{
					// The raw parent object is returned without a wrapper; both branches hand back
					// returnItem, so a null stays null.
					object returnItem = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return returnItem;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public string Name
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return (string)returnItem;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public string HeaderSourceName
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("HeaderSourceName", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						// The cast throws InvalidCastException if the target returns a non-string.
						return (string)returnItem;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public WdMailMergeDataSource Type
		{
			get
			{

				try
				{
					// The boxed result is unboxed directly to the enum, so a null result throws
					// rather than producing a default enum value.
					return (WdMailMergeDataSource)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public WdMailMergeDataSource HeaderSourceType
		{
			get
			{

				try
				{
					// Read-only here: like Type, it is unboxed straight to the enum with no null
					// fallback.
					return (WdMailMergeDataSource)value.GetType().InvokeMember("HeaderSourceType", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public string ConnectString
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("ConnectString", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return (string)returnItem;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public string QueryString
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("QueryString", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return (string)returnItem;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
			set
			{

				try
				{
					// Inside a setter, value is the incoming string, so the wrapped object must be
					// reached as this.value; dropping the this. prefix would call GetType on the
					// string instead.
					this.value.GetType().InvokeMember("QueryString", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public WdMailMergeActiveRecord ActiveRecord
		{
			get
			{

				try
				{
					// The getter unboxes the target's result to the enum, while the setter below
					// sends an int.
					return (WdMailMergeActiveRecord)value.GetType().InvokeMember("ActiveRecord", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
			set
			{

				try
				{
					// The enum is cast to int before boxing, so the target receives a plain
					// integer rather than a boxed enum of this assembly's type.
					this.value.GetType().InvokeMember("ActiveRecord", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public int FirstRecord
		{
			get
			{

				try
				{
					// The getter unboxes the target's int; the setter forwards the caller's int
					// unchanged, so no range checks are made here.
					return (int)value.GetType().InvokeMember("FirstRecord", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
			set
			{

				try
				{
					// The integer is boxed and passed as is, and any rejection comes back as the
					// target's own exception.
					this.value.GetType().InvokeMember("FirstRecord", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public int LastRecord
		{
			get
			{

				try
				{
					// Paired with FirstRecord, the same pass-through rules apply: no bounds or
					// ordering check between the two values is done in this class.
					return (int)value.GetType().InvokeMember("LastRecord", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
			set
			{

				try
				{
					this.value.GetType().InvokeMember("LastRecord", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public MailMergeFieldNames FieldNames
		{
			get
			{

				try
				{
					// Each read wraps the returned collection in a new MailMergeFieldNames, and a
					// null result is returned as null.
					object returnItem = value.GetType().InvokeMember("FieldNames", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return new MailMergeFieldNames(returnItem);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public MailMergeDataFields DataFields
		{
			get
			{

				try
				{
					// Each read wraps the returned collection in a new MailMergeDataFields, and a
					// null result is returned as null.
					object returnItem = value.GetType().InvokeMember("DataFields", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return new MailMergeDataFields(returnItem);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public int RecordCount
		{
			get
			{

				try
				{
					// The count is read fresh from the target each time; it is not cached in this
					// wrapper.
					return (int)value.GetType().InvokeMember("RecordCount", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public bool Included
		{
			get
			{

				try
				{
					return (bool)value.GetType().InvokeMember("Included", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
			set
			{

				try
				{
					// The bool is boxed into a one-element array; this.value is the wrapped
					// object, while value is the new flag.
					this.value.GetType().InvokeMember("Included", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public bool InvalidAddress
		{
			get
			{

				try
				{
					return (bool)value.GetType().InvokeMember("InvalidAddress", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
			set
			{

				try
				{
					// This uses the same pattern as Included: the getter unboxes to bool, and the
					// setter boxes the caller's value.
					this.value.GetType().InvokeMember("InvalidAddress", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public string InvalidComments
		{
			get
			{

				try
				{
					object returnItem = value.GetType().InvokeMember("InvalidComments", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return (string)returnItem;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
			set
			{

				try
				{
					// A null string is placed in the array unchanged, so the target decides how to
					// treat it.
					this.value.GetType().InvokeMember("InvalidComments", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public MappedDataFields MappedDataFields
		{
			get
			{

				try
				{
					// A new MappedDataFields wrapper is created per read, and a null result is
					// returned as null.
					object returnItem = value.GetType().InvokeMember("MappedDataFields", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return new MappedDataFields(returnItem);
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}

		public string TableName
		{
			get
			{

				try
				{
					// The property is read-only here, so no setter is forwarded; a non-string
					// result throws InvalidCastException.
					object returnItem = value.GetType().InvokeMember("TableName", BindingFlags.GetProperty, null, value, null);

					if (returnItem != null)
					{
						return (string)returnItem;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException comException)
				{
					throw comException.InnerException;
				}
			}
		}
		#endregion
	}
}
