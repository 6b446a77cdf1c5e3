/*
 * Exposes an untyped window object through typed C# methods and properties, using late binding.
 * Each member looks up the member of the same name on the wrapped object's runtime type with
 * Type.InvokeMember, passing its arguments as a positional object array. Object results are
 * wrapped in another class of this namespace or returned raw, and a null result stays null. Value
 * results are unboxed by a cast, and PpViewType and PpWindowState values pass through int in both
 * directions. Each reflective call unwraps TargetInvocationException, and the only state is the
 * wrapped object.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Nothing checks the runtime type of the wrapped object, so a member name the object lacks
    /// fails only when that member is first used. The failure comes from InvokeMember's lookup, not
    /// from construction.
    /// </summary>
    public class DocumentWindow
    {
        /// <summary>
        /// The object that every member forwards to. It is internal, so other code in the assembly
        /// can read it, and it is set once by the constructor and never reassigned in this class.
        /// </summary>
        internal object value;

        /// <summary>
        /// Any object is accepted, including null. With null, every later reflective member throws
        /// a NullReferenceException at value.GetType(), which the TargetInvocationException catch
        /// does not intercept.
        /// </summary>
        public DocumentWindow(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Returns the same wrapped object, so callers can reach members this class does not
        /// forward. The Obsolete attribute makes each use of it a compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get => value; }
        /// <summary>
        /// Invokes the wrapped FitToPage with an empty argument array, so reflection binds a member
        /// that takes no arguments. No result is read.
        /// </summary>
        public void FitToPage()
        {
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "FitToPage",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    new object[] {});
                
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps any exception thrown inside the invoked member in a
                // TargetInvocationException. Rethrowing InnerException lets callers catch the
                // original exception type instead of the reflection wrapper. Errors from the
                // lookup itself are not wrapped this way and pass through the catch untouched.
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Uses the same pattern as FitToPage under the member name Activate. Nothing is returned,
        /// so success is signalled only by the absence of an exception.
        /// </summary>
        public void Activate()
        {
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "Activate",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    new object[] {});
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Packs the four counts into an object array in the order Down, Up, ToRight, ToLeft, and
        /// the wrapped method receives them in that position. With every default taken, p is {1, 0,
        /// 0, 0}.
        /// </summary>
        public void LargeScroll([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Down = 1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Up = 0, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int ToRight = 0, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int ToLeft = 0)
        {
            // Each int is boxed into the array. InvokeMember binds by position, not by name, so
            // swapping two entries would deliver Up's count as Down.
            var p = new object[]
            {
                Down,
                Up,
                ToRight,
                ToLeft
            };
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "LargeScroll",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    p);
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Has the same argument layout and defaults as LargeScroll but forwards to SmallScroll.
        /// For example, SmallScroll(Up: 2) builds p = {1, 2, 0, 0}, because Down keeps its default
        /// of 1 and the other two stay 0.
        /// </summary>
        public void SmallScroll([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Down = 1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Up = 0, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int ToRight = 0, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int ToLeft = 0)
        {
            var p = new object[]
            {
                Down,
                Up,
                ToRight,
                ToLeft
            };
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "SmallScroll",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    p);
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Calls NewWindow on the wrapped object and wraps the returned object in a fresh
        /// DocumentWindow, so the new window is driven through these same reflective members. Each
        /// call yields a separate wrapper instance.
        /// </summary>
        public DocumentWindow NewWindow()
        {
            try
            {
var returnItem = value
                    .GetType()
                    .InvokeMember(
                    "NewWindow",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    new object[] {});
                
// A null result is returned as null rather than wrapped. The caller therefore never gets a
// DocumentWindow whose every member would fail at value.GetType().
if (returnItem != null)
{
    return new DocumentWindow(returnItem);
}
else
{
    return null;
}
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Forwards to the wrapped Close. The wrapper keeps its reference afterwards and records
        /// nothing about the call, so later members still go to the same object.
        /// </summary>
        public void Close()
        {
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "Close",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    new object[] {});
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Sends X then Y as boxed ints and returns the result as a plain object, or null, without
        /// wrapping it. The caller must know its runtime type to use it.
        /// </summary>
        public object RangeFromPoint([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int X, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Y)
        {
            var p = new object[]
            {
                X,
                Y
            };
            try
            {
var returnItem = value
                    .GetType()
                    .InvokeMember(
                    "RangeFromPoint",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    p);
                
if (returnItem != null)
{
    return returnItem;
}
else
{
    return null;
}
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Boxes the float into a one-element array and unboxes the result with (int). Unboxing
        /// needs a boxed int exactly, so a null result or a boxed value of another numeric type
        /// throws instead of converting.
        /// </summary>
        public int PointsToScreenPixelsX([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float Points)
        {
            var p = new object[]
            {
                Points
            };
            try
            {
return (int)value
                    .GetType()
                    .InvokeMember(
                    "PointsToScreenPixelsX",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    p);
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// The Y counterpart of PointsToScreenPixelsX, with the same single float argument and the
        /// same strict int unboxing of the result.
        /// </summary>
        public int PointsToScreenPixelsY([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float Points)
        {
            var p = new object[]
            {
                Points
            };
            try
            {
return (int)value
                    .GetType()
                    .InvokeMember(
                    "PointsToScreenPixelsY",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    p);
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Sends the rectangle as four boxed floats followed by Start, giving five positional
        /// arguments in declaration order. Start defaults to msoTrue and is boxed as the
        /// MsoTriState enum itself, not turned into an int as the ViewType setter does.
        /// </summary>
        public void ScrollIntoView([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float Left, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float Top, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float Width, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float Height, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Start = Microsoft.Office.Core.MsoTriState.msoTrue)
        {
            var p = new object[]
            {
                Left,
                Top,
                Width,
                Height,
                Start
            };
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "ScrollIntoView",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    p);
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Unboxes the result with (bool), so the wrapped member must return a boxed bool. A
        /// numeric result throws InvalidCastException, and a null result throws
        /// NullReferenceException.
        /// </summary>
        public bool IsSectionExpanded([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex)
        {
            var p = new object[]
            {
                sectionIndex
            };
            try
            {
return (bool)value
                    .GetType()
                    .InvokeMember(
                    "IsSectionExpanded",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    p);
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Passes sectionIndex and Expand in that order, boxed as int and bool. Nothing here checks
        /// that the index is in range, so a bad index is reported only by the wrapped member,
        /// through the unwrapped inner exception.
        /// </summary>
        public void ExpandSection([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int sectionIndex, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool Expand)
        {
            var p = new object[]
            {
                sectionIndex,
                Expand
            };
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "ExpandSection",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    p);
                
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        /// <summary>
        /// Reads the property with BindingFlags.GetProperty and wraps a non-null result in a new
        /// Application on every read. Two reads therefore give two distinct wrapper instances, even
        /// when the wrapped results are the same object.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "Application",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
if (returnItem != null)
{
    return new Application(returnItem);
}
else
{
    return null;
}
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Returned as a plain object, or null. Callers must cast or wrap it themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "Parent",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
if (returnItem != null)
{
    return returnItem;
}
else
{
    return null;
}
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Builds a new Selection around a non-null result on each read. Null comes back as null.
        /// </summary>
        public Selection Selection
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "Selection",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
if (returnItem != null)
{
    return new Selection(returnItem);
}
else
{
    return null;
}
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps the result in this namespace's View class, whose members forward to the wrapped
        /// view object in the same reflective way.
        /// </summary>
        public View View
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "View",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
if (returnItem != null)
{
    return new View(returnItem);
}
else
{
    return null;
}
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps a non-null result in a new Presentation on each read. Null stays null.
        /// </summary>
        public Presentation Presentation
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "Presentation",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
if (returnItem != null)
{
    return new Presentation(returnItem);
}
else
{
    return null;
}
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// The getter first unboxes the result as int and then converts it to PpViewType, so the
        /// raw value must be a boxed int. Any integer converts without error, even one that matches
        /// no named PpViewType member.
        /// </summary>
        public PpViewType ViewType
        {
            get
            {
                try
                {
return (PpViewType)(int)value
                        .GetType()
                        .InvokeMember(
                        "ViewType",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
// Inside a setter, value names the incoming PpViewType, so the wrapped object is reached through
// this.value. The enum is cast to int so the wrapped property receives a plain integer. For
// example, a member whose underlying value is 2 is sent as the boxed int 2.
this.value
                        .GetType()
                        .InvokeMember(
                        "ViewType",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[]
                        {
                            (int)value
                        });
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Unlike ViewType, the getter casts straight to MsoTriState and the setter sends the
        /// MsoTriState value boxed as itself, with no int step on either side.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState BlackAndWhite
        {
            get
            {
                try
                {
return (Microsoft.Office.Core.MsoTriState)value
                        .GetType()
                        .InvokeMember(
                        "BlackAndWhite",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
this.value
                        .GetType()
                        .InvokeMember(
                        "BlackAndWhite",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[]
                        {
                            value
                        });
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only: the getter casts the result straight to MsoTriState, and there is no setter.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Active
        {
            get
            {
                try
                {
return (Microsoft.Office.Core.MsoTriState)value
                        .GetType()
                        .InvokeMember(
                        "Active",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Uses the same int round trip as ViewType. The value is read as a boxed int and converted
        /// to PpWindowState, and it is written back as (int)value.
        /// </summary>
        public PpWindowState WindowState
        {
            get
            {
                try
                {
return (PpWindowState)(int)value
                        .GetType()
                        .InvokeMember(
                        "WindowState",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
this.value
                        .GetType()
                        .InvokeMember(
                        "WindowState",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[]
                        {
                            (int)value
                        });
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// A non-null result is cast to string, which throws InvalidCastException if the wrapped
        /// property returns any other type. A null result is returned as null.
        /// </summary>
        public string Caption
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "Caption",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
if (returnItem != null)
{
    return (string)returnItem;
}
else
{
    return null;
}
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Left, Top, Width and Height follow one pattern. Each getter unboxes a float, so the
        /// wrapped property must return a boxed float, not a double, and each setter sends the
        /// float boxed as float with no range check.
        /// </summary>
        public float Left
        {
            get
            {
                try
                {
return (float)value
                        .GetType()
                        .InvokeMember(
                        "Left",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
this.value
                        .GetType()
                        .InvokeMember(
                        "Left",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[]
                        {
                            value
                        });
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public float Top
        {
            get
            {
                try
                {
return (float)value
                        .GetType()
                        .InvokeMember(
                        "Top",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
this.value
                        .GetType()
                        .InvokeMember(
                        "Top",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[]
                        {
                            value
                        });
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public float Width
        {
            get
            {
                try
                {
return (float)value
                        .GetType()
                        .InvokeMember(
                        "Width",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
this.value
                        .GetType()
                        .InvokeMember(
                        "Width",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[]
                        {
                            value
                        });
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        public float Height
        {
            get
            {
                try
                {
return (float)value
                        .GetType()
                        .InvokeMember(
                        "Height",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
this.value
                        .GetType()
                        .InvokeMember(
                        "Height",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[]
                        {
                            value
                        });
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Unboxes the result as int, so a boxed value of any other type from the wrapped property
        /// throws rather than being converted.
        /// </summary>
        public int HWND
        {
            get
            {
                try
                {
return (int)value
                        .GetType()
                        .InvokeMember(
                        "HWND",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Wraps a non-null result in a new Pane. Panes below does the same with its own wrapper
        /// class.
        /// </summary>
        public Pane ActivePane
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "ActivePane",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
if (returnItem != null)
{
    return new Pane(returnItem);
}
else
{
    return null;
}
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Returns a new Panes around the wrapped result, or null when the property yields null.
        /// </summary>
        public Panes Panes
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "Panes",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
if (returnItem != null)
{
    return new Panes(returnItem);
}
else
{
    return null;
}
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// An int property that is read by unboxing and written as a boxed int. Nothing here limits
        /// the range, so any int reaches the wrapped object.
        /// </summary>
        public int SplitVertical
        {
            get
            {
                try
                {
return (int)value
                        .GetType()
                        .InvokeMember(
                        "SplitVertical",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
this.value
                        .GetType()
                        .InvokeMember(
                        "SplitVertical",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[]
                        {
                            value
                        });
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        /// <summary>
        /// Mirrors SplitVertical for the member SplitHorizontal, with the same int unboxing on read
        /// and boxed int on write.
        /// </summary>
        public int SplitHorizontal
        {
            get
            {
                try
                {
return (int)value
                        .GetType()
                        .InvokeMember(
                        "SplitHorizontal",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
this.value
                        .GetType()
                        .InvokeMember(
                        "SplitHorizontal",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[]
                        {
                            value
                        });
                    
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
