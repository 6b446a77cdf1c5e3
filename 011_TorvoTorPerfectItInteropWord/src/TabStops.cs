/*
 * Wraps a late-bound tab-stop collection object and forwards each typed member to it by name
 * through reflection's InvokeMember. Add, Before and After pass a position and return the
 * resulting tab stop wrapped in a TabStop, or null when nothing comes back. The other members read
 * Count, Application, Creator and Parent, or index and enumerate the stops. Each forwarded call
 * except GetEnumerator rethrows the target's own exception instead of the reflection wrapper.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections;
using System.Collections.Generic;
namespace TorvoTor.PerfectIt.Interop.Word {
public class TabStops : IEnumerable<TabStop> {
internal object value;
public IEnumerator<TabStop> GetEnumerator() {
// The enumerator comes from the target itself and is handed to TabStopEnumerator; this call is
// outside any try, so target failures stay wrapped in TargetInvocationException.
return new TabStopEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",System.Reflection.BindingFlags.InvokeMethod,null,value,null,null));
}
IEnumerator IEnumerable.GetEnumerator() {
return GetEnumerator();
}
public TabStops(object value) {
this.value=value;
}
[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
public object VSTOObject {
get {
return value;
}}

public TorvoTor.PerfectIt.Interop.Word.TabStop Add([In][MarshalAs(UnmanagedType.Struct)] float Position, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Alignment, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Leader) {
// Position goes as a boxed float, and Alignment and Leader are forwarded exactly as given, in that
// order, without inspection.
object[] paramsArray = new object[3];
paramsArray[0]=Position;
paramsArray[1]=Alignment;
paramsArray[2]=Leader;

object __value;
try {
__value =value.GetType().InvokeMember("Add",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}
if(__value!=null) {
return new TorvoTor.PerfectIt.Interop.Word.TabStop(__value);
} else {
return null;
}}
public void ClearAll() {
try {
value.GetType().InvokeMember("ClearAll",System.Reflection.BindingFlags.InvokeMethod,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
/// <summary>
/// Before and After differ only in the member name invoked; both send a single boxed float and
/// return null when the target returns nothing.
/// </summary>
public TorvoTor.PerfectIt.Interop.Word.TabStop Before([In][MarshalAs(UnmanagedType.Struct)] float Position) {
object[] paramsArray = new object[1];
paramsArray[0]=Position;

object __value;
try {
__value =value.GetType().InvokeMember("Before",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}
if(__value!=null) {
return new TorvoTor.PerfectIt.Interop.Word.TabStop(__value);
} else {
return null;
}}
public TorvoTor.PerfectIt.Interop.Word.TabStop After([In][MarshalAs(UnmanagedType.Struct)] float Position) {
object[] paramsArray = new object[1];
paramsArray[0]=Position;

object __value;
try {
__value =value.GetType().InvokeMember("After",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}
if(__value!=null) {
return new TorvoTor.PerfectIt.Interop.Word.TabStop(__value);
} else {
return null;
}}

public int Count { get {
try {
// Unboxed directly as int, so any other boxed type from the target throws InvalidCastException.
return (int)value.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.Application Application { get {
try {
var __value = value.GetType().InvokeMember("Application",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
if (__value != null) {
return new Application(__value);
} else {
return null;
}}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public int Creator { get {
try {
return (int)value.GetType().InvokeMember("Creator",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public object Parent { get {
try {
var __value = value.GetType().InvokeMember("Parent",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
if (__value != null) {
return __value;
} else {
return null;
}}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}


public TorvoTor.PerfectIt.Interop.Word.TabStop this[int i] { get {
try {
// Item is invoked with the index unchanged and the result is wrapped without a null check, so a
// null result still yields a TabStop.
return new TorvoTor.PerfectIt.Interop.Word.TabStop(value.GetType().InvokeMember("Item",System.Reflection.BindingFlags.InvokeMethod,null,value,new object[]{i},null));
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}
}}
