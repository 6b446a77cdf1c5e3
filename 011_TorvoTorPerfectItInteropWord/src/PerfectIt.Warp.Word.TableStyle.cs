namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// The TableStyle object represents the table formatting properties for a particular table style in a document. TableStyle is a member of the TableStyles collection.
	/// </summary>
	public class TableStyle
	{
		/// <summary>
		/// Late-bound COM object this wrapper forwards every call to. It is not checked for null.
		/// </summary>
		internal object value;
		public TableStyle(object value)
		{
			this.value = value;
		}
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		/// <summary>
		/// Returns a single ConditionalStyle object that represents the conditional formatting for the specified table style for the given WdConditionCode constant condition type.
		/// </summary>
		/// <param name="ConditionCode"></param>
		public ConditionalStyle Condition([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] WdConditionCode ConditionCode)
		{
			// The condition code is boxed as a plain int so the late-bound call receives an
			// integer constant.
			object[] parameters = new object[] {
				(int)ConditionCode,
			};
			try
			{
				// Each call returns a fresh wrapper, so two calls with the same code give distinct
				// wrapper instances.
				object retVal = value.GetType().InvokeMember("Condition", global::System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
				if (retVal != null)
				{
					return new ConditionalStyle(retVal);
				}
			return null;
			}
			catch (global::System.Reflection.TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		} // Condition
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
		/// True if the application can break a large table between two pages.
		/// </summary>
		public bool AllowPageBreaks
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("AllowPageBreaks", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Unboxes directly to bool, so any other boxed type throws
					// InvalidCastException.
					return (bool)retVal;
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
					this.value.GetType().InvokeMember("AllowPageBreaks", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // AllowPageBreaks
		/// <summary>
		/// Returns a single Borders object that represents the borders for the specified table style formatting.
		/// </summary>
		public Borders Borders
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (retVal != null)
					{
						return new Borders(retVal);
					}
				return null;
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
					// Passes the inner COM object of the given Borders wrapper, not the wrapper
					// itself. A null Borders throws NullReferenceException here, before the COM
					// call.
					this.value.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Borders
		/// <summary>
		/// Returns or sets a value that represents the amount of space (in points) between the bottom edge of a table cell and the cell content for the specified table style.
		/// </summary>
		public float BottomPadding
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("BottomPadding", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Unboxes to float, so the COM side must return a single-precision value. A
					// boxed double would throw InvalidCastException.
					return (float)retVal;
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
					this.value.GetType().InvokeMember("BottomPadding", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // BottomPadding
		/// <summary>
		/// Returns or sets a value that represents the amount of space (in points) between the left edge of a table cell and the cell content for the specified table style.
		/// </summary>
		public float LeftPadding
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("LeftPadding", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					return (float)retVal;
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
					this.value.GetType().InvokeMember("LeftPadding", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // LeftPadding
		/// <summary>
		/// Returns or sets a value that represents the amount of space (in points) between the top edge of a table cell and the cell content for the specified table style.
		/// </summary>
		public float TopPadding
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("TopPadding", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					return (float)retVal;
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
					this.value.GetType().InvokeMember("TopPadding", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // TopPadding
		/// <summary>
		/// Returns or sets a value that represents the amount of space (in points) between the right edge of a table cell and the cell content for the specified table style.
		/// </summary>
		public float RightPadding
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("RightPadding", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					return (float)retVal;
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
					this.value.GetType().InvokeMember("RightPadding", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // RightPadding
		/// <summary>
		/// Returns or sets the row alignment of tables formatted with the specified table style.
		/// </summary>
		public WdRowAlignment Alignment
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Alignment", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// The row alignment comes back as a boxed int and is converted to the enum in
					// two steps.
					return (WdRowAlignment)(int)retVal;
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
					// The enum is sent as int to match the integer constant the COM property
					// expects.
					this.value.GetType().InvokeMember("Alignment", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Alignment
		/// <summary>
		/// Returns or sets the amount of space (in points) between the table and the surrounding text. This property can be set to 0 (zero) or any value greater than the value of the LeftPadding property. The maximum value of this property is 22 inches.
		/// </summary>
		public float Spacing
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Spacing", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Unboxes to float. The documented range of 0, or above LeftPadding, up to 22
					// inches is enforced only by the COM side.
					return (float)retVal;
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
					// No range check here, so an out-of-range spacing fails only inside the COM
					// call.
					this.value.GetType().InvokeMember("Spacing", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Spacing
		/// <summary>
		/// Returns or sets the reading order and alignment for the specified table. Only applicable in a bi-directional version.
		/// </summary>
		public WdTableDirection TableDirection
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("TableDirection", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					return (WdTableDirection)(int)retVal;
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
					this.value.GetType().InvokeMember("TableDirection", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // TableDirection
		/// <summary>
		/// True if the application can break a large table between two pages.
		/// </summary>
		public int AllowBreakAcrossPage
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("AllowBreakAcrossPage", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Unlike AllowPageBreaks, this member is typed int, so the COM flag value is
					// returned as a raw number.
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
					// The int is forwarded unchanged, with no mapping to a boolean.
					this.value.GetType().InvokeMember("AllowBreakAcrossPage", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // AllowBreakAcrossPage
		/// <summary>
		/// Retrieves and sets the left indent, in points, of the specified table style. The default is 0. Use the Alignment property to change alignment. 
		/// </summary>
		public float LeftIndent
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("LeftIndent", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					return (float)retVal;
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
					this.value.GetType().InvokeMember("LeftIndent", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // LeftIndent
		/// <summary>
		/// Returns a single Shading object that represents character, paragraph, or table shading.
		/// </summary>
		public Shading Shading
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Shading", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (retVal != null)
					{
						// Shading has no setter here, so changes go through the returned object.
						return new Shading(retVal);
					}
				return null;
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Shading
		/// <summary>
		/// Returns or sets the number of banding rows for the specified table style.
		/// </summary>
		public int RowStripe
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("RowStripe", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// The banding row count is a raw int with no range check on either side of the
					// call.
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
					this.value.GetType().InvokeMember("RowStripe", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // RowStripe
		/// <summary>
		/// Retrieves and sets the number of banding columns for the specified table style.
		/// </summary>
		public int ColumnStripe
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("ColumnStripe", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("ColumnStripe", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // ColumnStripe
	}
}
