/*
 * Forwards calls to a late-bound object by reflection, by member name on its runtime type, and
 * rethrows the inner exception of any TargetInvocationException. Its Invoke carries a ref Cancel
 * flag through the reflective call so the target can change it, and unwraps the Presentation
 * argument to its value first.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
public class EApplication_PresentationBeforeSaveEventHandler {

public EApplication_PresentationBeforeSaveEventHandler(object value) {
this.value = value;
}

[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
public object VSTOObject {
get {
return this.value;
}
}

public void Invoke([In, MarshalAs(UnmanagedType.Struct)] Presentation Pres, [In, Out, MarshalAs(UnmanagedType.Struct)] ref bool Cancel)
{
object[] args = new object[2];
// A null Pres throws here, leaving Cancel untouched.
args[0] = Pres.value;
// Cancel is a value type, so it goes in boxed, exactly as passed, and is read back after the call.
args[1] = Cancel;
try
{
 this.value.GetType().InvokeMember("Invoke",BindingFlags.InvokeMethod,null,this.value,args);
 // When the target's parameter is by reference, InvokeMember writes its final value back into
 // args, so this picks up the change: Cancel in as false, target sets true, args[1] becomes true
 // and Cancel becomes true. If the call throws, this line is skipped and Cancel keeps its incoming
 // value.
 Cancel = (bool)args[1];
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
// Casts the result to Delegate[] and folds it into one delegate; an empty array gives null.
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
// args is wrapped in a one-item array, so the target receives it as one argument.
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
/// Set once in the constructor and never checked for null; internal so other wrappers can read it,
/// as Invoke does with Pres.value.
/// </summary>
internal object value;
}
}
