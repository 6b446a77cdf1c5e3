namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// The MappedDataField object represents a merge area field in a main document that is mapped to a data field in the data source associated with that main document. The MappedDataField object is a member of the MappedDataFields collection.
	/// </summary>
	public class MappedDataField
	{
		/// <summary>
		/// Late-bound COM object this wrapper forwards every call to. It is not checked for null.
		/// </summary>
		internal object value;
		public MappedDataField(object value)
		{
			this.value = value;
		}
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		/// <summary>
		/// Returns the top-level Application object.
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Application", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (retVal != null)
					{
						return new Application(retVal);
					}
				return null;
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Application
		/// <summary>
		/// Returns a 32-bit integer that indicates the application in which the specified object was created.
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Creator", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Unboxes directly to int, so a result of any other boxed type throws
					// InvalidCastException.
					return (int)retVal;
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Creator
		/// <summary>
		/// Returns an object that represents the parent object of the specified object.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Parent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// The parent is returned unwrapped as a plain object.
					if (retVal != null)
					{
						return retVal;
					}
				return null;
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Parent
		/// <summary>
		/// Returns the index number of the specifed mapped data field object.
		/// </summary>
		public int Index
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Index", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					return (int)retVal;
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Index
		/// <summary>
		/// Returns the name of the field in the data source that the mapped data field is mapped to.
		/// </summary>
		public string DataFieldName
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("DataFieldName", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// A null result is returned as null. An unmapped field is described above as
					// yielding an empty string, not null.
					if (retVal != null)
					{
						return (string)retVal;
					}
				return null;
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // DataFieldName
		/// <summary>
		/// Returns the name of the merge area field in the main document that has been mapped.
		/// </summary>
		public string Name
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Name", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (retVal != null)
					{
						return (string)retVal;
					}
				return null;
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Name
		/// <summary>
		/// Returns the contents of the mapped data field.
		/// </summary>
		public string Value
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Value", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (retVal != null)
					{
						// A cast rather than a conversion, so a non-string field content would
						// throw InvalidCastException.
						return (string)retVal;
					}
				return null;
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Value
		/// <summary>
		/// Returns the field number of the field specified in the DataFieldName property. If there is no data field mapped to a merge area field, the read-only DataFieldIndex property will return the index number associated with a blank data field string (""). However, the actual DataFieldName property will return the empty string (""). The index number of the blank data field will be one greater than the number of data fields detected in the main document's associated data source. For example, if there are four (4) data fields in the associated data source and a data field is NOT mapped to a merge area field in the main document, the DataFieldIndex property of the associated MappedDataField object would be five (5).
		/// </summary>
		public int DataFieldIndex
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("DataFieldIndex", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// For an unmapped field, this is one past the data source field count. For
					// example, with 4 data fields it is 5.
					return (int)retVal;
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					// Only "this.value" names the COM object here, because "value" is the new
					// index being set.
					this.value.GetType().InvokeMember("DataFieldIndex", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // DataFieldIndex
	}
}
