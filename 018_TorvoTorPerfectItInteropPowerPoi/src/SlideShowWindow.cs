/*
 * Wraps one slide show window object and forwards activation, reads of related objects, and reads
 * and writes of its position and size to same-named members through reflection InvokeMember. Left,
 * Top, Width and Height each pair a getter and a setter on the same member, while HWND,
 * IsFullScreen and Active are read-only. Related objects such as View, Presentation and
 * SlideNavigation come back as new wrappers, or null when the target returns null. Errors from the
 * target are rethrown as their inner exception.
 */
using System;
using Microsoft.Office.Core;
using System.Reflection;

//PowerPoint API Wrappers
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class SlideShowWindow
	{
		/// <summary>
		/// The wrapped window object; a null here makes every forwarding member throw
		/// NullReferenceException at value.GetType().
		/// </summary>
		internal object value;

		public SlideShowWindow(object value)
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

		public void Activate()
		{
			try
			{
				// Activate takes no arguments, so null is passed as the argument array.
				value.GetType().InvokeMember(
					"Activate",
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
					// Parent stays untyped and is passed through unwrapped, unlike Application
					// just above.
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

		public SlideShowView View
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"View",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new SlideShowView(ret);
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

		public Presentation Presentation
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"Presentation",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new Presentation(ret);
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

		public Microsoft.Office.Core.MsoTriState IsFullScreen
		{
			get
			{
				try
				{
					// Cast straight to MsoTriState, so the boxed result must be that enum or its
					// underlying int type; a null result throws NullReferenceException.
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember(
						"IsFullScreen",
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

		public float Left
		{
			get
			{
				try
				{
					// Unboxed to float exactly; a boxed double or int would throw
					// InvalidCastException rather than convert.
					return (float)value.GetType().InvokeMember(
						"Left",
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
					// Here value is the new float and this.value is the wrapped window; the float
					// is boxed into the one-element argument array.
					this.value.GetType().InvokeMember(
						"Left",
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

		public float Top
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember(
						"Top",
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
					// Top, Width and Height setters follow the same shadowing rule as Left:
					// this.value is the target and value is the new number.
					this.value.GetType().InvokeMember(
						"Top",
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

		public float Width
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember(
						"Width",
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
						"Width",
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

		public float Height
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember(
						"Height",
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
					// Each setter is a separate call, so changing Width and then Height issues two
					// calls and the target holds the new width with the old height in between.
					this.value.GetType().InvokeMember(
						"Height",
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

		public int HWND
		{
			get
			{
				try
				{
					// HWND is unboxed as int, so the handle must arrive as a boxed 32-bit integer;
					// other integer types throw InvalidCastException.
					return (int)value.GetType().InvokeMember(
						"HWND",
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

		public Microsoft.Office.Core.MsoTriState Active
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember(
						"Active",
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

		public SlideNavigation SlideNavigation
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"SlideNavigation",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						// A fresh SlideNavigation wrapper is created on each read; null stays
						// null.
						return new SlideNavigation(ret);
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
