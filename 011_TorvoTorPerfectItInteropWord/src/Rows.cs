/*
 * Wraps a late-bound table-rows object held as a plain object and exposes its methods and
 * properties as typed members, each forwarded through reflection's InvokeMember on the object's
 * runtime type. Methods pack their arguments into an object array, converting enum arguments to
 * int. A returned object is wrapped in another class from the same namespace, or null is returned
 * when nothing comes back. Getters unbox results to int or float and cast enums back, and setters
 * send the new value, unwrapping wrapper arguments through their internal value field. Every
 * forwarded call except GetEnumerator unwraps TargetInvocationException.
 */
using System.Runtime.InteropServices;
using System;
using System.Collections;
using System.Collections.Generic;
namespace TorvoTor.PerfectIt.Interop.Word {
/// <summary>
/// Holds no state beyond the wrapped object, so every member reads or changes the underlying rows
/// directly and nothing is cached between calls.
/// </summary>
public class Rows : IEnumerable<Row> {
/// <summary>
/// Internal rather than private so other wrappers in the assembly can pass the raw object into
/// late-bound calls, as the Borders setter below and Tables.Add with Range.value both do.
/// </summary>
internal object value;
public IEnumerator<Row> GetEnumerator() {
// Asks the wrapped object for its own enumerator and hands it to RowEnumerator; the cast throws
// InvalidCastException if the result is not an IEnumerator. This call has no try block, so a
// failure inside the target arrives still wrapped in TargetInvocationException.
return new RowEnumerator((IEnumerator)value.GetType().InvokeMember("GetEnumerator",System.Reflection.BindingFlags.InvokeMethod,null,value,null,null));
}
IEnumerator IEnumerable.GetEnumerator() {
// The non-generic path delegates to the typed one, so foreach through either interface makes the
// same underlying enumerator call.
return GetEnumerator();
}
public Rows(object value) {
// No null check: a null stored here makes each later call fail with NullReferenceException at
// value.GetType().
this.value=value;
}
[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
public object VSTOObject {
get {
// Hands out the same wrapped object this class forwards to, so anything done through it acts on
// the same rows.
return value;
}}

public TorvoTor.PerfectIt.Interop.Word.Row Add([Optional][In][MarshalAs(UnmanagedType.Struct)] object BeforeRow) {
// BeforeRow goes into a one-element array exactly as given; this wrapper never inspects it, so its
// meaning is left to the target's Add.
object[] paramsArray = new object[1];
paramsArray[0]=BeforeRow;

object __value;
try {
__value =value.GetType().InvokeMember("Add",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
// Reflection wraps anything the invoked member throws in TargetInvocationException; rethrowing
// InnerException lets callers catch the target's own exception type. Every forwarded member below
// repeats this pattern.
throw ex.InnerException;
}
// A null result becomes a null Row rather than a wrapper around null, so callers must test the
// return before using it.
if(__value!=null) {
return new TorvoTor.PerfectIt.Interop.Word.Row(__value);
} else {
return null;
}}
public void Select() {
try {
// Passing null for the arguments makes InvokeMember call the member with an empty argument list.
value.GetType().InvokeMember("Select",System.Reflection.BindingFlags.InvokeMethod,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
public void Delete() {
try {
value.GetType().InvokeMember("Delete",System.Reflection.BindingFlags.InvokeMethod,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
public void SetLeftIndent([In][MarshalAs(UnmanagedType.Struct)] float LeftIndent, [In][MarshalAs(UnmanagedType.Struct)] WdRulerStyle RulerStyle) {
object[] paramsArray = new object[2];
paramsArray[0]=LeftIndent;
// The enum is converted to int before boxing so the late-bound call receives a plain integer; a
// RulerStyle whose underlying value is 1 is sent as the int 1, while LeftIndent goes as a boxed
// float.
paramsArray[1]=(int)RulerStyle;

try {
value.GetType().InvokeMember("SetLeftIndent",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
public void SetHeight([In][MarshalAs(UnmanagedType.Struct)] float RowHeight, [In][MarshalAs(UnmanagedType.Struct)] WdRowHeightRule HeightRule) {
object[] paramsArray = new object[2];
paramsArray[0]=RowHeight;
// Same packing as SetLeftIndent: the height as a boxed float, the rule as its underlying int.
paramsArray[1]=(int)HeightRule;

try {
value.GetType().InvokeMember("SetHeight",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
public TorvoTor.PerfectIt.Interop.Word.Range ConvertToTextOld([Optional][In][MarshalAs(UnmanagedType.Struct)] object Separator) {
object[] paramsArray = new object[1];
// Separator is forwarded unchanged; the returned object, if any, is wrapped as a Range.
paramsArray[0]=Separator;

object __value;
try {
__value =value.GetType().InvokeMember("ConvertToTextOld",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}
if(__value!=null) {
return new TorvoTor.PerfectIt.Interop.Word.Range(__value);
} else {
return null;
}}
public void DistributeHeight() {
try {
value.GetType().InvokeMember("DistributeHeight",System.Reflection.BindingFlags.InvokeMethod,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
public TorvoTor.PerfectIt.Interop.Word.Range ConvertToText([Optional][In][MarshalAs(UnmanagedType.Struct)] object Separator, [Optional][In][MarshalAs(UnmanagedType.Struct)] object NestedTables) {
object[] paramsArray = new object[2];
paramsArray[0]=Separator;
// Both optional arguments are forwarded exactly as given, in this order, so the target sees them
// positionally.
paramsArray[1]=NestedTables;

object __value;
try {
__value =value.GetType().InvokeMember("ConvertToText",System.Reflection.BindingFlags.InvokeMethod,null,value,paramsArray,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}
if(__value!=null) {
return new TorvoTor.PerfectIt.Interop.Word.Range(__value);
} else {
return null;
}}

public int Count { get {
try {
// The result is unboxed straight to int, so if the target returns any other boxed type, such as a
// short or a double, the cast throws InvalidCastException instead of converting.
return (int)value.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public int AllowBreakAcrossPages { get {
try {
return (int)value.GetType().InvokeMember("AllowBreakAcrossPages",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
// Inside a setter the bare name value means the incoming int, so the field must be written as
// this.value; mixing them up would pass the wrong object.
this.value.GetType().InvokeMember("AllowBreakAcrossPages",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.WdRowAlignment Alignment { get {
try {
// Double cast: the boxed result must first unbox as int, then becomes the enum without a range
// check, so a returned 2 yields (WdRowAlignment)2 whether or not a named member has that value.
return (TorvoTor.PerfectIt.Interop.Word.WdRowAlignment)(int)value.GetType().InvokeMember("Alignment",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
// The enum is sent as (int)value so the target receives a plain integer, matching what the getter
// expects back.
this.value.GetType().InvokeMember("Alignment",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{(int)value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public int HeadingFormat { get {
try {
return (int)value.GetType().InvokeMember("HeadingFormat",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("HeadingFormat",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public float SpaceBetweenColumns { get {
try {
// Unboxed as float, so the target must return a boxed float; a boxed double here would throw
// InvalidCastException.
return (float)value.GetType().InvokeMember("SpaceBetweenColumns",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("SpaceBetweenColumns",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public float Height { get {
try {
return (float)value.GetType().InvokeMember("Height",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
// Sets the height alone; SetHeight above sends the height together with a rule in one call.
this.value.GetType().InvokeMember("Height",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.WdRowHeightRule HeightRule { get {
try {
return (TorvoTor.PerfectIt.Interop.Word.WdRowHeightRule)(int)value.GetType().InvokeMember("HeightRule",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("HeightRule",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{(int)value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public float LeftIndent { get {
try {
return (float)value.GetType().InvokeMember("LeftIndent",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
// Sets the indent alone; SetLeftIndent above also sends a ruler style.
this.value.GetType().InvokeMember("LeftIndent",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.Row First { get {
try {
// Each read builds a new Row wrapper around whatever the target returns, so two reads give
// distinct wrapper objects and reference equality between them says nothing about the rows.
var __value = value.GetType().InvokeMember("First",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
if (__value != null) {
return new Row(__value);
} else {
return null;
}}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.Row Last { get {
try {
var __value = value.GetType().InvokeMember("Last",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
if (__value != null) {
return new Row(__value);
} else {
return null;
}}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.Application Application { get {
try {
// A fresh Application wrapper is created on each read; a null result stays null.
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
// Returned as a plain object with no wrapper, because its type is not fixed here; callers must
// inspect or wrap it themselves.
var __value = value.GetType().InvokeMember("Parent",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
if (__value != null) {
return __value;
} else {
return null;
}}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.Borders Borders { get {
try {
var __value = value.GetType().InvokeMember("Borders",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
if (__value != null) {
return new Borders(__value);
} else {
return null;
}}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
// Sends the inner object of the Borders argument; a null argument throws NullReferenceException
// here, which the catch does not intercept because it is not a TargetInvocationException.
this.value.GetType().InvokeMember("Borders",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value.value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.Shading Shading { get {
try {
// Read-only: only a getter is exposed, which wraps a non-null result in Shading.
var __value = value.GetType().InvokeMember("Shading",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
if (__value != null) {
return new Shading(__value);
} else {
return null;
}}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public int WrapAroundText { get {
try {
return (int)value.GetType().InvokeMember("WrapAroundText",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("WrapAroundText",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public float DistanceTop { get {
try {
return (float)value.GetType().InvokeMember("DistanceTop",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("DistanceTop",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public float DistanceBottom { get {
try {
return (float)value.GetType().InvokeMember("DistanceBottom",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("DistanceBottom",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public float DistanceLeft { get {
try {
return (float)value.GetType().InvokeMember("DistanceLeft",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("DistanceLeft",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public float DistanceRight { get {
try {
return (float)value.GetType().InvokeMember("DistanceRight",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("DistanceRight",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public float HorizontalPosition { get {
try {
return (float)value.GetType().InvokeMember("HorizontalPosition",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("HorizontalPosition",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public float VerticalPosition { get {
try {
return (float)value.GetType().InvokeMember("VerticalPosition",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("VerticalPosition",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.WdRelativeHorizontalPosition RelativeHorizontalPosition { get {
try {
return (TorvoTor.PerfectIt.Interop.Word.WdRelativeHorizontalPosition)(int)value.GetType().InvokeMember("RelativeHorizontalPosition",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("RelativeHorizontalPosition",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{(int)value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.WdRelativeVerticalPosition RelativeVerticalPosition { get {
try {
return (TorvoTor.PerfectIt.Interop.Word.WdRelativeVerticalPosition)(int)value.GetType().InvokeMember("RelativeVerticalPosition",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("RelativeVerticalPosition",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{(int)value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public int AllowOverlap { get {
try {
return (int)value.GetType().InvokeMember("AllowOverlap",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("AllowOverlap",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public int NestingLevel { get {
try {
// Read-only and unboxed as int, with the same cast rule as Count.
return (int)value.GetType().InvokeMember("NestingLevel",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}

public TorvoTor.PerfectIt.Interop.Word.WdTableDirection TableDirection { get {
try {
return (TorvoTor.PerfectIt.Interop.Word.WdTableDirection)(int)value.GetType().InvokeMember("TableDirection",System.Reflection.BindingFlags.GetProperty,null,value,null,null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
set {
try {
this.value.GetType().InvokeMember("TableDirection",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[]{(int)value},null);
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}


public TorvoTor.PerfectIt.Interop.Word.Row this[int i] { get {
try {
// Unlike First and Last, there is no null check here, so a null result is still wrapped in a Row.
// Item is invoked as a method with the index boxed as int and passed unchanged, so its base and
// bounds are whatever the target's Item accepts, and an out-of-range index surfaces as the
// target's own exception.
return new TorvoTor.PerfectIt.Interop.Word.Row(value.GetType().InvokeMember("Item",System.Reflection.BindingFlags.InvokeMethod,null,value,new object[]{i},null));
}catch(System.Reflection.TargetInvocationException ex) {
throw ex.InnerException;
}}
}
}}
