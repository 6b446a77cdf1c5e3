/*
 * Forwards calls to a late-bound object by reflection on its runtime type, by member name, and
 * rethrows the inner exception of any TargetInvocationException so callers see the target's own
 * error. Invoke unwraps both of its wrapper arguments, the window and the effect, to their values
 * before the call.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
public class EApplication_SlideShowNextClickEventHandler {

public EApplication_SlideShowNextClickEventHandler(object value) {
this.value = value;
}

[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
public object VSTOObject {
get {
return this.value;
}
}

public void Invoke([In, MarshalAs(UnmanagedType.Struct)] SlideShowWindow Wn, [In, MarshalAs(UnmanagedType.Struct)] Effect nEffect)
{
object[] args = new object[2];
// Both wrappers are unwrapped in order; a null Wn throws before nEffect is read, and a null
// nEffect throws before the call.
args[0] = Wn.value;
args[1] = nEffect.value;
try
{
 this.value.GetType().InvokeMember("Invoke",BindingFlags.InvokeMethod,null,this.value,args);
}
catch (TargetInvocationException te)
{
throw te.InnerException;
}

}

public void GetObjectData([In, MarshalAs(UnmanagedType.Struct)]  System.Runtime.Serialization.SerializationInfo info, [In, MarshalAs(UnmanagedType.Struct)] System.Runtime.Serialization.StreamingContext context)
{
object[] args = new object[2];
args[0] = info;
args[1] = context;
try
{
 this.value.GetType().InvokeMember("GetObjectData",BindingFlags.InvokeMethod,null,this.value,args);
}
catch (TargetInvocationException te)
{
throw te.InnerException;
}

}

public System.Delegate GetInvocationList()
{
try
{
object result = this.value.GetType().InvokeMember("GetInvocationList",BindingFlags.InvokeMethod,null,this.value,null);
if (result != null)
{
// The result must be a Delegate[]; Combine folds it into one delegate and returns null for an
// empty array.
return System.Delegate.Combine((System.Delegate[])result);
}
else
{
return null;
}
}
catch (TargetInvocationException te)
{
throw te.InnerException;
}

}

public object DynamicInvoke([In, MarshalAs(UnmanagedType.Struct)] object args)
{
object[] Args = new object[1];
// The whole args object becomes the single argument, so an object[] is not spread into separate
// parameters.
Args[0] = args;
try
{
object result = this.value.GetType().InvokeMember("DynamicInvoke",BindingFlags.InvokeMethod,null,this.value,Args);
if (result != null)
{
return result;
}
else
{
return null;
}
}
catch (TargetInvocationException te)
{
throw te.InnerException;
}

}

public object Clone()
{
try
{
object result = this.value.GetType().InvokeMember("Clone",BindingFlags.InvokeMethod,null,this.value,null);
if (result != null)
{
return result;
}
else
{
return null;
}
}
catch (TargetInvocationException te)
{
throw te.InnerException;
}

}

public System.Reflection.MethodInfo Method
{
get
{
try
{
// A non-null result that is not a MethodInfo fails the cast below with InvalidCastException, which
// the catch does not handle.
object result = this.value.GetType().InvokeMember("Method",BindingFlags.GetProperty,null,this.value,null);
if (result != null)
{
return (System.Reflection.MethodInfo)result;
}
else
{
return null;
}
}
catch (TargetInvocationException te)
{
throw te.InnerException;
}

}
}

public object Target
{
get
{
try
{
object result = this.value.GetType().InvokeMember("Target",BindingFlags.GetProperty,null,this.value,null);
if (result != null)
{
return result;
}
else
{
return null;
}
}
catch (TargetInvocationException te)
{
throw te.InnerException;
}

}
}

/// <summary>
/// Written once by the constructor; internal so other wrappers can read it, as Invoke does with
/// Wn.value and nEffect.value.
/// </summary>
internal object value;
}
}
