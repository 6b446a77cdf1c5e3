/*
 * Wraps a late-bound chart category object and reads or writes its Parent, Name and IsFiltered
 * members by name through reflection. Object and string getters return null for a null result, and
 * any TargetInvocationException is replaced by its inner exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class ChartCategory
	{
		internal Object value;

		public ChartCategory(Object value)
		{
			this.value = value;
		}

		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
		public object VSTOObject => value;

		public object Parent
		{
			get
			{
				try
				{
					var retVal = this.value.GetType().InvokeMember("Parent",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);

					if (retVal != null)
					{
						return retVal;
					}
					return null;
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
					var retVal = this.value.GetType().InvokeMember("Name",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);

					if (retVal != null)
					{
						return (string)retVal;
					}
					return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool IsFiltered
		{
			get
			{
				try
				{
					// In the getter, value is the wrapped field; the result is unboxed to bool, so
					// a null result throws NullReferenceException.
					return (bool)value.GetType().InvokeMember("IsFiltered",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			set
			{
				try
				{
					// Inside this setter, value in the argument array is the bool being assigned,
					// which hides the field; only this.value names the wrapped object.
					this.value.GetType().InvokeMember("IsFiltered",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new Object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}		
	}
}
