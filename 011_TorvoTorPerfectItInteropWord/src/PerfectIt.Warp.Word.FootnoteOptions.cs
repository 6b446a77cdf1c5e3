namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// The FootnoteOptions object represents the options for footnotes and endnotes in the specified document or template.
	/// </summary>
	public class FootnoteOptions
	{
		/// <summary>
		/// Late-bound COM object this wrapper forwards every call to. It is not checked for null.
		/// </summary>
		internal object value;
		public FootnoteOptions(object value)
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
					if (retVal != null)
					{
						// The parent is returned unwrapped, because its type depends on the owning
						// document or template.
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
		/// Sets or returns a WdFootnoteLocation constant that represents the location of footnotes. 
		/// </summary>
		public WdFootnoteLocation Location
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Location", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// The location comes back as a boxed int and is converted to the enum in two
					// steps.
					return (WdFootnoteLocation)(int)retVal;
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
					// location.
					this.value.GetType().InvokeMember("Location", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Location
		/// <summary>
		/// Returns or sets a value that represents how footnotes are numbered. 
		/// </summary>
		public WdNoteNumberStyle NumberStyle
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("NumberStyle", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Any int is converted to the enum, so a constant with no named member passes
					// through unchecked.
					return (WdNoteNumberStyle)(int)retVal;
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
					this.value.GetType().InvokeMember("NumberStyle", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // NumberStyle
		/// <summary>
		/// Sets or returns a value that represents the first number or letter in a sequence of footnotes. 
		/// </summary>
		public int StartingNumber
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("StartingNumber", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					// The starting number is forwarded without a range check, so invalid values
					// fail inside the COM call.
					this.value.GetType().InvokeMember("StartingNumber", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // StartingNumber
		/// <summary>
		/// Sets or returns a WdNumberingRule constant that represents the numbering method for footnotes. 
		/// </summary>
		public WdNumberingRule NumberingRule
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("NumberingRule", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					return (WdNumberingRule)(int)retVal;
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
					// The numbering rule is sent as int, matching the constant the COM property
					// expects.
					this.value.GetType().InvokeMember("NumberingRule", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // NumberingRule
		/// <summary>
		/// Sets or returns a value that represents the number of columns in which footnotes are displayed. 
		/// </summary>
		public int LayoutColumns
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("LayoutColumns", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					// The column count is forwarded unchecked, so any validation happens on the
					// COM side.
					this.value.GetType().InvokeMember("LayoutColumns", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // LayoutColumns
	}
}
