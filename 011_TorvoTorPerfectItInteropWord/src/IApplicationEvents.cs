/*
 * Wraps any object and forwards three parameterless calls, Startup, Quit and DocumentChange, to it
 * by name through reflection, so the object's real type is looked up only when a call is made.
 */
using System;
namespace TorvoTor.PerfectIt.Interop.Word;

#pragma warning disable CS1591

public class IApplicationEvents
{

	internal object value;

	public IApplicationEvents(object value)
	{
		this.value = value;
	}

	 [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
	public object VSTOObject { get { return value; } }

	 public void Startup()
	{
		try {
			value.GetType().InvokeMember("Startup", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
		} catch (global::System.Reflection.TargetInvocationException e) {
						// Callers catch the invoked member's own exception instead of the
						// reflection wrapper, while other failures, such as a member name that
						// cannot be found, propagate unchanged.
						throw e.InnerException;
		}
		
	}

	 public void Quit()
	{
		try {
			value.GetType().InvokeMember("Quit", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
		} catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		}
		
	}

	 public void DocumentChange()
	{
		try {
			value.GetType().InvokeMember("DocumentChange", global::System.Reflection.BindingFlags.InvokeMethod, null, value, null);
		} catch (global::System.Reflection.TargetInvocationException e) {
						throw e.InnerException;
		}
		
	}
}
#pragma warning restore CS1591
