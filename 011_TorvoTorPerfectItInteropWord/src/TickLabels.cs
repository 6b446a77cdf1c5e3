/*
 * Wraps an object holding a chart axis's tick labels and forwards each member to it by late-bound
 * reflection, looking the member up by name on the object's runtime type. Reads go through
 * GetProperty and writes through SetProperty, with a one-element argument array carrying the new
 * value. Methods go through InvokeMethod with no arguments. Results are cast to the declared type,
 * wrapped in ChartFont or ChartFormat, or returned as raw objects. In every member, a
 * TargetInvocationException is unwrapped so the target's own exception reaches the caller; other
 * reflection failures propagate as thrown.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class TickLabels
	{
		/// <summary>
		/// The wrapped object; it is never reassigned after construction, and a null here makes
		/// every member throw NullReferenceException.
		/// </summary>
		internal object value;

		public TickLabels(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Exposes the wrapped object for calls this class does not forward.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject { get { return value; } }

		public object Delete()
		{
			try
			{
				object _result;
				// Unlike the void Delete of the other wrappers, this returns whatever the target's
				// Delete returns, null included.
				_result = value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);

				if (_result != null)
					return _result;
				else
					return null;
			}

			catch (System.Reflection.TargetInvocationException e)
			{
				// Only errors raised inside the target are unwrapped; a missing member or wrong
				// binding throws from InvokeMember directly.
				throw e.InnerException;
			}
		}

		public object Select()
		{
			try
			{
				object _result;
				_result = value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);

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

		public object Parent
		{
			get
			{
				try
				{
					object _result;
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

		public ChartFont Font
		{
			get
			{
				try
				{
					object _result;
					_result = value.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, value, null);

					// A non-null font is wrapped in a new ChartFont on each read, so callers get
					// separate wrapper instances over the target's result.
					if (_result != null)
						return new ChartFont(_result);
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

					// The cast fails with InvalidCastException if the target returns something
					// other than a string.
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

		public string NumberFormat
		{
			get
			{
				try
				{
					object _result;
					_result = value.GetType().InvokeMember("NumberFormat", BindingFlags.GetProperty, null, value, null);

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

			set
			{
				try
				{
					// Inside a setter, value names the incoming argument, so the wrapped object
					// has to be reached as this.value; the new value travels as the single element
					// of the argument array.
					this.value.GetType().InvokeMember("NumberFormat", BindingFlags.SetProperty, null, this.value, new object[]
						{
								value });
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public bool NumberFormatLinked
		{
			get
			{
				try
				{
					bool _result;
					// Unboxing to bool throws if the target returns null or a non-bool value.
					_result = (bool)value.GetType().InvokeMember("NumberFormatLinked", BindingFlags.GetProperty, null, value, null);

					return _result;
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
					this.value.GetType().InvokeMember("NumberFormatLinked", BindingFlags.SetProperty, null, this.value, new object[]
						{
								value });
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public object NumberFormatLocal
		{
			get
			{
				try
				{
					object _result;
					// The result is returned as-is, so its type is whatever the target supplies.
					_result = value.GetType().InvokeMember("NumberFormatLocal", BindingFlags.GetProperty, null, value, null);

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

			set
			{
				try
				{
					// The object passed in is forwarded unchanged, with no type conversion on this
					// side.
					this.value.GetType().InvokeMember("NumberFormatLocal", BindingFlags.SetProperty, null, this.value, new object[]
						{
								value });
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public XlTickLabelOrientation Orientation
		{
			get
			{
				try
				{
					XlTickLabelOrientation _result;
					// The returned value is unboxed straight to the enum, which works only if it
					// comes back as a boxed value of the enum's underlying type.
					_result = (XlTickLabelOrientation)value.GetType().InvokeMember("Orientation", BindingFlags.GetProperty, null, value, null);

					return _result;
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
					// The enum is cast to int before sending, so the target receives a plain
					// integer rather than a managed enum value.
					this.value.GetType().InvokeMember("Orientation", BindingFlags.SetProperty, null, this.value, new object[]
						{
								(int)value });
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int ReadingOrder
		{
			get
			{
				try
				{
					int _result;
					// As with the other int properties, the result must be a boxed int exactly; a
					// null or other numeric type throws here.
					_result = (int)value.GetType().InvokeMember("ReadingOrder", BindingFlags.GetProperty, null, value, null);

					return _result;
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
					this.value.GetType().InvokeMember("ReadingOrder", BindingFlags.SetProperty, null, this.value, new object[]
						{
								value });
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public object AutoScaleFont
		{
			get
			{
				try
				{
					object _result;
					_result = value.GetType().InvokeMember("AutoScaleFont", BindingFlags.GetProperty, null, value, null);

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

			set
			{
				try
				{
					// AutoScaleFont is passed through as an untyped object in both directions, so
					// any value the caller supplies reaches the target unchanged.
					this.value.GetType().InvokeMember("AutoScaleFont", BindingFlags.SetProperty, null, this.value, new object[]
						{
								value });
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int Depth
		{
			get
			{
				try
				{
					int _result;
					// Depth has only a getter here, so this wrapper offers no way to change it.
					_result = (int)value.GetType().InvokeMember("Depth", BindingFlags.GetProperty, null, value, null);

					return _result;
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int Offset
		{
			get
			{
				try
				{
					int _result;
					_result = (int)value.GetType().InvokeMember("Offset", BindingFlags.GetProperty, null, value, null);

					return _result;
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
					// The int is boxed into the argument array; the target decides whether the
					// value is in range and throws if not, which the catch below unwraps.
					this.value.GetType().InvokeMember("Offset", BindingFlags.SetProperty, null, this.value, new object[]
						{
								value });
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public int Alignment
		{
			get
			{
				try
				{
					int _result;
					_result = (int)value.GetType().InvokeMember("Alignment", BindingFlags.GetProperty, null, value, null);

					return _result;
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
					this.value.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, this.value, new object[]
						{
								value });
				}

				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public bool MultiLevel
		{
			get
			{
				try
				{
					bool _result;
					_result = (bool)value.GetType().InvokeMember("MultiLevel", BindingFlags.GetProperty, null, value, null);

					return _result;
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
					// The bool is sent boxed as given; reading it back goes through the same
					// unboxing rule as the getter.
					this.value.GetType().InvokeMember("MultiLevel", BindingFlags.SetProperty, null, this.value, new object[]
						{
								value });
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

					// As with Font, a non-null result gets a fresh ChartFormat wrapper on each
					// read, and a null result stays null.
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
					// Creator is read-only here; the unbox throws if the target returns null or a
					// non-int value.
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
