namespace TorvoTor.PerfectIt.Interop.Word
{


    /// <summary>
    /// This class supports the Word application, and is not intended to be called directly from your code.
    /// Represents the method that will handle the MailMergeDataSourceValidate event of the Word Application class.
    /// </summary>
    public class ApplicationEvents4_MailMergeDataSourceValidateEventHandler
    {
#pragma warning disable CS0108
        /// <summary>
        /// Wrapped handler object. Every member forwards to it by reflection on its runtime type,
        /// and nothing here treats it as a typed delegate.
        /// </summary>
        internal object value;
#pragma warning restore CS0108

        /// <summary>
        /// The argument is stored unchecked. A null one fails only later, with
        /// NullReferenceException from the first member that calls GetType on it.
        /// </summary>
        public ApplicationEvents4_MailMergeDataSourceValidateEventHandler(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// This member supports the Word application, and is not intended to be used directly from your code.
        /// Gets the instance of the class that is being wrapped.
        /// </summary>
        /// <value>Instance of the class being wrapped.</value>
        [System.Obsolete( "Unstable API - this may be removed when the API layer is sufficiently complete" )]
        public object VSTOObject => value;

        /// <summary>
        /// This member supports the Word application, and is not intended to be called directly from your code.
        /// Represents the method that will handle the MailMergeDataSourceValidate event of the Word Application class.
        /// </summary>
        /// <param name="Doc"> The Doc parameter.</param>
        /// <param name="Handled"> The Handled parameter; on return, the value the handler set.</param>
        public void Invoke(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        Document Doc,
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.OutAttribute()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        ref bool Handled)
        {
			// Arguments bind by position, so their order has to match the wrapped Invoke. Doc is
			// unwrapped to its inner object, and a null Doc throws NullReferenceException here
			// before the handler runs.
			object[] paramsArray = new object[] { Doc.value, Handled};
			try
			{
				// The member is looked up by name at call time. If the wrapped type has none,
				// InvokeMember throws MissingMethodException, which is not caught and reaches the
				// caller unchanged.
				this.value.GetType().InvokeMember("Invoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
				Handled = (bool)paramsArray[1];
			}
			catch (System.Reflection.TargetInvocationException tie)
			{
				// Reflection wraps whatever the handler throws in TargetInvocationException.
				// Rethrowing the inner exception lets callers catch the handler's own exception
				// type.
				throw tie.InnerException;
			}

		}

        /// <summary>
        /// Passes the serialization request on to the wrapped handler.
        /// </summary>
        /// <param name="info"> The info parameter.</param>
        /// <param name="context"> The context parameter.</param>
        public void GetObjectData(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        System.Runtime.Serialization.SerializationInfo info,
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        System.Runtime.Serialization.StreamingContext context)
        {
			// info and context pass through unchanged, in the order the wrapped GetObjectData
			// takes them.
			object[] paramsArray = new object[] { info, context};
			try
			{
				this.value.GetType().InvokeMember("GetObjectData", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
			}
			catch (System.Reflection.TargetInvocationException tie)
			{
				throw tie.InnerException;
			}

		}

        /// <summary>
        /// Gets the invocation list of the wrapped handler.
        /// </summary>
        public System.Delegate GetInvocationList()
        {
			try
			{
				object returnItem = this.value.GetType().InvokeMember("GetInvocationList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
				return System.Delegate.Combine((System.Delegate[])returnItem);
			}
			catch (System.Reflection.TargetInvocationException tie)
			{
				throw tie.InnerException;
			}

		}

        /// <summary>
        /// Dynamically invokes the wrapped handler.
        /// </summary>
        /// <param name="args"> The args parameter.</param>
        public object DynamicInvoke(
                        [System.Runtime.InteropServices.InAttribute()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                        object args)
        {
			// args becomes the single element of the argument array, so the wrapped DynamicInvoke
			// receives it as one argument.
			object[] paramsArray = new object[] { args};
			try
			{
				return this.value.GetType().InvokeMember("DynamicInvoke", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramsArray);
			}
			catch (System.Reflection.TargetInvocationException tie)
			{
				throw tie.InnerException;
			}

		}

        /// <summary>
        /// Creates a copy of the wrapped handler.
        /// </summary>
        public object Clone()
        {
			try
			{
				return this.value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (System.Reflection.TargetInvocationException tie)
			{
				throw tie.InnerException;
			}

		}

        /// <summary>
        /// Gets the method represented by the wrapped handler.
        /// </summary>
        public System.Reflection.MethodInfo Method
        {
            get
            {
				try
				{
					// GetProperty reads a property instead of calling a method. The result is cast
					// to MethodInfo, so a value of any other type throws InvalidCastException.
					object returnItem = this.value.GetType().InvokeMember("Method", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
					return (System.Reflection.MethodInfo)returnItem;
				}
				catch (System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
            }
        }

        /// <summary>
        /// Gets the instance on which the wrapped handler invokes its method.
        /// </summary>
        public object Target
        {
            get
            {
				try
				{
					// Returned as object without a cast, so a null value passes through.
					return this.value.GetType().InvokeMember("Target", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
				}
				catch (System.Reflection.TargetInvocationException tie)
				{
					throw tie.InnerException;
				}
            }
        }
    }

}
