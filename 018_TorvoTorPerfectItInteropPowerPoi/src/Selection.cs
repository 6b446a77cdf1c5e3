/*
 * Wraps one selection object and forwards clipboard and removal actions, plus reads of its parent,
 * type and selected ranges, to same-named members through reflection InvokeMember. The four action
 * methods take no arguments and return nothing. The range properties hand back new wrappers around
 * whatever the target returns, or null. TargetInvocationException is unwrapped to the target's own
 * exception in every forwarding member.
 */
using System;
using Microsoft.Office.Core;
using System.Reflection;

//PowerPoint API Wrappers
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class Selection
	{
		/// <summary>
		/// The wrapped selection object; it is not reassigned after construction.
		/// </summary>
		internal object value;

		public Selection(object value)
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

		public void Cut()
		{
			try
			{
				// Passing null as the argument array calls the target's Cut with no arguments.
				value.GetType().InvokeMember(
					"Cut",
					BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				// The target's own exception is rethrown instead of the reflection wrapper, so a
				// failed Cut surfaces with the target's exception type.
				throw e.InnerException;
			}
		}

		public void Copy()
		{
			try
			{
				value.GetType().InvokeMember(
					"Copy",
					BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public void Delete()
		{
			try
			{
				value.GetType().InvokeMember(
					"Delete",
					BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public void Unselect()
		{
			try
			{
				value.GetType().InvokeMember(
					"Unselect",
					BindingFlags.InvokeMethod,
					null,
					value,
					null);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public Application Application
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"Application",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						// Unlike ColorFormat.Application, which returns the raw object, this wraps
						// the result in the Application wrapper.
						return new Application(ret);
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

		public PpSelectionType Type
		{
			get
			{
				try
				{
					// Unboxed as int and then converted, so an integer outside the named
					// PpSelectionType members still comes back as its numeric value rather than
					// throwing.
					return (PpSelectionType)(int)value.GetType().InvokeMember(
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

		public SlideRange SlideRange
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"SlideRange",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new SlideRange(ret);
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

		public ShapeRange ShapeRange
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"ShapeRange",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						// Each read builds a new ShapeRange wrapper; a null result stays null, so
						// callers must check before use.
						return new ShapeRange(ret);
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

		public TextRange TextRange
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"TextRange",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new TextRange(ret);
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

		public ShapeRange ChildShapeRange
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"ChildShapeRange",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						// ChildShapeRange uses the same ShapeRange wrapper as ShapeRange;
						// HasChildShapeRange below reports the target's own flag for it.
						return new ShapeRange(ret);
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

		public bool HasChildShapeRange
		{
			get
			{
				try
				{
					// Unboxed directly to bool; a null result throws NullReferenceException.
					return (bool)value.GetType().InvokeMember(
						"HasChildShapeRange",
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

		public Microsoft.Office.Core.TextRange2 TextRange2
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"TextRange2",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						// TextRange2 is the Office core interface and is cast rather than wrapped,
						// while TextRange above uses this namespace's TextRange wrapper; a
						// non-null result of another type throws InvalidCastException.
						return (Microsoft.Office.Core.TextRange2)ret;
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
	}
}
