/*
 * Exposes an untyped view object through typed members, forwarding each call to the member of the
 * same name through Type.InvokeMember, in the same way DocumentWindow does. Method arguments are
 * boxed into an object array in declaration order. Object results are wrapped in Player,
 * Application or PrintOptions, or returned raw for Parent and Slide, and null is kept as null.
 * Value results are unboxed by cast, so the wrapped member must return the exact boxed type.
 * TargetInvocationException is unwrapped so callers see the wrapped member's own exception.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class View
    {
        /// <summary>
        /// The wrapped view object. It is internal and is assigned only by the constructor.
        /// </summary>
        internal object value;

        /// <summary>
        /// No type check is made: a null or unrelated object is accepted and fails only when a
        /// member is first used.
        /// </summary>
        public View(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Exposes the wrapped object directly. Each use raises an Obsolete compiler warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get => value; }
        /// <summary>
        /// Invokes the wrapped Paste with an empty argument array and reads no result.
        /// </summary>
        public void Paste()
        {
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "Paste",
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
        /// Sends Index as a single boxed int. An out-of-range index is reported only by the wrapped
        /// member, surfacing here as its unwrapped exception.
        /// </summary>
        public void GotoSlide([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Index)
        {
            var p = new object[]
            {
                Index
            };
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "GotoSlide",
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
        /// Every parameter is sent, defaults included, as five positional arguments: From, To,
        /// PrintToFile, Copies and Collate. The defaults are real values passed on, not omitted
        /// arguments, so PrintOut() sends From = -1, To = -1 and Copies = 0.
        /// </summary>
        public void PrintOut([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int From = -1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int To = -1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string PrintToFile = "", [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Copies = 0, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Collate = (Microsoft.Office.Core.MsoTriState)(-99))
        {
            // The order here must match the wrapped method's parameter order, because InvokeMember
            // binds positionally.
            var p = new object[]
            {
                From,
                To,
                PrintToFile,
                Copies,
                Collate
            };
            try
            {
value
                    .GetType()
                    .InvokeMember(
                    "PrintOut",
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
        /// Forwards ShapeId as given, whatever its type, and wraps a non-null result in a new
        /// Player. A null result comes back as null.
        /// </summary>
        public Player Player([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShapeId)
        {
            var p = new object[]
            {
                ShapeId
            };
            try
            {
var returnItem = value
                    .GetType()
                    .InvokeMember(
                    "Player",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    value,
                    p);
                
if (returnItem != null)
{
    return new Player(returnItem);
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
        /// Returns a new Application wrapper on each read, or null when the property yields null.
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
        /// Returned raw as an object, or null. The caller has to cast or wrap it.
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
        /// Read-only. The result is unboxed as int and then converted to PpViewType, so the raw
        /// value must be a boxed int, and a null result throws.
        /// </summary>
        public PpViewType Type
        {
            get
            {
                try
                {
return (PpViewType)(int)value
                        .GetType()
                        .InvokeMember(
                        "Type",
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
        /// An int round trip: read by unboxing, and written as a boxed int. No range check is made
        /// here, so the wrapped property decides which values it accepts.
        /// </summary>
        public int Zoom
        {
            get
            {
                try
                {
return (int)value
                        .GetType()
                        .InvokeMember(
                        "Zoom",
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
                        "Zoom",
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
        /// Untyped in both directions. The getter returns the raw object, and the setter passes
        /// whatever object it receives straight to the wrapped property, so a value read here can
        /// be written back unchanged.
        /// </summary>
        public object Slide
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "Slide",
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
            set
            {
                try
                {
// In the setter, value is the incoming object, so the wrapped view must be named this.value.
this.value
                        .GetType()
                        .InvokeMember(
                        "Slide",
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
        /// Cast directly to MsoTriState on read, and sent boxed as MsoTriState on write, with no
        /// int step.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState DisplaySlideMiniature
        {
            get
            {
                try
                {
return (Microsoft.Office.Core.MsoTriState)value
                        .GetType()
                        .InvokeMember(
                        "DisplaySlideMiniature",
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
                        "DisplaySlideMiniature",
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
        /// Follows the same MsoTriState pattern as DisplaySlideMiniature.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState ZoomToFit
        {
            get
            {
                try
                {
return (Microsoft.Office.Core.MsoTriState)value
                        .GetType()
                        .InvokeMember(
                        "ZoomToFit",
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
                        "ZoomToFit",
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
        /// Wraps a non-null result in a new PrintOptions on each read.
        /// </summary>
        public PrintOptions PrintOptions
        {
            get
            {
                try
                {
var returnItem = value
                        .GetType()
                        .InvokeMember(
                        "PrintOptions",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        new object[] {});
                    
if (returnItem != null)
{
    return new PrintOptions(returnItem);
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
        /// Read-only: the result is cast straight to MsoTriState.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState MediaControlsVisible
        {
            get
            {
                try
                {
return (Microsoft.Office.Core.MsoTriState)value
                        .GetType()
                        .InvokeMember(
                        "MediaControlsVisible",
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
        /// MediaControlsLeft, Top, Width and Height are read-only here. Each one unboxes a float,
        /// so the wrapped property must return a boxed float exactly, and a null result throws.
        /// </summary>
        public float MediaControlsLeft
        {
            get
            {
                try
                {
return (float)value
                        .GetType()
                        .InvokeMember(
                        "MediaControlsLeft",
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
        public float MediaControlsTop
        {
            get
            {
                try
                {
return (float)value
                        .GetType()
                        .InvokeMember(
                        "MediaControlsTop",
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
        public float MediaControlsWidth
        {
            get
            {
                try
                {
return (float)value
                        .GetType()
                        .InvokeMember(
                        "MediaControlsWidth",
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
        /// The last of the four float reads, with the same exact-float unboxing rule as the other
        /// three.
        /// </summary>
        public float MediaControlsHeight
        {
            get
            {
                try
                {
return (float)value
                        .GetType()
                        .InvokeMember(
                        "MediaControlsHeight",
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
    }
}
