/*
 * Wraps a late-bound table collection object and forwards each typed member to it by name through
 * reflection's InvokeMember. AddOld and Add take a Range wrapper, unwrap it through its internal
 * value field, and return the new table wrapped in a Table, or null when nothing comes back. The
 * remaining members expose the count, nesting level, owning application and parent, plus indexing
 * and enumeration. Each forwarded call except GetEnumerator rethrows the target's own exception
 * instead of the reflection wrapper.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections;
using System.Collections.Generic;
namespace TorvoTor.PerfectIt.Interop.Word {
public class Tables : IEnumerable<Table> {
internal object value;
public IEnumerator<Table> GetEnumerator() {
// The target supplies the enumerator, which TableEnumerator receives; no try surrounds this call,
// so failures stay wrapped in TargetInvocationException.
return new TableEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",System.Reflection.BindingFlags.InvokeMethod,null,value,null,null));
}
IEnumerator IEnumerable.GetEnumerator() {
return GetEnumerator();
}
public Tables(object value) {
this.value=value;
}
[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
public object VSTOObject {
get {
return value;
}}

public TorvoTor.PerfectIt.Interop.Word.Table AddOld([In][MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.Range Range, [In][MarshalAs(UnmanagedType.Struct)] int NumRows, [In][MarshalAs(UnmanagedType.Struct)] int NumColumns) {
object[] paramsArray = new object[3];
// Range is dereferenced before the try, so a null Range throws NullReferenceException without ever
// reaching the target.
paramsArray[0]=Range.value;
paramsArray[1]=NumRows;
paramsArray[2]=NumColumns;

object __value;
try {
__value =value.GetType().InvokeMember("AddOld",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}
if(__value!=null) {
return new TorvoTor.PerfectIt.Interop.Word.Table(__value);
} else {
return null;
}}
public TorvoTor.PerfectIt.Interop.Word.Table Add([In][MarshalAs(UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.Range Range, [In][MarshalAs(UnmanagedType.Struct)] int NumRows, [In][MarshalAs(UnmanagedType.Struct)] int NumColumns, [Optional][In][MarshalAs(UnmanagedType.Struct)] object DefaultTableBehavior, [Optional][In][MarshalAs(UnmanagedType.Struct)] object AutoFitBehavior) {
object[] paramsArray = new object[5];
// Same unwrapping as AddOld; the two optional behaviours follow the row and column counts and are
// forwarded as given.
paramsArray[0]=Range.value;
paramsArray[1]=NumRows;
paramsArray[2]=NumColumns;
paramsArray[3]=DefaultTableBehavior;
paramsArray[4]=AutoFitBehavior;

object __value;
try {
__value =value.GetType().InvokeMember("Add",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}
if(__value!=null) {
return new TorvoTor.PerfectIt.Interop.Word.Table(__value);
} else {
return null;
}}

public int Count { get {
try {
// Unboxed straight to int; a different boxed type from the target throws InvalidCastException.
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

public int NestingLevel { get {
try {
return (int)value.GetType().InvokeMember("NestingLevel",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}


public TorvoTor.PerfectIt.Interop.Word.Table this[int i] { get {
try {
// Item receives the index unchanged and its result is wrapped with no null check, so a null result
// still produces a Table.
return new TorvoTor.PerfectIt.Interop.Word.Table(value.GetType().InvokeMember("Item",System.Reflection.BindingFlags.InvokeMethod,null,value,new object[]{i},null));
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}
}}
