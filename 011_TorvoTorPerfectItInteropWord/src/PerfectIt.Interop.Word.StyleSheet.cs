namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// The StyleSheet object represents a style sheet linked to a document. The StyleSheet object is a member of the StyleSheets collection.
	/// </summary>
	public class StyleSheet
	{
		/// <summary>
		/// Late-bound COM object this wrapper forwards every call to. The constructor does not
		/// check it for null, so a null here fails on the first member access with a
		/// NullReferenceException.
		/// </summary>
		internal object value;
		public StyleSheet(object value)
		{
			this.value = value;
		}
		/// <summary>
		/// Exposes the wrapped COM object directly, so callers can reach members this wrapper does
		/// not cover.
		/// </summary>
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		/// <summary>
		/// Changes the precedence of the style sheet among the attached style sheets.
		/// </summary>
		/// <param name="Precedence"></param>
		public void Move([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] WdStyleSheetPrecedence Precedence)
		{
			// The enum is boxed as a plain int because late binding passes arguments as variants,
			// and the COM side expects an integer constant rather than a managed enum type.
			object[] parameters = new object[] {
				(int)Precedence,
			};
			try
			{
				// Binding is by name at run time, so a member missing from the installed office
				// version surfaces as a MissingMethodException here rather than at compile time.
				value.GetType().InvokeMember("Move", global::System.Reflection.BindingFlags.InvokeMethod, null, value, parameters);
			}
			catch (global::System.Reflection.TargetInvocationException targetInvocationException)
			{
				// Rethrows the COM-side exception in place of the reflection wrapper so callers
				// see the real error. The stack trace restarts at this line.
				throw targetInvocationException.InnerException;
			}
		} // Move
		/// <summary>
		/// Removes the style sheet from the attached style sheets.
		/// </summary>
		public void Delete()
		{

			try
			{
				// A null argument array means the member is called with no arguments.
				value.GetType().InvokeMember("Delete", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
			}
			catch (global::System.Reflection.TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}

		} // Delete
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
					// A null result from the COM side is passed on as null rather than wrapped, so
					// callers must check before use.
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
		/// Returns a 32-bit integer that indicates the application in which the style sheet was created.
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
					if (retVal != null)
					{
						// The parent is returned unwrapped, because its type depends on where the
						// style sheet sits.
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
		/// Returns the full path and file name of the specified style sheet.
		/// </summary>
		public string FullName
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("FullName", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
		} // FullName
		/// <summary>
		/// Returns the index location of the specified style sheet. The index is the position of the style sheet in the pool of attached style sheets.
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
		/// Returns the file name of the template to which the specified style sheet is attached.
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
		/// Returns the location of the specified style sheet.
		/// </summary>
		public string Path
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Path", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
		} // Path
		/// <summary>
		/// Returns or sets the way the style sheet is linked to the document.
		/// </summary>
		public WdStyleSheetLinkType Type
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Type", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
					// The COM side returns the enum as a boxed int, so it is unboxed to int first
					// and then converted. Casting the object straight to the enum type would
					// throw.
					return (WdStyleSheetLinkType)(int)retVal;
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
					// Inside a setter, "value" is the incoming argument, so "this.value" is needed
					// to reach the wrapped COM object.
					this.value.GetType().InvokeMember("Type", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Type
		/// <summary>
		/// Sets or returns a String that represents the title specified by the HTML TITLE tag for an HTML style sheet. 
		/// </summary>
		public string Title
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Title", global::System.Reflection.BindingFlags.GetProperty, null, value, null);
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
			set
			{
				try
				{
					// The string is passed as is, so a null title is forwarded to the COM side
					// unchanged.
					this.value.GetType().InvokeMember("Title", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (global::System.Reflection.TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		} // Title
	}
}
