namespace TorvoTor.PerfectIt.Interop.Word
{

	/// <summary>
	/// Represents a delegate method that handles
	/// <see cref="M:Microsoft.Office.Interop.Word.ApplicationEvents4_Event.MailMergeBeforeMerge" />
	/// events.
	/// </summary>
	public class ApplicationEvents4_MailMergeBeforeMergeEventHandler
	{
		/// <summary>
		/// Every member forwards to this object by reflection on its runtime type; if it is null,
		/// each call throws NullReferenceException.
		/// </summary>
		internal object value;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ApplicationEvents4_MailMergeBeforeMergeEventHandler" />
		/// class.
		/// </summary>
		/// <param name="value">
		/// The delegate object that handles the event.
		/// </param>
		public ApplicationEvents4_MailMergeBeforeMergeEventHandler ( object value )
		{
			// Stored without any check, so a mismatched object fails only when first used.
			this.value = value;
		}

		/// <summary>Gets the wrapped delegate object.</summary>
		/// <returns>The wrapped delegate object.</returns>
		[global::System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject => value;

		/// <summary>Invokes the wrapped delegate.</summary>
		/// <param name="Doc">
		/// The attached main document.
		/// </param>
		/// <param name="StartRecord">
		/// The number of the first record in the range to be merged.
		/// </param>
		/// <param name="EndRecord">
		/// The number of the last record in the range to be merged.
		/// </param>
		/// <param name="Cancel">
		/// The cancel flag passed to the delegate; on return, the value the delegate set.
		/// </param>
		public void Invoke([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Document Doc, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int StartRecord, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int EndRecord, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref bool Cancel)
		{
			// Positions must match the handler's parameters: document, first record, last record,
			// Cancel. StartRecord and EndRecord go in boxed as int. A null Doc throws here before
			// the handler runs.
			object[] args = new object[4]
			{
				Doc.value,
				StartRecord,
				EndRecord,
				Cancel
			};
			try
			{
				// InvokeMember picks Invoke by name and these four arguments, so changing the
				// handler's signature means changing args to match.
				value.GetType ( ).InvokeMember ( "Invoke", System.Reflection.BindingFlags.InvokeMethod, null, value, args );
				Cancel = ( bool ) args[3];
			}
			catch ( global::System.Reflection.TargetInvocationException ex )
			{
				// Rethrows the handler's exception itself rather than the reflection wrapper, so
				// catch blocks for the handler's exception types still match. A
				// MissingMethodException from the binder is not wrapped and passes through.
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
				// A null result skips the cast and is returned as null.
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
			object[] args1 = new object[1]
			{
				args
			};
			try
			{
				// args becomes the single argument of DynamicInvoke.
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
				// The copy comes from the handler object, not from this wrapper.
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
					// Method is a property, so it is read with GetProperty.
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
					// Null means a static method is behind the handler.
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
