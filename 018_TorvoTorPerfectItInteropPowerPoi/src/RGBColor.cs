/*
 * Wraps an untyped color object and reaches its Application, Parent and RGB members by name at run
 * time through Type.InvokeMember. Application comes back in a new Application wrapper, Parent as
 * the raw object, and RGB as an int that can also be written back.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
using System;

public class RGBColor {
    /// <summary>
    /// Internal so code elsewhere in the assembly can get at the raw object; every accessor below
    /// uses it as the reflection target.
    /// </summary>
    internal object value;

    /// <summary>
    /// Stores the argument without a null check; a null target fails later with
    /// NullReferenceException at the first this.value.GetType() call.
    /// </summary>
    public RGBColor(object value) {
        this.value = value;
    }
    
    [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
    public object VSTOObject {
        get {
                return this.value;
        }
    }
    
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
                    // Rethrows the target's own exception in place of the reflection wrapper, so
                    // callers can catch its real type.
                    throw ex.InnerException;
                }
                                break;
            }
        }
    }
    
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
    /// The getter unboxes straight to int, so the target must return a boxed int; the setter sends
    /// the int in a one-element array, e.g. 255 goes out as new object[] {255}.
    /// </summary>
    public int RGB {
        get {
            for (;;) {
                try {
                    return ((int)(this.value.GetType().InvokeMember("RGB", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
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
                    this.value.GetType().InvokeMember("RGB", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] {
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
