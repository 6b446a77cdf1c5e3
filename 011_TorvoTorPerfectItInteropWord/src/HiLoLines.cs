/*
 * Forwards a chart element's members, by name and at call time, to the wrapped object through
 * late-bound reflection, and unwraps TargetInvocationException so callers see the target's own
 * exception.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class HiLoLines
	{
		/// <summary>
		/// The wrapped object is not checked for null, and every member calls value.GetType() on
		/// it, so a null here surfaces as NullReferenceException on first use.
		/// </summary>
		internal object value;

		public HiLoLines(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the underlying object unwrapped, for calls this class does not forward.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject { get { return value; } }

		public void Select()
		{
			try
			{
				value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);
			}

			catch (System.Reflection.TargetInvocationException e)
			{
				// Rethrowing the inner exception replaces the reflection wrapper with the
				// exception Delete itself raised.
				throw e.InnerException;
			}
		}

		public void Delete()
		{
			try
			{
				value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
			}

			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public object Parent
		{
			get
			{
				try
				{
					object _result;
					// Whatever the target returns, including null, is handed back unwrapped.
					_result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);

					if (_result != null)
						return _result;
					else
						return null;
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public string Name
		{
			get
			{
				try
				{
					object _result;
					_result = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);

					// A non-string result throws InvalidCastException at this cast rather than
					// being converted.
					if (_result != null)
						return (string)_result;
					else
						return null;
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public ChartBorder Border
		{
			get
			{
				try
				{
					object _result;
					_result = value.GetType().InvokeMember("Border", BindingFlags.GetProperty, null, value, null);

					if (_result != null)
						return new ChartBorder(_result);
					else
						return null;
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public ChartFormat Format
		{
			get
			{
				try
				{
					object _result;
					_result = value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, value, null);

					// A fresh ChartFormat wrapper is created around the result on every read; when
					// the target returns null, no wrapper is made.
					if (_result != null)
						return new ChartFormat(_result);
					else
						return null;
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public object Application
		{
			get
			{
				try
				{
					object _result;
					_result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);

					if (_result != null)
						return _result;
					else
						return null;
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
					int _result;
					// Unboxing works only for a boxed int; a null result gives
					// NullReferenceException and other types give InvalidCastException.
					_result = (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);

					return _result;
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}
	}
}
