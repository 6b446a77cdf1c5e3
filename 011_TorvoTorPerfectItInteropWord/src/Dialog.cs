/*
 * Wraps a Word dialog held as a plain object and reaches each of its members by name through
 * reflection, not through a compile-time interface. Every method and property calls InvokeMember
 * on the wrapped object's runtime type. It then casts the result, wraps it in another wrapper
 * class, or returns it raw. The only state is the single reference set by the constructor.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	public class Dialog
	{
		#pragma warning disable 0169
		/// <summary>
		/// The wrapped dialog; every member dispatches through it, so it must be non-null or the
		/// first GetType call throws NullReferenceException.
		/// </summary>
		internal object value;
		#pragma warning restore 0169

		/// <summary>
		/// Stores the reference with no null or type check; a wrong object only shows up later,
		/// when a member call fails.
		/// </summary>
		public Dialog(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Exposes the raw wrapped object for members this class does not forward; the Obsolete
		/// attribute makes each use raise a compiler warning.
		/// </summary>
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return this.value; }
		}

		/// <summary>
		/// TimeOut goes unchanged as the only element of the argument array, and the result is
		/// unboxed to int, so a null or non-int return throws instead of yielding zero.
		/// </summary>
		public int Show([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object TimeOut)
		{
			object[] paramsArray = new object[1];
			paramsArray[0] = TimeOut;
			try
			{
				return (int)(this.value.GetType().InvokeMember("Show", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray));
			}
			catch (global::System.Reflection.TargetInvocationException tie)
			{
				// Rethrowing the inner exception replaces the reflection wrapper with the dialog's
				// own error, so callers can catch it by its real type.
				throw tie.InnerException;
			}
		}

		public int Display([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object TimeOut)
		{
			object[] paramsArray = new object[1];
			paramsArray[0] = TimeOut;
			try
			{
				return (int)(this.value.GetType().InvokeMember("Display", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray));
			}
			catch (global::System.Reflection.TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
		}

		/// <summary>
		/// Executes the corresponding built-in method for the dialog box.
		/// </summary>
		public void Execute()
		{
			try
			{
				// A null argument array invokes the member with no arguments.
				this.value.GetType().InvokeMember("Execute", global::System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (global::System.Reflection.TargetInvocationException tie)
			{
				throw tie.InnerException;
			}
		}

		public void Update()
		{
			try
			{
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
					// A null result stays null instead of becoming a wrapper around null;
					// otherwise every read builds a new Application wrapper, so two reads never
					// return the same instance.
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
					// Direct unboxing assumes the member returns a boxed Int32.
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
					// Parent is handed back unwrapped; both branches of the check return res
					// unchanged.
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
		/// The tab that is active when the dialog box first appears.
		/// </summary>
		public Word.WdWordDialogTab DefaultTab
		{
			get
			{
				try
				{
					// Unboxes to int, then casts to WdWordDialogTab; enum casts do not validate,
					// so a number with no named member still comes back as that value.
					return (TorvoTor.PerfectIt.Interop.Word.WdWordDialogTab)(int)(this.value.GetType().InvokeMember("DefaultTab", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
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
					// The enum goes out as a plain int, so the wrapped object receives a number
					// rather than this assembly's enum type.
					this.value.GetType().InvokeMember("DefaultTab", global::System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The type of dialog box.
		/// </summary>
		public Word.WdWordDialog Type
		{
			get
			{
				try
				{
					return (TorvoTor.PerfectIt.Interop.Word.WdWordDialog)(int)(this.value.GetType().InvokeMember("Type", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
		/// <summary>
		/// The name of the command associated with the dialog box.
		/// </summary>
		public string CommandName
		{
			get
			{
				try
				{
					object res = this.value.GetType().InvokeMember("CommandName", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					// A null result passes through as null; a non-null result that is not a string
					// throws InvalidCastException.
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
		}
		/// <summary>
		/// The ID of the command bar associated with the dialog box.
		/// </summary>
		public int CommandBarId
		{
			get
			{
				try
				{
					return (int)(this.value.GetType().InvokeMember("CommandBarId", global::System.Reflection.BindingFlags.GetProperty, null, this.value, null));
				}
				catch (global::System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
			}
		}
	}
}
