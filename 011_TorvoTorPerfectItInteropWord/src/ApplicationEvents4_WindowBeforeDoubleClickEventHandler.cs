namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represents a delegate method that handles Word Application events
	/// <see cref="M:Microsoft.Office.Interop.Word.ApplicationEvents4_Event.WindowBeforeDoubleClick" />
	/// for the specified window.
	/// </summary>
	public class ApplicationEvents4_WindowBeforeDoubleClickEventHandler
	{
		/// <summary>
		/// The handler object; each member looks up its same-named member on this object's runtime
		/// type and calls it. A null value fails every call with NullReferenceException.
		/// </summary>
		internal object value;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ApplicationEvents4_WindowBeforeDoubleClickEventHandler" />
		/// class.
		/// </summary>
		/// <param name="value">
		/// The delegate object that handles the event.
		/// </param>
		public ApplicationEvents4_WindowBeforeDoubleClickEventHandler ( object value )
		{
			// No validation happens here; an object lacking the expected members is detected only
			// when a member is first used, as MissingMethodException.
			this.value = value;
		}

		/// <summary>Gets the wrapped delegate object.</summary>
		/// <returns>The wrapped delegate object.</returns>
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject => value;
		/// <summary>Invokes the wrapped delegate.</summary>
		/// <param name="Sel">
		/// The selection in the window.
		/// </param>
		/// <param name="Cancel">
		/// The cancel flag passed to the delegate; on return, the value the delegate set.
		/// </param>
		public void Invoke([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Selection Sel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref bool Cancel)
		{
			// Sel is unwrapped to its inner object, then Cancel follows; the order must match the
			// handler's signature. A null Sel throws NullReferenceException here.
			object[] args = new object[2]
			{
				Sel.value,
				Cancel
			};
			try
			{
				value.GetType ( ).InvokeMember ( "Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args );
				Cancel = ( bool ) args[1];
			}
			catch ( global::System.Reflection.TargetInvocationException ex )
			{
				// Unwraps the TargetInvocationException added by reflection so the handler's own
				// exception reaches the caller. Exceptions raised by the binder itself are not
				// caught and pass through as thrown.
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
				// Forwards info and context unchanged to the handler's GetObjectData.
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
				// A null result is returned as is; a delegate array is combined into one Delegate.
				return callResult != null ? ( callResult as global::System.Delegate ?? global::System.Delegate.Combine ( ( global::System.Delegate[] ) callResult ) ) : null;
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
				// Clone is called on the handler object, so the copy is of that object, not of
				// this wrapper.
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
					// Null when the handler wraps a static method.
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
