/*
 * Wraps a Word custom label object and forwards each member to the member of the same name on it,
 * found at run time through Type.InvokeMember. Each getter casts the returned object to the
 * declared type. Each setter, and Delete, passes its argument on. Any TargetInvocationException is
 * replaced by its inner exception, so callers see the error raised by the wrapped object itself.
 * Application results are wrapped in a new wrapper on every read, Parent is returned unwrapped,
 * and the enum property crosses as a plain int. The only state is the wrapped reference stored by
 * the constructor.
 */
namespace TorvoTor.PerfectIt.Interop.Word;

using Core = global::Microsoft.Office.Core;
using Office = global::Microsoft.Office.Core;
using System;
using System.Reflection;
using VBA = global::Microsoft.Vbe.Interop;

 public class CustomLabel
{
	/// <summary>
	/// Every member is invoked on this object; being internal, it can also be read by other code in
	/// this assembly.
	/// </summary>
	internal object value;
	/// <summary>
	/// Stores the reference as given with no null check; a null here makes each later member fail
	/// at value.GetType() with a NullReferenceException.
	/// </summary>
	public CustomLabel(object value)
	{
		this.value = value;
	}
	/// <summary>
	/// Hands out the raw wrapped object for members this class does not forward; the Obsolete
	/// attribute makes each use raise a compiler warning.
	/// </summary>
	[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
	public object VSTOObject { get { return this.value; } }

	public void Delete()
	{
		try
		{
			// A null argument array invokes Delete with no arguments.
			value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
		}
		catch (TargetInvocationException ex)
		{
			// Replaces the reflection wrapper exception with the one the invoked member threw;
			// every member below repeats this pattern.
			throw ex.InnerException;
		}
	}

	public Application Application
	{
		get
		{
			try
			{
				object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
				if (result != null)
				{
					// A new Application wrapper is built on each read, so two reads never return
					// the same wrapper instance and reference comparison between them is always
					// false.
					return new Application(result);
				}
				return null;
			}
			catch (TargetInvocationException ex)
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
				// The result is unboxed straight to int: a null result throws
				// NullReferenceException and a boxed value of another type throws
				// InvalidCastException, rather than yielding 0.
				return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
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
				object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
				if (result != null)
				{
					// Parent is not wrapped; both branches give the same value, so a null parent
					// reaches the caller as null.
					return result;
				}
				return null;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public int Index
	{
		get
		{
			try
			{
				return (int)value.GetType().InvokeMember("Index", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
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
				object result = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
				if (result != null)
				{
					// The cast throws InvalidCastException if the object returns anything other
					// than a string.
					return (string)result;
				}
				return null;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				// Inside a setter, value is the new value, so the wrapped object must be named
				// this.value; swapping the two would invoke the member on the argument.
				this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public float TopMargin
	{
		get
		{
			try
			{
				// Unboxing to float needs exactly a boxed float; a boxed double, for example
				// 12.5d, throws InvalidCastException instead of converting.
				return (float)value.GetType().InvokeMember("TopMargin", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				this.value.GetType().InvokeMember("TopMargin", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public float SideMargin
	{
		get
		{
			try
			{
				return (float)value.GetType().InvokeMember("SideMargin", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				this.value.GetType().InvokeMember("SideMargin", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public float Height
	{
		get
		{
			try
			{
				return (float)value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public float Width
	{
		get
		{
			try
			{
				return (float)value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public float VerticalPitch
	{
		get
		{
			try
			{
				return (float)value.GetType().InvokeMember("VerticalPitch", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				this.value.GetType().InvokeMember("VerticalPitch", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public float HorizontalPitch
	{
		get
		{
			try
			{
				return (float)value.GetType().InvokeMember("HorizontalPitch", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				this.value.GetType().InvokeMember("HorizontalPitch", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public int NumberAcross
	{
		get
		{
			try
			{
				return (int)value.GetType().InvokeMember("NumberAcross", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				this.value.GetType().InvokeMember("NumberAcross", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public int NumberDown
	{
		get
		{
			try
			{
				return (int)value.GetType().InvokeMember("NumberDown", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				this.value.GetType().InvokeMember("NumberDown", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public bool DotMatrix
	{
		get
		{
			try
			{
				// DotMatrix has only a getter, so this wrapper offers no way to set it.
				return (bool)value.GetType().InvokeMember("DotMatrix", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public WdCustomLabelPageSize PageSize
	{
		get
		{
			try
			{
				// The result is unboxed as int and then converted, so any integer the object
				// returns becomes a WdCustomLabelPageSize value, even one that matches no named
				// member.
				return (WdCustomLabelPageSize)(int)value.GetType().InvokeMember("PageSize", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
		set
		{
			try
			{
				// The enum is converted to int before the call, so the wrapped object receives a
				// plain integer rather than this assembly's enum type.
				this.value.GetType().InvokeMember("PageSize", BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public bool Valid
	{
		get
		{
			try
			{
				// Valid is read-only here, like DotMatrix.
				return (bool)value.GetType().InvokeMember("Valid", BindingFlags.GetProperty, null, value, null);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
}
