/*
 * Wraps late-bound objects for these math structures: delimiters, equation arrays, fractions,
 * functions, grouping characters, lower and upper limits, and matrices. Each wrapper keeps the
 * object handed to its constructor and forwards every property read, property write and method
 * call by name through Type.InvokeMember, so nothing is checked at compile time. Child objects
 * come back wrapped in other wrapper types such as OMath, OMathArgs, OMathFunction, OMathMatRows,
 * OMathMatCols and Application, and enum-typed properties cross the boundary as plain int. The
 * only state is the stored object, and no call order is required.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using TorvoTor.PerfectIt.Interop;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    
    
    /// <summary>
    /// Delimiter wrapper; every member reflects on the stored object at call time, so reads always
    /// show its current state and nothing is cached between calls.
    /// </summary>
    public class OMathDelim {
        
        /// <summary>
        /// The wrapped object every member reflects on; it is internal, so other wrappers in this
        /// assembly can reach the raw object without the obsolete VSTOObject property.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// A null argument is not rejected here; the first member access afterwards throws
        /// NullReferenceException from the GetType() call instead of forwarding anything.
        /// </summary>
        public OMathDelim(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Hands out the stored object unchanged, so callers can reach members this class does not
        /// forward; the Obsolete attribute makes every use raise a compiler warning.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Each read makes a fresh reflective call and builds a new Application wrapper, so two
        /// reads give two distinct wrapper instances around whatever object is returned.
        /// </summary>
        public Application Application {
            get {
                try {
                    // GetProperty with a null argument array reads the property by name; a
                    // misspelled or absent member fails at run time, not at compile time.
                    object reVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    // Only a non-null result is wrapped; a null from the wrapped object is passed
                    // through as null rather than as a wrapper around null.
                    return ((reVal == null) ? null : new Application(reVal));
                }
                catch (TargetInvocationException ex) {
                    // Reflection reports a failure inside the invoked member as
                    // TargetInvocationException, so unwrapping here lets callers catch the
                    // exception type the wrapped object actually raised, as every member in this
                    // document does.
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The cast is an unboxing conversion, so the wrapped object must return a boxed int
        /// exactly; a boxed short or long would throw InvalidCastException here, and that is not
        /// caught.
        /// </summary>
        public int Creator {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returned raw with no wrapper, so callers get the underlying object and must pick a
        /// wrapper type themselves.
        /// </summary>
        public object Parent {
            get {
                try {
                    return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the result as OMathArgs, the collection type, not as a single OMath, unlike the E
        /// property on the function, group-character and limit wrappers.
        /// </summary>
        public OMathArgs E {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMathArgs(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The getter unboxes to short, so the property must come back as a boxed short; a boxed
        /// int, even one like 40 that fits, throws InvalidCastException.
        /// </summary>
        public short BegChar {
            get {
                try {
                    return ((short)(this.value.GetType().InvokeMember("BegChar", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The setter packs the value into a one-element argument array; setting 40
                    // sends a boxed short 40, so the wrapped object receives a 16-bit value.
                    this.value.GetType().InvokeMember("BegChar", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public short SepChar {
            get {
                try {
                    return ((short)(this.value.GetType().InvokeMember("SepChar", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("SepChar", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public short EndChar {
            get {
                try {
                    return ((short)(this.value.GetType().InvokeMember("EndChar", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("EndChar", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Bool properties unbox to bool on read and send a boxed bool on write; no conversion from
        /// other truthy values is attempted.
        /// </summary>
        public bool Grow {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("Grow", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Grow", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Enum-typed property: the wrapped object stores an int, and this wrapper converts in both
        /// directions.
        /// </summary>
        public WdOMathShapeType Shape {
            get {
                try {
                    // Unboxes to int first and then calls Enum.ToObject, which does not validate:
                    // if the object returns 7, the result is (WdOMathShapeType)7 whether or not
                    // that value is a named member.
                    return ((WdOMathShapeType)(System.Enum.ToObject(typeof(WdOMathShapeType), ((int)(this.value.GetType().InvokeMember("Shape", BindingFlags.GetProperty, null, this.value, null))))));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Casts the enum back to int before boxing, so the wrapped object receives a
                    // plain int rather than an enum instance; any enum value, named or not, is
                    // sent as its number.
                    this.value.GetType().InvokeMember("Shape", BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same get/set pattern as Grow; the name is passed by string, so a rename on either side
        /// goes unnoticed until it runs.
        /// </summary>
        public bool NoLeftChar {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("NoLeftChar", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("NoLeftChar", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Independent of NoLeftChar at this layer; each flag is read and written in its own
        /// reflective call, and any interplay between the two is up to the wrapped object.
        /// </summary>
        public bool NoRightChar {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("NoRightChar", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("NoRightChar", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Equation-array wrapper with the same forwarding pattern as OMathDelim; it adds two bool
    /// flags and the alignment and row-spacing properties.
    /// </summary>
    public class OMathEqArray {
        
        internal object value;
        
        public OMathEqArray(object value) {
            this.value = value;
        }
        
        /// <summary>
        /// Same raw-object escape hatch as on the other wrappers, and the same compiler warning on
        /// every use.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public Application Application {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new Application(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Like the delimiter's E, this wraps a non-null result as OMathArgs.
        /// </summary>
        public OMathArgs E {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMathArgs(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read and write are separate reflective calls; setting then reading gives back whatever
        /// the wrapped object stored, which this class never checks.
        /// </summary>
        public bool MaxDist {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("MaxDist", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("MaxDist", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same bool unboxing rule as MaxDist: only a boxed bool is accepted on read.
        /// </summary>
        public bool ObjDist {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("ObjDist", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ObjDist", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Uses the same WdOMathVertAlignType conversion as OMathMat.Align; the getter never
        /// validates and the setter always sends an int.
        /// </summary>
        public WdOMathVertAlignType Align {
            get {
                try {
                    // Unbox to int, then map to the enum: a returned boxed 1 becomes
                    // (WdOMathVertAlignType)1, while a non-int box throws InvalidCastException
                    // before Enum.ToObject runs.
                    return ((WdOMathVertAlignType)(System.Enum.ToObject(typeof(WdOMathVertAlignType), ((int)(this.value.GetType().InvokeMember("Align", BindingFlags.GetProperty, null, this.value, null))))));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The enum is cast to int so the late-bound setter sees the numeric form it
                    // returns on read.
                    this.value.GetType().InvokeMember("Align", BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Shares WdOMathSpacingRule with the matrix's RowSpacingRule and ColGapRule; the
        /// conversion is the same int round trip.
        /// </summary>
        public WdOMathSpacingRule RowSpacingRule {
            get {
                try {
                    return ((WdOMathSpacingRule)(System.Enum.ToObject(typeof(WdOMathSpacingRule), ((int)(this.value.GetType().InvokeMember("RowSpacingRule", BindingFlags.GetProperty, null, this.value, null))))));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("RowSpacingRule", BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A plain int passed through both ways; this wrapper applies no range, unit or relation to
        /// RowSpacingRule, so any int, including a negative one, reaches the wrapped object.
        /// </summary>
        public int RowSpacing {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("RowSpacing", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("RowSpacing", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Fraction wrapper: two child properties come back wrapped as OMath, plus one enum property.
    /// </summary>
    public class OMathFrac {
        
        internal object value;
        
        /// <summary>
        /// Stores the object without checks; the members below fail only when first used.
        /// </summary>
        public OMathFrac(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public Application Application {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new Application(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A new OMath wrapper is built on every read; comparing two reads by reference gives false
        /// even when both wrap the same underlying object.
        /// </summary>
        public OMath Num {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Num", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMath(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same wrapping rule as Num: a null result stays null, anything else becomes a fresh
        /// OMath.
        /// </summary>
        public OMath Den {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Den", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMath(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The property is named Type, so inside this class it hides nothing, but callers writing
        /// frac.Type get this enum property, not GetType().
        /// </summary>
        public WdOMathFracType Type {
            get {
                try {
                    // Any int the object returns maps to WdOMathFracType unchecked; for example a
                    // returned 3 yields (WdOMathFracType)3.
                    return ((WdOMathFracType)(System.Enum.ToObject(typeof(WdOMathFracType), ((int)(this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null))))));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Sends the enum as int, matching the form the getter expects to read back.
                    this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Function wrapper with only read-only members; both child properties are wrapped as OMath.
    /// </summary>
    public class OMathFunc {
        
        internal object value;
        
        public OMathFunc(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public Application Application {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new Application(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A null FName result is returned as null; otherwise it is wrapped in OMath.
        /// </summary>
        public OMath FName {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("FName", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMath(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Unlike the delimiter and equation-array E, this E wraps a single OMath, not OMathArgs.
        /// </summary>
        public OMath E {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMath(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Group-character wrapper: one OMath child, one short code and two bool flags, all forwarded
    /// by name.
    /// </summary>
    public class OMathGroupChar {
        
        internal object value;
        
        public OMathGroupChar(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public Application Application {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new Application(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns a new OMath around the result, or null when the wrapped object gives null.
        /// </summary>
        public OMath E {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMath(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A 16-bit code read and written as short; the getter accepts only a boxed short and the
        /// setter always sends one.
        /// </summary>
        public short Char {
            get {
                try {
                    return ((short)(this.value.GetType().InvokeMember("Char", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Char", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Bool flag with a separate reflective call for get and set; nothing ties it to AlignTop
        /// at this layer.
        /// </summary>
        public bool CharTop {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("CharTop", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("CharTop", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same pattern as CharTop; reading right after a write returns whatever the wrapped object
        /// kept.
        /// </summary>
        public bool AlignTop {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("AlignTop", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("AlignTop", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Lower-limit wrapper with two OMath children and one conversion method.
    /// </summary>
    public class OMathLimLow {
        
        internal object value;
        
        public OMathLimLow(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Calls the no-argument ToLimUpp method on the wrapped object and returns the result as
        /// OMathFunction, not as OMathLimUpp.
        /// </summary>
        public OMathFunction ToLimUpp() {
            try {
                // InvokeMethod with a null argument array calls the method with no parameters; a
                // failure inside it is unwrapped by the catch below.
                object reVal = this.value.GetType().InvokeMember("ToLimUpp", BindingFlags.InvokeMethod, null, this.value, null);
                // A null result is returned as null; otherwise the new object is wrapped, and this
                // wrapper keeps pointing at its original object.
                return ((reVal == null) ? null : new OMathFunction(reVal));
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        public Application Application {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new Application(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// E and Lim are each wrapped independently as OMath; reading one does not touch the other.
        /// </summary>
        public OMath E {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMath(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A null result is passed through unwrapped, as with E.
        /// </summary>
        public OMath Lim {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Lim", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMath(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Upper-limit wrapper, structured exactly like OMathLimLow, with the conversion going the
    /// opposite way.
    /// </summary>
    public class OMathLimUpp {
        
        internal object value;
        
        public OMathLimUpp(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        /// <summary>
        /// Mirror of OMathLimLow.ToLimUpp: calls ToLimLow with no arguments and wraps a non-null
        /// result as OMathFunction.
        /// </summary>
        public OMathFunction ToLimLow() {
            try {
                // The method name is given as a string, so its existence is checked only when this
                // line runs.
                object reVal = this.value.GetType().InvokeMember("ToLimLow", BindingFlags.InvokeMethod, null, this.value, null);
                return ((reVal == null) ? null : new OMathFunction(reVal));
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        public Application Application {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new Application(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns a fresh OMath for a non-null result, or null.
        /// </summary>
        public OMath E {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMath(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public OMath Lim {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Lim", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMath(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
    
    /// <summary>
    /// Matrix wrapper: row and column collections come back as their own wrapper types, and spacing
    /// and gap values are forwarded as ints and enums.
    /// </summary>
    public class OMathMat {
        
        internal object value;
        
        public OMathMat(object value) {
            this.value = value;
        }
        
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }
        
        public Application Application {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new Application(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public int Creator {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        public object Parent {
            get {
                try {
                    return this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns an OMathMatRows wrapper, or null when the wrapped object gives null; no count or
        /// index check happens here.
        /// </summary>
        public OMathMatRows Rows {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Rows", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMathMatRows(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same wrapping rule as Rows, producing OMathMatCols.
        /// </summary>
        public OMathMatCols Cols {
            get {
                try {
                    object reVal = this.value.GetType().InvokeMember("Cols", BindingFlags.GetProperty, null, this.value, null);
                    return ((reVal == null) ? null : new OMathMatCols(reVal));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same unvalidated int-to-enum read and enum-to-int write as OMathEqArray.Align.
        /// </summary>
        public WdOMathVertAlignType Align {
            get {
                try {
                    return ((WdOMathVertAlignType)(System.Enum.ToObject(typeof(WdOMathVertAlignType), ((int)(this.value.GetType().InvokeMember("Align", BindingFlags.GetProperty, null, this.value, null))))));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Align", BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Bool flag forwarded unchanged; the getter throws InvalidCastException if the object
        /// returns anything but a boxed bool.
        /// </summary>
        public bool PlcHoldHidden {
            get {
                try {
                    return ((bool)(this.value.GetType().InvokeMember("PlcHoldHidden", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("PlcHoldHidden", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Converted through int like the other enum properties; it is separate from ColGapRule
        /// although both use WdOMathSpacingRule.
        /// </summary>
        public WdOMathSpacingRule RowSpacingRule {
            get {
                try {
                    return ((WdOMathSpacingRule)(System.Enum.ToObject(typeof(WdOMathSpacingRule), ((int)(this.value.GetType().InvokeMember("RowSpacingRule", BindingFlags.GetProperty, null, this.value, null))))));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("RowSpacingRule", BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A plain int with no check against RowSpacingRule; any int set here is sent as is.
        /// </summary>
        public int RowSpacing {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("RowSpacing", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("RowSpacing", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Forwarded int; it has no enum rule counterpart in this class, unlike ColGap.
        /// </summary>
        public int ColSpacing {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("ColSpacing", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ColSpacing", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Unchecked int-to-enum mapping: a returned 2 yields (WdOMathSpacingRule)2 whether named
        /// or not.
        /// </summary>
        public WdOMathSpacingRule ColGapRule {
            get {
                try {
                    return ((WdOMathSpacingRule)(System.Enum.ToObject(typeof(WdOMathSpacingRule), ((int)(this.value.GetType().InvokeMember("ColGapRule", BindingFlags.GetProperty, null, this.value, null))))));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("ColGapRule", BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Int value forwarded both ways and paired by name with ColGapRule; this wrapper enforces
        /// no relation between the two.
        /// </summary>
        public int ColGap {
            get {
                try {
                    return ((int)(this.value.GetType().InvokeMember("ColGap", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Sends a boxed int; if the wrapped object rejects it, the failure arrives as
                    // TargetInvocationException and is rethrown as its inner exception.
                    this.value.GetType().InvokeMember("ColGap", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
