/*
 * Wraps a late-bound PowerPoint placeholders collection held in value and forwards each member to
 * it by name through reflection's InvokeMember. Object results are wrapped as Shape or
 * Application, while _Index and Parent return the raw object. A TargetInvocationException raised
 * by a call is unwrapped so callers see the target's own exception. Enumeration hands the
 * collection's own enumerator to ShapeEnumerator.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
     public class Placeholders : System.Collections.Generic.IEnumerable<Shape>, System.Collections.IEnumerable
     {
        public System.Collections.Generic.IEnumerator<Shape> GetEnumerator()
        {
            // The target's own GetEnumerator is called late-bound, so iteration order is whatever
            // that object yields.
            return new ShapeEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator",
			                BindingFlags.InvokeMethod, null, this.value, null));
        }

        /// <summary>
        /// Non-generic foreach goes through the generic method, so both forms see the same
        /// sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Set only by the constructor and never null-checked; a null value makes every member
        /// throw NullReferenceException from GetType.
        /// </summary>
        internal object value;

        public Placeholders(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }
		
		public System.Object _Index([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Int32 Index)
		{
				// The argument array has one element, matching the single parameter passed to the
				// target member.
				object[] paramArray = new object[]{Index};
				try
				{
						object result = this.value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, this.value, paramArray);
						if (result != null) 
						{
								return (result);
						} 
						else 
						{
								return null;
						}
				}
				catch (TargetInvocationException tie)
				{
						// Rethrowing the inner exception lets callers catch the target's own error
						// type instead of the reflection wrapper.
						throw tie.InnerException;
				}
		}
		
		public Shape FindByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Index)
		{
				object[] paramArray = new object[]{Index};
				try
				{
						object result = this.value.GetType().InvokeMember("FindByName", BindingFlags.InvokeMethod, null, this.value, paramArray);
						if (result != null) 
						{
								// A null result passes through as null rather than as a Shape, so
								// callers can test for no match.
								return new Shape(result);
						} 
						else 
						{
								return null;
						}
				}
				catch (TargetInvocationException tie)
				{
						throw tie.InnerException;
				}
		}
		
		public int  Count
		{
				get
				{
						try
						{
								// The unboxing cast throws InvalidCastException if the target
								// returns anything but a boxed Int32, and that exception is not
								// caught here.
								return (System.Int32) this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
						}
						catch (TargetInvocationException tie)
						{
								throw tie.InnerException;
						}
				}
		}
		
		public Application Application
		{
				get
				{
						try
						{
								object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
								if (result != null) 
								{
										return new Application(result);
								} 
								else 
								{
										return null;
								}
						}
						catch (TargetInvocationException tie)
						{
								throw tie.InnerException;
						}
				}
		}
		
		public object Parent
		{
				get
				{
						try
						{
								object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
								if (result != null) 
								{
										return (result);
								} 
								else 
								{
										return null;
								}
						}
						catch (TargetInvocationException tie)
						{
								throw tie.InnerException;
						}
				}
		}

        public Shape this[int i]
        {
            get
            {
                try
                {
                    // Unlike FindByName, the result is wrapped in a Shape without a null check.
                    return new Shape(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
