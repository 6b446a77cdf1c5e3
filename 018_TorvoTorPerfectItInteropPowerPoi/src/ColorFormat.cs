/*
 * Wraps one object and exposes its color members by forwarding each property access, other than
 * VSTOObject, to the same-named member through a reflection InvokeMember call resolved by name at
 * run time. The only state is the wrapped object, set once by the constructor, so every getter and
 * setter acts on that one instance. Errors raised inside the target arrive wrapped in
 * TargetInvocationException, and each forwarding member rethrows the inner exception so callers
 * see the target's own error. Getters for value types unbox the result directly, so a null or
 * differently typed result throws at the cast.
 */
using System;
using Microsoft.Office.Core;
using System.Reflection;

//PowerPoint API Wrappers
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class ColorFormat
	{
		/// <summary>
		/// The wrapped object that every member forwards to; if it is null, every forwarding member
		/// throws NullReferenceException at value.GetType().
		/// </summary>
		internal object value;

		public ColorFormat(object value)
		{
			this.value = value;
		}

		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently" +
			" complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public object Application
		{
			get
			{
				try
				{
					// Object results are returned as received, with no wrapper, and a null result
					// comes back as null.
					object ret = value.GetType().InvokeMember(
						"Application",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return ret;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int Creator
		{
			get
			{
				try
				{
					// Unboxes straight to int, so the property must come back boxed as an int; a
					// null result throws NullReferenceException.
					return (int)value.GetType().InvokeMember(
						"Creator",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"Parent",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return ret;
					}
					else
					{
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int RGB
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember(
						"RGB",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					// Inside a setter the keyword value is the new property value and shadows the
					// field, so the target must be written as this.value; without this the call
					// would invoke RGB on the boxed int itself and fail.
					this.value.GetType().InvokeMember(
						"RGB",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[1]{value});
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoColorType Type
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoColorType)value.GetType().InvokeMember(
						"Type",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public PpColorSchemeIndex SchemeColor
		{
			get
			{
				try
				{
					// Unboxed as int first and then converted to the enum, so a scheme index that
					// is not a named member of PpColorSchemeIndex still comes through as its
					// numeric value.
					return (PpColorSchemeIndex)(int)value.GetType().InvokeMember(
						"SchemeColor",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					// The enum is converted back to int before the call, mirroring the getter, so
					// the target receives a plain integer.
					this.value.GetType().InvokeMember(
						"SchemeColor",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[1]{(int)value});
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public float TintAndShade
		{
			get
			{
				try
				{
					// Unboxing to float needs an exactly float result; a boxed double would throw
					// InvalidCastException rather than being narrowed.
					return (float)value.GetType().InvokeMember(
						"TintAndShade",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"TintAndShade",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[1]{value});
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoThemeColorIndex ObjectThemeColor
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoThemeColorIndex)value.GetType().InvokeMember(
						"ObjectThemeColor",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					// Unlike SchemeColor, the enum is passed as is, boxed as MsoThemeColorIndex
					// rather than as an int.
					this.value.GetType().InvokeMember(
						"ObjectThemeColor",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[1]{value});
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public float Brightness
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember(
						"Brightness",
						BindingFlags.GetProperty,
						null,
						value,
						null);
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}

			set
			{
				try
				{
					this.value.GetType().InvokeMember(
						"Brightness",
						BindingFlags.SetProperty,
						null,
						this.value,
						new object[1]{value});
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}
}
