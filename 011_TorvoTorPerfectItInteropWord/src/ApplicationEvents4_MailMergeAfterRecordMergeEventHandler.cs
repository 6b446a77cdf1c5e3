namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represents a delegate method that handles
	/// <see
	/// cref="M:Microsoft.Office.Interop.Word.ApplicationEvents4_Event.MailMergeAfterRecordMerge" />
	/// events.
	/// </summary>
	public class ApplicationEvents4_MailMergeAfterRecordMergeEventHandler
	{
		/// <summary>
		/// The handler object; each member calls its same-named member on this object's runtime
		/// type. A null value throws NullReferenceException on every call.
		/// </summary>
		internal object value;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ApplicationEvents4_MailMergeAfterRecordMergeEventHandler" />
		/// class.
		/// </summary>
		/// <param name="value">
		/// The delegate object that handles the event.
		/// </param>
		public ApplicationEvents4_MailMergeAfterRecordMergeEventHandler ( object value )
		{
			// Not checked here; an unsuitable object is found only on the first call through the
			// wrapper.
			this.value = value;
		}

		/// <summary>Gets the wrapped delegate object.</summary>
		/// <returns>The wrapped delegate object.</returns>
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject => value;

		/// <summary>Invokes the wrapped delegate.</summary>
		/// <param name="Doc">
		/// The attached main document.
		/// </param>
		public void Invoke([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Document Doc)
		{
			// Only the document's inner object is passed on; a null Doc throws before the handler
			// is reached.
			object[] args = new object[1]
			{
				Doc.value
			};
			try
			{
				// Binds by the name Invoke and this single argument, so the handler must accept
				// exactly one.
				value.GetType ( ).InvokeMember ( "Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args );
			}
			catch ( global::System.Reflection.TargetInvocationException ex )
			{
				// Callers see the handler's own exception, not the TargetInvocationException that
				// reflection wraps it in. Binder errors are not wrapped and are left to propagate.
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
				// info and context go to the handler's GetObjectData unchanged.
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
				// Null stays null; an array of delegates is combined into one Delegate.
				if ( callResult is global::System.Delegate[] list )
				{
					return global::System.Delegate.Combine ( list );
				}
				return callResult != null ? ( global::System.Delegate ) callResult : null;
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
				// The whole args object is the one argument handed to DynamicInvoke.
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
					// Read with GetProperty because Method is a property.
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
					// Null when the handler wraps a static method.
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
