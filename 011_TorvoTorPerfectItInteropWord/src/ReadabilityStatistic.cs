/*
 * Wraps an untyped object and reads its Application, Creator, Parent, Name and Value properties
 * late-bound, by name through reflection on the object's runtime type, so no compile-time
 * reference to that type is needed. Each getter queries the target afresh and caches nothing. A
 * TargetInvocationException is unwrapped, so callers see the exception the target itself threw.
 */
using System;






namespace TorvoTor.PerfectIt.Interop.Word
{
	public class ReadabilityStatistic
	{
		internal object value;

		public ReadabilityStatistic(object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject => value;

		public global::TorvoTor.PerfectIt.Interop.Word.Application Application
		{
			get
			{
				try
				{
					object obj = value.GetType().
						InvokeMember("Application",
						System.Reflection.BindingFlags.GetProperty, null, value, null);

					// A null Application stays null instead of being wrapped in an Application
					// around nothing.
					return obj == null ? null : new global::TorvoTor.PerfectIt.Interop.Word.Application(obj);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public int Creator
		{
			get
			{
				try
				{
					// Unboxing needs the returned object to be exactly a boxed int, and a null
					// result throws here rather than yielding 0.
					return (int)(value.GetType().
						InvokeMember("Creator",
						System.Reflection.BindingFlags.GetProperty, null, value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public object Parent
		{
			get
			{
				try
				{
					object obj = value.GetType().
						InvokeMember("Parent",
						System.Reflection.BindingFlags.GetProperty, null, value, null);

					return obj == null ? null : obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string Name
		{
			get
			{
				try
				{
					object obj = value.GetType().
						InvokeMember("Name",
						System.Reflection.BindingFlags.GetProperty, null, value, null);

					return obj == null ? null : (string)obj;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public float Value
		{
			get
			{
				try
				{
					// The same unboxing rule applies with float, so a boxed double, for example,
					// would throw InvalidCastException.
					return (float)(value.GetType().
						InvokeMember("Value",
						System.Reflection.BindingFlags.GetProperty, null, value, null));
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	} //end ReadabilityStatistic
} //end TorvoTor.PerfectIt.Interop.Word
