/*
 * Wraps PowerPoint print settings, print ranges, add-ins and PresEvents objects in typed C#
 * classes that reach the wrapped object only through late-bound reflection. Each wrapper keeps the
 * object passed to its constructor. Each member looks up a same-named member on that object's
 * runtime type with InvokeMember and converts the boxed result to the declared C# type.
 * Object-valued results are wrapped in Application or PrintRanges, or returned raw for Parent.
 * Every call catches TargetInvocationException and rethrows its inner exception. The wrappers keep
 * no other state, so calls can come in any order.
 */
using System;
using System.Reflection;
using Microsoft.Office.Core;
#pragma warning disable 1591
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    /// <summary>
    /// Exposes the wrapped print settings object one property at a time, and every read or write is
    /// a separate late-bound call. A value read here is a snapshot taken when the getter runs.
    /// Setters write straight through to the wrapped object, so two wrappers around the same object
    /// see each other's changes.
    /// </summary>
    public class PrintOptions : object {
        /// <summary>
        /// The only state a wrapper keeps. It is internal, so other wrappers in the assembly can
        /// reach the raw object without going through the obsolete accessor.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the argument as given, with no null check. If value is null, every member later
        /// fails with NullReferenceException at value.GetType(), not here.
        /// </summary>
        public PrintOptions(object value) {
            this.value = value;
        }
        /// <summary>
        /// Returns the raw wrapped object for code that needs a member with no typed wrapper yet.
        /// The Obsolete attribute makes each use raise a compiler warning, and the getter does
        /// nothing else.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject {
            get { return value; }
        }
        /// <summary>
        /// The GetProperty binding flag reads a property by name. An empty argument array means no
        /// index arguments.
        /// </summary>
        public Application Application {
            get { try {
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new object[]{});
                    // A non-null result is wrapped in a new Application instance on every read, so
                    // two reads return two distinct wrapper objects around whatever the target
                    // returned.
                    if (result != null)
                        return new Application(result);
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public PpPrintColorType PrintColorType {
            get { try {
                    // The boxed result is unboxed to int first and then converted to the enum. If
                    // the target returns a boxed type other than int, the unboxing cast throws
                    // InvalidCastException. A number with no named enum member still converts
                    // without error.
                    return (PpPrintColorType) (int) value.GetType().InvokeMember("PrintColorType", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    // Inside the setter, value is the incoming enum and this.value is the wrapped
                    // object, which is why the target is written with this. The enum is sent as a
                    // plain int, so the receiving side gets a number, not a managed enum type.
                    this.value.GetType().InvokeMember("PrintColorType", BindingFlags.SetProperty, null, this.value, new object[]{(int) value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState Collate {
            get { try {
                    // This unboxes straight to MsoTriState with no int step. The CLR allows
                    // unboxing a boxed int into an int-based enum, so a returned int works, but
                    // any other boxed type throws InvalidCastException.
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("Collate", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    // Unlike the Pp-typed setters, the MsoTriState value is passed as a boxed
                    // enum, not converted to int first. Any conversion is left to the reflection
                    // call.
                    this.value.GetType().InvokeMember("Collate", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState FitToPage {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("FitToPage", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("FitToPage", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState FrameSlides {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("FrameSlides", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("FrameSlides", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Reads and writes an int count. A setter value is passed through unchanged, with no range
        /// check, so zero or negative values reach the target as they are.
        /// </summary>
        public int NumberOfCopies {
            get { try {
                    // No null check comes before this unboxing cast. If the target returns null,
                    // the cast throws NullReferenceException, while the string and object getters
                    // return null instead.
                    return (int) value.GetType().InvokeMember("NumberOfCopies", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("NumberOfCopies", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Same int round trip as PrintColorType. The getter unboxes to int, then casts to
        /// PpPrintOutputType, and the setter sends (int)value.
        /// </summary>
        public PpPrintOutputType OutputType {
            get { try {
                    return (PpPrintOutputType) (int) value.GetType().InvokeMember("OutputType", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("OutputType", BindingFlags.SetProperty, null, this.value, new object[]{(int) value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Returns the parent as a plain object, with no wrapper. Callers must know its runtime
        /// type themselves. The null test gives the same result as returning result directly.
        /// </summary>
        public object Parent {
            get { try {
                    object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return result;
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState PrintHiddenSlides {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("PrintHiddenSlides", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("PrintHiddenSlides", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState PrintInBackground {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("PrintInBackground", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("PrintInBackground", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Uses the same int conversions as the other Pp enums. Which range type is chosen may
        /// decide whether Ranges or SlideShowName matter to the target.
        /// </summary>
        public PpPrintRangeType RangeType {
            get { try {
                    return (PpPrintRangeType) (int) value.GetType().InvokeMember("RangeType", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("RangeType", BindingFlags.SetProperty, null, this.value, new object[]{(int) value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Read-only. Each read fetches the collection again and wraps a non-null result in a new
        /// PrintRanges. A null result gives null, not an empty wrapper.
        /// </summary>
        public PrintRanges Ranges {
            get { try {
                    object result = value.GetType().InvokeMember("Ranges", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return new PrintRanges(result);
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState PrintFontsAsGraphics {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("PrintFontsAsGraphics", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("PrintFontsAsGraphics", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// The getter returns null when the target returns null. A non-null result that is not a
        /// string throws InvalidCastException at the cast. The setter passes a null or empty string
        /// through unchanged.
        /// </summary>
        public string SlideShowName {
            get { try {
                    object result = value.GetType().InvokeMember("SlideShowName", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return (string) result;
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("SlideShowName", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Same string handling as SlideShowName. The setter sends whatever string it is given, and
        /// any name the target rejects surfaces as the rethrown inner exception.
        /// </summary>
        public string ActivePrinter {
            get { try {
                    object result = value.GetType().InvokeMember("ActivePrinter", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return (string) result;
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("ActivePrinter", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Uses the same enum conversion as the other Pp-typed properties, through int in both
        /// directions.
        /// </summary>
        public PpPrintHandoutOrder HandoutOrder {
            get { try {
                    return (PpPrintHandoutOrder) (int) value.GetType().InvokeMember("HandoutOrder", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("HandoutOrder", BindingFlags.SetProperty, null, this.value, new object[]{(int) value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState PrintComments {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("PrintComments", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("PrintComments", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// The lower-case name is the member name looked up on the target, so renaming this
        /// property's string would change which target member is called. The int unboxing rules of
        /// NumberOfCopies apply here too.
        /// </summary>
        public int sectionIndex {
            get { try {
                    return (int) value.GetType().InvokeMember("sectionIndex", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("sectionIndex", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Another MsoTriState passthrough. It has no int conversion, and the exception rules are
        /// the same as in the properties above.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HighQuality {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("HighQuality", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("HighQuality", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
    }
    /// <summary>
    /// Wraps one entry of a print range collection. It exposes read-only bounds and a Delete call,
    /// and it holds only the wrapped object.
    /// </summary>
    public class PrintRange : object {
        internal object value;
        public PrintRange(object value) {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject {
            get { return value; }
        }
        /// <summary>
        /// Calls the target's parameterless Delete method with the InvokeMethod binding flag. Any
        /// return value is discarded. After this call, later reads through this wrapper depend on
        /// how the target treats a deleted range.
        /// </summary>
        public void Delete() {
            try {
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, new object[]{});
            } catch (TargetInvocationException ex) {
                throw ex.InnerException; }
        }
        public Application Application {
            get { try {
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return new Application(result);
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public object Parent {
            get { try {
                    object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return result;
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Read-only. Start and End are fetched in two separate calls, so reading both is not
        /// atomic with respect to changes made elsewhere. A null result throws
        /// NullReferenceException on unboxing.
        /// </summary>
        public int Start {
            get { try {
                    return (int) value.GetType().InvokeMember("Start", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Read-only, with no check that End is at least Start. Callers get the two numbers exactly
        /// as the target reports them.
        /// </summary>
        public int End {
            get { try {
                    return (int) value.GetType().InvokeMember("End", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
    }
    /// <summary>
    /// Wraps an add-in object with read-only name and path strings and several MsoTriState flags.
    /// Most of the flags can also be written through this wrapper.
    /// </summary>
    public class AddIn : object {
        internal object value;
        public AddIn(object value) {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject {
            get { return value; }
        }
        public Application Application {
            get { try {
                    object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return new Application(result);
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public object Parent {
            get { try {
                    object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return result;
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Null-tolerant string getter. Name and Path below follow the same cast and null rules.
        /// </summary>
        public string FullName {
            get { try {
                    object result = value.GetType().InvokeMember("FullName", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return (string) result;
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public string Name {
            get { try {
                    object result = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return (string) result;
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public string Path {
            get { try {
                    object result = value.GetType().InvokeMember("Path", BindingFlags.GetProperty, null, value, new object[]{});
                    if (result != null)
                        return (string) result;
                    return null; }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Writing this property sends the MsoTriState straight to the target. AutoLoad, Loaded and
        /// DisplayAlerts below behave the same way.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Registered {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("Registered", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("Registered", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState AutoLoad {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("AutoLoad", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("AutoLoad", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState Loaded {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("Loaded", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("Loaded", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        public Microsoft.Office.Core.MsoTriState DisplayAlerts {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("DisplayAlerts", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
            set { try {
                    this.value.GetType().InvokeMember("DisplayAlerts", BindingFlags.SetProperty, null, this.value, new object[]{value});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
        /// <summary>
        /// Read-only flag. It has no setter, so assigning it does not compile, unlike the other
        /// add-in flags.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState RegisteredInHKLM {
            get { try {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("RegisteredInHKLM", BindingFlags.GetProperty, null, value, new object[]{});
                } catch (TargetInvocationException ex) {
                    throw ex.InnerException; }
            }
        }
    }
    /// <summary>
    /// Holds a wrapped object and exposes it only through the obsolete VSTOObject accessor. It has
    /// no typed members, so any interaction with it goes through that raw object.
    /// </summary>
    public class PresEvents : object {
        internal object value;
        public PresEvents(object value) {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject {
            get { return value; }
        }
    }
}
#pragma warning restore 1591
