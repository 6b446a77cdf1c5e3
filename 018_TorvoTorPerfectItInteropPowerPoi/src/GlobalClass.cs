/*
 * Wraps one top-level object and exposes its lifetime-service methods and application-level
 * properties by forwarding each call to the same-named member through reflection InvokeMember.
 * Reference results follow three patterns: wrapper types of this namespace get a new wrapper
 * constructed around the returned object, Office core interfaces are cast directly, and untyped
 * results are returned as received. A null result is returned as null in all three patterns rather
 * than wrapped, so callers must check for null before use. IsSandboxed is the one value result and
 * is unboxed directly.
 */
using System;
using Microsoft.Office.Core;
using System.Reflection;

//PowerPoint API Wrappers
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class GlobalClass
	{
		/// <summary>
		/// The wrapped object; each member reads it without a null check, so a null here surfaces
		/// as NullReferenceException on first use.
		/// </summary>
		internal object value;

		public GlobalClass(object value)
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

		public object GetLifetimeService()
		{
			try
			{
				// Lifetime-service results are returned untyped; whatever the target hands back,
				// null included, reaches the caller as is.
				object ret = value.GetType().InvokeMember(
					"GetLifetimeService",
					BindingFlags.InvokeMethod,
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
				// Rethrowing the inner exception keeps the target's exception type for callers'
				// catch blocks, so they do not need to catch TargetInvocationException.
				throw e.InnerException;
			}
		}

		public object InitializeLifetimeService()
		{
			try
			{
				object ret = value.GetType().InvokeMember(
					"InitializeLifetimeService",
					BindingFlags.InvokeMethod,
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

		public Presentation ActivePresentation
		{
			get
			{
				try
				{
					// Each read builds a fresh wrapper, so two reads of ActivePresentation give
					// two distinct wrapper instances even when they hold the same underlying
					// object; reference comparison of the wrappers does not tell whether they hold
					// the same object.
					object ret = value.GetType().InvokeMember(
						"ActivePresentation",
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
						// Null is kept as null instead of being wrapped, so this path never
						// produces a wrapper around a null object.
						return null;
					}
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw e.InnerException;
				}
			}
		}

		public DocumentWindow ActiveWindow
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"ActiveWindow",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new DocumentWindow(ret);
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

		public AddIns AddIns
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"AddIns",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new AddIns(ret);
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

		public Microsoft.Office.Core.Assistant Assistant
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"Assistant",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						// Office core interfaces are cast rather than wrapped; a non-null result
						// that does not implement Assistant throws InvalidCastException here.
						return (Microsoft.Office.Core.Assistant)ret;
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

		public object Dialogs
		{
			get
			{
				try
				{
					// Dialogs has no typed wrapper and is returned untyped.
					object ret = value.GetType().InvokeMember(
						"Dialogs",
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

		public Presentations Presentations
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"Presentations",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new Presentations(ret);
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

		public SlideShowWindows SlideShowWindows
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"SlideShowWindows",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new SlideShowWindows(ret);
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

		public DocumentWindows Windows
		{
			get
			{
				try
				{
					// The Windows property maps onto the DocumentWindows wrapper, so the wrapper
					// type name differs from the property name here.
					object ret = value.GetType().InvokeMember(
						"Windows",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new DocumentWindows(ret);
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

		public Microsoft.Office.Core.CommandBars CommandBars
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"CommandBars",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						// Same direct-cast pattern as Assistant; the cast only checks the
						// interface, so a failure appears as InvalidCastException rather than as a
						// null.
						return (Microsoft.Office.Core.CommandBars)ret;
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

		public Microsoft.Office.Core.AnswerWizard AnswerWizard
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"AnswerWizard",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return (Microsoft.Office.Core.AnswerWizard)ret;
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

		public FileConverters FileConverters
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"FileConverters",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new FileConverters(ret);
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

		public ProtectedViewWindows ProtectedViewWindows
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"ProtectedViewWindows",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						return new ProtectedViewWindows(ret);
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

		public ProtectedViewWindow ActiveProtectedViewWindow
		{
			get
			{
				try
				{
					object ret = value.GetType().InvokeMember(
						"ActiveProtectedViewWindow",
						BindingFlags.GetProperty,
						null,
						value,
						null);
					if (ret != null)
					{
						// Unlike the plural ProtectedViewWindows above, this returns the
						// single-window wrapper.
						return new ProtectedViewWindow(ret);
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

		public bool IsSandboxed
		{
			get
			{
				try
				{
					// Unboxed directly to bool; a null result throws NullReferenceException rather
					// than reading as false.
					return (bool)value.GetType().InvokeMember(
						"IsSandboxed",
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
	}
}
