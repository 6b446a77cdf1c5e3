namespace TorvoTor.PerfectIt.Interop.Word
{

	/// <summary>
	/// Represents a delegate method that handles
	/// Word Application events <see cref="M:Microsoft.Office.Interop.Word.ApplicationEvents4_Event.WindowSelectionChange" />
	/// for the specified window.
	/// </summary>
	public class ApplicationEvents4_WindowSelectionChangeEventHandler
	{
		/// <summary>
		/// Every member forwards to this object by reflection on its runtime type, so any object
		/// with matching members works; a null here makes each call fail with
		/// NullReferenceException at GetType.
		/// </summary>
		internal object value;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ApplicationEvents4_WindowSelectionChangeEventHandler" />
		/// class.
		/// </summary>
		/// <param name="value">
		/// The delegate object that handles the event.
		/// </param>
		public ApplicationEvents4_WindowSelectionChangeEventHandler ( object value )
		{
			// Stored as given, with no null or type check, so a wrong object is only noticed on
			// the first forwarded call.
			this.value = value;
		}

		/// <summary>Gets the wrapped delegate object.</summary>
		/// <returns>The wrapped delegate object.</returns>
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject => value;
		/// <summary>Invokes the wrapped delegate.</summary>
		/// <param name="Sel">
		/// The selection inside the window.
		/// </param>
		public void Invoke([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Selection Sel)
		{
			// The wrapper's inner object is passed, not the Selection itself; a null Sel throws
			// here before the handler runs.
			object[] args = new object[1]
			{
				Sel.value
			};
			try
			{
				// InvokeMethod binds by name and by these arguments, so args must match the
				// handler's parameters in number and order.
				value.GetType ( ).InvokeMember ( "Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args );
			}
			catch ( global::System.Reflection.TargetInvocationException ex )
			{
				// Reflection wraps whatever the handler throws; rethrowing the inner exception
				// gives callers the handler's own exception type. Binder errors such as
				// MissingMethodException are not wrapped and pass through unchanged.
				throw ex.InnerException;
			}
		}

		/// <summary>Calls <c>GetObjectData</c> on the wrapped delegate.</summary>
		/// <param name="info">The serialization data.</param>
		/// <param name="context">The streaming context.</param>
		public void GetObjectData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.SerializationInfo info, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] global::System.Runtime.Serialization.StreamingContext context)
		{
			object[] args = new object[2]
			{
				info,
				context
			};
			try
			{
				value.GetType ( ).InvokeMember ( "GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, value, args );
			}
			catch ( global::System.Reflection.TargetInvocationException ex )
			{
				throw ex.InnerException;
			}
		}

		/// <summary>Gets the invocation list of the wrapped delegate.</summary>
		/// <returns>
		/// The invocation list of the wrapped delegate, or <see langword="null" />.
		/// </returns>
		public global::System.Delegate GetInvocationList ( )
		{
			try
			{
				object callResult = value.GetType ( ).InvokeMember ( "GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, value, null );
				// A null result is returned as null rather than cast.
				return callResult != null ? global::System.Delegate.Combine ( ( global::System.Delegate[] ) callResult ) : null;
			}
			catch ( global::System.Reflection.TargetInvocationException ex )
			{
				throw ex.InnerException;
			}
		}

		/// <summary>Dynamically invokes the wrapped delegate.</summary>
		/// <param name="args">The parameters to pass to the delegate.</param>
		/// <returns>The object that the delegate method returns.</returns>
		public object DynamicInvoke ( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object args )
		{
			// The caller's args is wrapped as the one argument of DynamicInvoke.
			object[] args1 = new object[1]
			{
				args
			};
			try
			{
				object callResult = value.GetType ( ).InvokeMember ( "DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args1 );
				return callResult != null ? callResult : null;
			}
			catch ( global::System.Reflection.TargetInvocationException ex )
			{
				throw ex.InnerException;
			}
		}

		/// <summary>Gets a copy of the wrapped delegate.</summary>
		/// <returns>The copy, or <see langword="null" />.</returns>
		public object Clone ( )
		{
			try
			{
				object callResult = value.GetType ( ).InvokeMember ( "Clone", System.Reflection.BindingFlags.InvokeMethod, null, value, null );
				return callResult != null ? callResult : null;
			}
			catch ( global::System.Reflection.TargetInvocationException ex )
			{
				throw ex.InnerException;
			}
		}

		/// <summary>Gets the method represented by the wrapped delegate.</summary>
		/// <returns>The method represented by the wrapped delegate.</returns>
		public global::System.Reflection.MethodInfo Method
		{
			get
			{
				try
				{
					// Read with GetProperty, since Method is a property, not a method.
					object callResult = value.GetType ( ).InvokeMember ( "Method", System.Reflection.BindingFlags.GetProperty, null, value, null );
					return callResult != null ? ( global::System.Reflection.MethodInfo ) callResult : null;
				}
				catch ( global::System.Reflection.TargetInvocationException ex )
				{
					throw ex.InnerException;
				}
			}
		}

		/// <summary>Gets the class instance on which the wrapped delegate invokes the instance method.</summary>
		/// <returns>
		/// An object on which the wrapped delegate invokes the instance method, or null if the
		/// delegate represents a static method.
		/// </returns>
		public object Target
		{
			get
			{
				try
				{
					object callResult = value.GetType ( ).InvokeMember ( "Target", System.Reflection.BindingFlags.GetProperty, null, value, null );
					return callResult != null ? callResult : null;
				}
				catch ( global::System.Reflection.TargetInvocationException ex )
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
