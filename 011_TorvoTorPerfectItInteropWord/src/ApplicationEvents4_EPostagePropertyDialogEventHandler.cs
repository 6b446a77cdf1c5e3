namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Represents a delegate method that handles <see cref="M:Microsoft.Office.Interop.Word.ApplicationEvents4_Event.EPostagePropertyDialog" /> events.
	/// </summary>
	public class ApplicationEvents4_EPostagePropertyDialogEventHandler
	{
		/// <summary>
		/// Every member reaches this object by reflection on its runtime type; null makes them all
		/// throw NullReferenceException.
		/// </summary>
		internal object value;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ApplicationEvents4_EPostagePropertyDialogEventHandler" />
		/// class.
		/// </summary>
		/// <param name="value">
		/// The delegate object that handles the event.
		/// </param>
		public ApplicationEvents4_EPostagePropertyDialogEventHandler ( object value )
		{
			// Stored unchecked; problems with the object appear only on the first forwarded call.
			this.value = value;
		}

		/// <summary>Gets the wrapped delegate object.</summary>
		/// <returns>The wrapped delegate object.</returns>
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject => value;

		/// <summary>Invokes the wrapped delegate.</summary>
		/// <param name="Doc">
		/// The active document.
		/// </param>
		public void Invoke([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Document Doc)
		{
			// The handler receives the document's inner object, not the Document wrapper; a null
			// Doc throws here, before any call.
			object[] args = new object[1]
			{
				Doc.value
			};
			try
			{
				// Bound by the name Invoke and by this one argument, so the handler has to take a
				// single parameter.
				value.GetType ( ).InvokeMember ( "Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args );
			}
			catch ( global::System.Reflection.TargetInvocationException ex )
			{
				// The handler's exception is rethrown without the TargetInvocationException around
				// it. A MissingMethodException from the binder is not caught and reaches the
				// caller as is.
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
				// Returns null for a null result; an array is combined into one Delegate, anything else is cast to Delegate.
				if ( callResult is global::System.Delegate[] list )
					return global::System.Delegate.Combine ( list );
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
			// args is passed whole as DynamicInvoke's only argument.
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
				// The copy is made by the handler object, not by this wrapper.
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
					// Method is a property, hence GetProperty.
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
					// Null for a handler bound to a static method.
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
