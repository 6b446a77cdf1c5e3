namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// The ConditionalStyle object represents a single applied conditional style (one of 13 possible) within an application of a table style to a table.
	/// </summary>
	public class ConditionalStyle
	{
		/// <summary>
		/// Late-bound COM object this wrapper forwards every call to. It is not checked for null.
		/// </summary>
		internal object value;
		public ConditionalStyle(object value)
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
						// The parent is returned unwrapped as a plain object.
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
		/// Returns a single Shading object that represents shading patterns for the specified setup condition.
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
						// A wrapper over the live COM shading. Changes made through it act on this
						// condition directly, because there is no setter.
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
		/// Returns a single Borders object that represents the borders for the specified setup condition.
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
					// Unwraps the Borders argument to its COM object. A null argument throws
					// NullReferenceException before the call.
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
					// Unboxes to float, so a boxed double from the COM side would throw
					// InvalidCastException.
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
		/// Returns a single ParagraphFormat object that represents the paragraph formatting properties for a conditional style.
		/// </summary>
		public ParagraphFormat ParagraphFormat
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("ParagraphFormat", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (retVal != null)
					{
						return new ParagraphFormat(retVal);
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
					// Passes the inner COM object of the ParagraphFormat wrapper. A null argument
					// throws NullReferenceException before the call.
					this.value.GetType().InvokeMember("ParagraphFormat", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // ParagraphFormat
		/// <summary>
		/// Returns a single Font object that represents the font formatting properties for a conditional style.
		/// </summary>
		public Font Font
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (retVal != null)
					{
						return new Font(retVal);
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
					// Passes the inner COM object of the Font wrapper. A null argument throws
					// NullReferenceException before the call.
					this.value.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value.value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Font
	}
}
