/*
 * Exposes the settings of a late-bound slide show object as typed properties plus one Run method,
 * each forwarding by member name to the wrapped object with Type.InvokeMember. Object results such
 * as Application, ColorFormat, NamedSlideShows and the SlideShowWindow from Run are wrapped in new
 * instances, with null left as null. Setters put the incoming value into a one-element argument
 * array: Pp enum types are sent as plain ints, while MsoTriState values are sent as the enum
 * itself. In every forwarding member, a TargetInvocationException is replaced by its inner
 * exception, so callers see the target's own error.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class SlideShowSettings
    {
        /// <summary>
        /// Set once by the constructor and not reassigned here. Getters may name it bare, but
        /// setters must write this.value, because inside a setter the bare word value is the
        /// incoming argument.
        /// </summary>
        internal object value;
        public SlideShowSettings(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands out the same reference the constructor stored, so changes made through it are seen
        /// by this wrapper's members too. Calls made through it skip the exception unwrapping done
        /// below.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        /// <summary>
        /// Run is invoked as a method, not read as a property. A non-null result is wrapped as a
        /// SlideShowWindow.
        /// </summary>
        public SlideShowWindow Run()
        {
            try
            {
                // This uses the five-argument InvokeMember overload, so no culture or named
                // parameters are supplied. Null arguments mean the target method is called with
                // none.
                object returnItem = value.GetType().InvokeMember("Run", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (returnItem != null)
                    return new SlideShowWindow(returnItem);
                else
                    return null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Other reflection failures, such as MissingMethodException when the target lacks
                // the member, are not TargetInvocationException and pass through unchanged.
                throw e.InnerException;
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Each read builds a new Application wrapper, so comparing two reads by
                    // reference gives false even when both wrap the same target.
                    if (returnItem != null)
                        return new Application(returnItem);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    // Uses this.value like the setters below. In a getter the bare field name
                    // means the same thing, since no value argument exists there.
                    object returnItem = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                        return returnItem;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public ColorFormat PointerColor
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("PointerColor", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A ColorFormat wrapper is created only for a non-null result. A null from the
                    // target is handed back as null.
                    if (returnItem != null)
                        return new ColorFormat(returnItem);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public NamedSlideShows NamedSlideShows
        {
            get
            {
                try
                {
                    // Wrapped in a new NamedSlideShows instance on every read. Nothing is cached
                    // between calls, so each access is a fresh late-bound call.
                    object returnItem = value.GetType().InvokeMember("NamedSlideShows", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null)
                        return new NamedSlideShows(returnItem);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int StartingSlide
        {
            get
            {
                try
                {
                    // Unboxes straight to int, so the target must return a boxed Int32. The number
                    // is not checked here against any slide count.
                    return (int)value.GetType().InvokeMember("StartingSlide", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int is boxed into a one-element argument array: StartingSlide = 3 sends
                    // { 3 } as the single argument of the property set.
                    this.value.GetType().InvokeMember("StartingSlide", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int EndingSlide
        {
            get
            {
                try
                {
                    // Same unboxing rule as StartingSlide. Nothing here checks that EndingSlide is
                    // at least StartingSlide.
                    return (int)value.GetType().InvokeMember("EndingSlide", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Each setter is its own call on the target. Setting StartingSlide and then
                    // EndingSlide is two calls, and the target sees the first change before the
                    // second arrives.
                    this.value.GetType().InvokeMember("EndingSlide", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public PpSlideShowAdvanceMode AdvanceMode
        {
            get
            {
                try
                {
                    // Two conversions: the boxed result is unboxed as int and then converted to
                    // the enum. A boxed 2 becomes the member whose value is 2, and an integer with
                    // no named member still converts without error.
                    return (PpSlideShowAdvanceMode)(int)value.GetType().InvokeMember("AdvanceMode", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is cast to int before boxing, so the target receives a plain
                    // integer. A member with value 1 goes out as boxed int 1.
                    this.value.GetType().InvokeMember("AdvanceMode", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState LoopUntilStopped
        {
            get
            {
                try
                {
                    // MsoTriState is unboxed directly, without the int step. The runtime allows
                    // this when the boxed value is an int, because int is the enum's underlying
                    // type.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("LoopUntilStopped", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Unlike the Pp enum setters, the MsoTriState value is boxed as the enum type
                    // itself rather than converted to int first.
                    this.value.GetType().InvokeMember("LoopUntilStopped", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public PpSlideShowType ShowType
        {
            get
            {
                try
                {
                    // Same int-then-enum conversion as AdvanceMode, so integers from the target
                    // that match no named member are not rejected.
                    return (PpSlideShowType)(int)value.GetType().InvokeMember("ShowType", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The int cast mirrors the getter, so the value crosses the late-bound call as
                    // a plain integer.
                    this.value.GetType().InvokeMember("ShowType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState ShowWithNarration
        {
            get
            {
                try
                {
                    // An InvalidCastException from this unboxing is thrown directly, because only
                    // TargetInvocationException is caught.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("ShowWithNarration", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowWithNarration", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState ShowWithAnimation
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("ShowWithAnimation", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowWithAnimation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public string SlideShowName
        {
            get
            {
                try
                {
                    // A null name from the target comes back as null, not as an empty string. A
                    // non-string result throws InvalidCastException, which the catch does not
                    // handle.
                    object returnItem = value.GetType().InvokeMember("SlideShowName", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null)
                        return (string)returnItem;
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The string is passed as is, so assigning null sends a null argument to the
                    // target.
                    this.value.GetType().InvokeMember("SlideShowName", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public PpSlideShowRangeType RangeType
        {
            get
            {
                try
                {
                    // Same int-then-enum conversion as the other Pp enum properties in this class.
                    return (PpSlideShowRangeType)(int)value.GetType().InvokeMember("RangeType", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Sends only RangeType. StartingSlide, EndingSlide and SlideShowName are left
                    // as they are and must be set by their own calls.
                    this.value.GetType().InvokeMember("RangeType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState ShowScrollbar
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("ShowScrollbar", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowScrollbar", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState ShowPresenterView
        {
            get
            {
                try
                {
                    // No value is cached, so reading right after a set returns whatever the target
                    // now reports, not what was assigned.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("ShowPresenterView", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShowPresenterView", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState ShowMediaControls
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("ShowMediaControls", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Like every setter here it returns nothing and reports failure only by
                    // rethrowing the target's exception.
                    this.value.GetType().InvokeMember("ShowMediaControls", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
