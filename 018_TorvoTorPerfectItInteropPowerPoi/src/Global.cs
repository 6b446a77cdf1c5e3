/*
 * Exposes a PowerPoint top-level object, held as an untyped reference, through typed read-only
 * properties. Each getter calls Type.InvokeMember with GetProperty on the stored object's runtime
 * type, passing no arguments. A null result comes back as null. Otherwise the result is wrapped in
 * the matching class from this namespace, cast to an Office Core interface, or returned unchanged.
 * The only state is the wrapped object, so every read makes a fresh late-bound call.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	#region Global

	public class Global
	{
		/// <summary>
		/// Holds the object that every getter reflects on. If it is null, each getter throws
		/// NullReferenceException from value.GetType(), and the catch blocks do not intercept that.
		/// </summary>
		internal object value;
		/// <summary>
		/// Stores the reference as given, with no null or type check, so a bad argument only
		/// surfaces when a property is read.
		/// </summary>
		public Global(object value)
		{
			this.value = value;
		}
		[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		public TorvoTor.PerfectIt.Interop.PowerPoint.Presentation ActivePresentation
		{
			get
			{
				// The catch below rethrows the InnerException of a TargetInvocationException. A
				// caller then sees the exception raised by the property itself rather than the
				// reflection wrapper.
				try
				{
					object result;
					// The member is looked up by name at call time, so a misspelt name only fails
					// at run time, with a MissingMethodException that the catch does not unwrap.
					result = value.GetType().InvokeMember("ActivePresentation", System.Reflection.BindingFlags.GetProperty, null, value, null);
					// Checking for null first means callers get null rather than a wrapper built
					// around a null reference, whose own getters would then fail.
					if (result == null) return null;
					// A new wrapper is built on every read, so two reads of this property give two
					// distinct wrapper instances.
					return new TorvoTor.PerfectIt.Interop.PowerPoint.Presentation(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.DocumentWindow ActiveWindow
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("ActiveWindow", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return new TorvoTor.PerfectIt.Interop.PowerPoint.DocumentWindow(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.AddIns AddIns
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("AddIns", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return new TorvoTor.PerfectIt.Interop.PowerPoint.AddIns(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.Application Application
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return new TorvoTor.PerfectIt.Interop.PowerPoint.Application(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public Microsoft.Office.Core.Assistant Assistant
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("Assistant", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					// Unlike the wrapped properties, the raw result is cast straight to the Core
					// interface. If the object does not support it, an InvalidCastException
					// escapes uncaught.
					return (Microsoft.Office.Core.Assistant)result;
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public object Dialogs
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("Dialogs", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					// Dialogs has no wrapper or cast, so callers receive the raw late-bound
					// object.
					return result;
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.Presentations Presentations
		{
			get
			{
				try
				{
					object result;
					// The same name-based pattern applies here. The collection object comes back
					// from each call and is wrapped anew, so items are not cached between reads.
					result = value.GetType().InvokeMember("Presentations", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return new TorvoTor.PerfectIt.Interop.PowerPoint.Presentations(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.SlideShowWindows SlideShowWindows
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("SlideShowWindows", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return new TorvoTor.PerfectIt.Interop.PowerPoint.SlideShowWindows(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.DocumentWindows Windows
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("Windows", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return new TorvoTor.PerfectIt.Interop.PowerPoint.DocumentWindows(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public Microsoft.Office.Core.CommandBars CommandBars
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("CommandBars", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					// Same direct cast as Assistant, so an unsupported interface fails at this
					// cast rather than inside the reflective call.
					return (Microsoft.Office.Core.CommandBars)result;
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public Microsoft.Office.Core.AnswerWizard AnswerWizard
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("AnswerWizard", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return (Microsoft.Office.Core.AnswerWizard)result;
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.FileConverters FileConverters
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("FileConverters", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return new TorvoTor.PerfectIt.Interop.PowerPoint.FileConverters(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.ProtectedViewWindows ProtectedViewWindows
		{
			get
			{
				try
				{
					object result;
					result = value.GetType().InvokeMember("ProtectedViewWindows", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return new TorvoTor.PerfectIt.Interop.PowerPoint.ProtectedViewWindows(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.ProtectedViewWindow ActiveProtectedViewWindow
		{
			get
			{
				try
				{
					object result;
					// Same pattern: a null result gives null, and any other result is wrapped in a
					// new ProtectedViewWindow.
					result = value.GetType().InvokeMember("ActiveProtectedViewWindow", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result == null) return null;
					return new TorvoTor.PerfectIt.Interop.PowerPoint.ProtectedViewWindow(result);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
		public bool IsSandboxed
		{
			get
			{
				try
				{
					// The result is unboxed straight to bool with no null check. A null result
					// throws NullReferenceException and a non-bool result throws
					// InvalidCastException, and neither is caught here.
					return (bool)value.GetType().InvokeMember("IsSandboxed", System.Reflection.BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
			}
		}
	}
	#endregion // Global
}
