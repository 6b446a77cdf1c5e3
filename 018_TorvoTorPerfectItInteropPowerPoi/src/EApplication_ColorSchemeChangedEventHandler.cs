/*
 * Forwards calls to a late-bound object by reflection, looking up each member by name on the
 * object's runtime type. The SlideRange argument is unwrapped to its value before the call, and
 * TargetInvocationException is replaced by its inner exception so callers see the target's own
 * failure.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
public class EApplication_ColorSchemeChangedEventHandler {

public EApplication_ColorSchemeChangedEventHandler(object value) {
this.value = value;
}

[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
public object VSTOObject {
get {
return this.value;
}
}

public void Invoke([In, MarshalAs(UnmanagedType.Struct)] SlideRange SldRange)
{
object[] args = new object[1];
// A null SldRange throws here, before InvokeMember runs.
args[0] = SldRange.value;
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
// Accepts either result shape: an array is folded by Combine into one delegate (an empty array
// gives null), and a lone Delegate is returned as is; anything else fails the cast below with
// InvalidCastException.
if (result is System.Delegate[])
{
return System.Delegate.Combine((System.Delegate[])result);
}
return (System.Delegate)result;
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
// The caller's args object is passed whole as the single argument rather than spread.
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
// Whatever the target's Clone returns comes back unchanged as object, not re-wrapped in this
// class.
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
/// Written only by the constructor; a null value makes every forwarding member throw at
/// value.GetType().
/// </summary>
internal object value;
}
}
