/*
 * Forwards calls to a late-bound object by reflection, by member name on its runtime type. The
 * window argument of Invoke is unwrapped to its value first, and a TargetInvocationException is
 * replaced by its inner exception so the target's own error reaches the caller.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
public class EApplication_SlideShowOnPreviousEventHandler {

public EApplication_SlideShowOnPreviousEventHandler(object value) {
// Stored without a null check; a null value surfaces only at the first value.GetType() call.
this.value = value;
}

[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
public object VSTOObject {
get {
return this.value;
}
}

public void Invoke([In, MarshalAs(UnmanagedType.Struct)] SlideShowWindow Wn)
{
object[] args = new object[1];
// A null Wn throws here, before InvokeMember runs.
args[0] = Wn.value;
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
// info and context go to the target's GetObjectData as given; context, a struct, is boxed into the
// array.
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
// Casts to Delegate[] and folds it into one delegate with Combine; an empty array gives null.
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
// args is wrapped, not spread: the target gets it as one argument.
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
object result = this.value.GetType().InvokeMember("Method",BindingFlags.GetProperty,null,this.value,null);
if (result != null)
{
// GetProperty read the target's Method; a result of another type fails this cast with
// InvalidCastException, which the catch does not handle.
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

internal object value;
}
}
