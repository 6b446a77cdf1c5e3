/*
 * Forwards calls to a late-bound object by reflection, looking up each member by name on the
 * object's runtime type, and replaces any TargetInvocationException with its inner exception.
 * Invoke passes the Presentation as its unwrapped value and the sync event type as a boxed enum.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
public class EApplication_PresentationSyncEventHandler {

public EApplication_PresentationSyncEventHandler(object value) {
this.value = value;
}

[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
public object VSTOObject {
get {
return this.value;
}
}

public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Presentation Pres, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoSyncEventType SyncEventType)
{
object[] args = new object[2];
// A null Pres throws here, before anything is invoked.
args[0] = Pres.value;
// Boxed as its own enum type, not as an integer.
args[1] = SyncEventType;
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
// Combine merges the returned Delegate[] into one delegate, or null for an empty array; a
// non-array result fails the cast with InvalidCastException.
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
Args[0] = args;
try
{
// The target's result is returned as it is; a null result stays null.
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
// Reads the target's Target property by GetProperty; the object comes back unwrapped.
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
/// Set only by the constructor; a null value makes every forwarding member fail at value.GetType().
/// </summary>
internal object value;
}
}
