/*
 * Wraps an untyped object and reads a fixed set of its properties by name through reflection,
 * returning them as typed values. Every member calls InvokeMember on the wrapped object's runtime
 * type. When the invoked member throws, the wrapper rethrows the inner exception, so callers see
 * that error instead of a TargetInvocationException. No setters are exposed.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	public class ShapeNode
	{
		/// <summary>
		/// The wrapped object, stored as given by the constructor; every property reads from it, so
		/// a null here makes each member fail at value.GetType().
		/// </summary>
		internal object value;
		public ShapeNode(object value)
		{
			this.value = value;
		}

		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get
			{
				return value;
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					// Application comes back wrapped in a new Application instance on each read; a
					// null result is passed through as null rather than wrapped.
					object _value = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (_value != null)
						return new Application(_value);
					else 
						return null;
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
					 // The unboxing cast must match the returned type: a null result throws
					 // NullReferenceException and a boxed non-int throws InvalidCastException.
					 return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
					object _value = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (_value != null)
						return _value; 
					else 
						return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoEditingType EditingType
		{
			get
			{
				try
				{
					 return (Microsoft.Office.Core.MsoEditingType)value.GetType().InvokeMember("EditingType", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public object Points
		{
			get
			{
				try
				{
					object _value = value.GetType().InvokeMember("Points", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (_value != null)
						return _value; 
					else 
						return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoSegmentType SegmentType
		{
			get
			{
				try
				{
					 return (Microsoft.Office.Core.MsoSegmentType)value.GetType().InvokeMember("SegmentType", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
