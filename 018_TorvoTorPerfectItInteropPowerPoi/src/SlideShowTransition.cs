/*
 * Wraps a slide transition object, which SlideClass.SlideShowTransition hands out, and forwards
 * each property by name through Type.InvokeMember. Getters turn the raw result into the declared
 * type: a fresh wrapper for object results, an unbox for float and MsoTriState, and an
 * int-then-enum conversion for PpEntryEffect and PpTransitionSpeed. Setters send the matching raw
 * value. Exceptions from the target surface as the inner exception of TargetInvocationException,
 * and no value is cached between calls.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
using System;

public class SlideShowTransition {
    /// <summary>
    /// Raw transition object used as the target of every reflective call in this class.
    /// </summary>
    internal object value;

    /// <summary>
    /// Stores the object without checks; a null target fails with NullReferenceException on the
    /// first property access.
    /// </summary>
    public SlideShowTransition(object value) {
        this.value = value;
    }
    
    /// <summary>
    /// Exposes the raw object for members this wrapper lacks; every compile-time use is flagged by
    /// the Obsolete attribute.
    /// </summary>
    [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject {
        get {
                return this.value;
        }
    }
    
    /// <summary>
    /// Wraps a non-null result in a new Application on each read; null when the target returns
    /// null.
    /// </summary>
    public Application Application {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Application(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    // Unwraps the reflection exception so the caller sees the target's own
                    // exception type.
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Returned raw and untyped; the caller wraps it if typed access is needed.
    /// </summary>
    public object Parent {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return result;
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// MsoTriState is cast directly when read and sent as the enum value itself when written.
    /// </summary>
    public Microsoft.Office.Core.MsoTriState AdvanceOnClick {
        get {
            for (;;) {
                try {
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("AdvanceOnClick", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("AdvanceOnClick", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Set independently of AdvanceTime; this wrapper enforces no relation between the two
    /// properties.
    /// </summary>
    public Microsoft.Office.Core.MsoTriState AdvanceOnTime {
        get {
            for (;;) {
                try {
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("AdvanceOnTime", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("AdvanceOnTime", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// The getter unboxes to float, so a boxed double or int from the target raises
    /// InvalidCastException. The setter sends a boxed float, e.g. 2.5f goes out as new object[]
    /// {2.5f}.
    /// </summary>
    public float AdvanceTime {
        get {
            for (;;) {
                try {
                    return ((float)(this.value.GetType().InvokeMember("AdvanceTime", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("AdvanceTime", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Read as int and then converted, written as int: an enum member with underlying value 3 is
    /// sent as the boxed int 3, and an unknown int read back still converts without error.
    /// </summary>
    public PpEntryEffect EntryEffect {
        get {
            for (;;) {
                try {
                    return ((PpEntryEffect)(int)(this.value.GetType().InvokeMember("EntryEffect", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("EntryEffect", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                ((int)(value))});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Same direct MsoTriState cast and pass-through as AdvanceOnClick.
    /// </summary>
    public Microsoft.Office.Core.MsoTriState Hidden {
        get {
            for (;;) {
                try {
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("Hidden", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("Hidden", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Same MsoTriState handling as Hidden in both directions.
    /// </summary>
    public Microsoft.Office.Core.MsoTriState LoopSoundUntilNext {
        get {
            for (;;) {
                try {
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("LoopSoundUntilNext", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("LoopSoundUntilNext", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Read-only here: the result is wrapped in a fresh SoundEffect, or null when the target
    /// returns null, and no setter exists on this wrapper.
    /// </summary>
    public SoundEffect SoundEffect {
        get {
            for (;;) {
                try {
                    object result = this.value.GetType().InvokeMember("SoundEffect", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new SoundEffect(result);
                    }
                    return null;
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// Same int round trip as EntryEffect, applied to PpTransitionSpeed.
    /// </summary>
    public PpTransitionSpeed Speed {
        get {
            for (;;) {
                try {
                    return ((PpTransitionSpeed)(int)(this.value.GetType().InvokeMember("Speed", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("Speed", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                ((int)(value))});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
    /// <summary>
    /// A float like AdvanceTime, with the same exact-type unboxing rule on read.
    /// </summary>
    public float Duration {
        get {
            for (;;) {
                try {
                    return ((float)(this.value.GetType().InvokeMember("Duration", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
        // Sends the float boxed in a one-element array; the wrapper applies no range check, so
        // invalid durations are rejected, if at all, by the target.
        set {
            for (;;) {
                try {
                    this.value.GetType().InvokeMember("Duration", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
                                value});
                }
                catch ( System.Reflection.TargetInvocationException ex ) 
                {
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
}
}
