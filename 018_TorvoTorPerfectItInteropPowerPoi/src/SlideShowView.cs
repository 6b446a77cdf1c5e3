/*
 * Drives a running slide show view through late-bound calls: navigation and drawing methods, click
 * and timing queries, and read-only or read-write state properties. Every member forwards by name
 * to the object held in value with Type.InvokeMember. Where the target needs arguments, the member
 * builds an argument array in parameter order. Object results are wrapped as Application, Slide,
 * ColorFormat or Player, created fresh per call, with null left as null; Parent is returned raw.
 * Ints, floats, bools and enums are unboxed from the boxed result, and Pp enum types travel as
 * plain ints. Every member unwraps TargetInvocationException, so exceptions raised by the target
 * reach callers as themselves.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class SlideShowView
    {
        /// <summary>
        /// The only state the class holds. Each member reads it at call time, so the constructor
        /// captures nothing beyond this reference.
        /// </summary>
        internal object value;
        public SlideShowView(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the stored reference untouched. Calls made through it bypass the inner-exception
        /// unwrapping done by the members below.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        /// <summary>
        /// Forwards four floats in the order BeginX, BeginY, EndX, EndY. InvokeMember binds
        /// arguments by position, so reordering the array would swap the coordinates the target
        /// receives.
        /// </summary>
        public void DrawLine([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float BeginX, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float BeginY, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float EndX, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float EndY)
        {
            object[] paramArray = new object[] { BeginX, BeginY, EndX, EndY };
            try
            {
                value.GetType().InvokeMember("DrawLine", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Takes no arguments, so null is passed in place of an argument array.
        /// </summary>
        public void EraseDrawing()
        {
            try
            {
                value.GetType().InvokeMember("EraseDrawing", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// First, Last, Next and Previous share one shape: a call with no arguments whose only
        /// visible outcome is success or the target's exception.
        /// </summary>
        public void First()
        {
            try
            {
                value.GetType().InvokeMember("First", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public void Last()
        {
            try
            {
                value.GetType().InvokeMember("Last", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// None of the navigation calls reports where the view ended up. Read CurrentShowPosition
        /// or Slide afterwards to learn it.
        /// </summary>
        public void Next()
        {
            try
            {
                value.GetType().InvokeMember("Next", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public void Previous()
        {
            try
            {
                value.GetType().InvokeMember("Previous", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// ResetSlide defaults to msoTrue, so GotoSlide(5) sends { 5, msoTrue }. The index is boxed
        /// as given, with no range check here.
        /// </summary>
        public void GotoSlide([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Index, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState ResetSlide = Microsoft.Office.Core.MsoTriState.msoTrue)
        {
            object[] paramArray = new object[] { Index, ResetSlide };
            try
            {
                value.GetType().InvokeMember("GotoSlide", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// A null SlideShowName is placed in the array as null and passed on unchanged.
        /// </summary>
        public void GotoNamedShow([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string SlideShowName)
        {
            object[] paramArray = new object[] { SlideShowName };
            try
            {
                value.GetType().InvokeMember("GotoNamedShow", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public void EndNamedShow()
        {
            try
            {
                value.GetType().InvokeMember("EndNamedShow", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public void ResetSlideTime()
        {
            try
            {
                value.GetType().InvokeMember("ResetSlideTime", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Nothing in this class clears value after Exit, so later calls still go to the same
        /// target object.
        /// </summary>
        public void Exit()
        {
            try
            {
                value.GetType().InvokeMember("Exit", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Unwraps pTracker to its internal value, so the target receives the inner object, not the
        /// MouseTracker wrapper.
        /// </summary>
        public void InstallTracker([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] MouseTracker pTracker, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState Presenter)
        {
            // The array is built before the try. A null pTracker therefore throws
            // NullReferenceException here, without reaching the target or the catch below.
            object[] paramArray = new object[] { pTracker.value, Presenter };
            try
            {
                value.GetType().InvokeMember("InstallTracker", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Index is boxed alone. No check against GetClickCount is made before the call.
        /// </summary>
        public void GotoClick([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Index)
        {
            object[] paramArray = new object[] { Index };
            try
            {
                value.GetType().InvokeMember("GotoClick", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public int GetClickIndex()
        {
            try
            {
                // GetClickIndex and GetClickCount unbox an int result. A target returning another
                // numeric type throws InvalidCastException, which passes through uncaught.
                return (int)value.GetType().InvokeMember("GetClickIndex", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public int GetClickCount()
        {
            try
            {
                return (int)value.GetType().InvokeMember("GetClickCount", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public bool FirstAnimationIsAutomatic()
        {
            try
            {
                // Unboxes to bool, so the target's result must arrive as a boxed Boolean.
                return (bool)value.GetType().InvokeMember("FirstAnimationIsAutomatic", System.Reflection.BindingFlags.InvokeMethod, null, value, null, null, null, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// ShapeId is typed object and passed through untouched, so any identifier form the target
        /// accepts can be given. The result is wrapped as a Player only when it is non-null.
        /// </summary>
        public Player Player([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShapeId)
        {
            object[] paramArray = new object[] { ShapeId };
            try
            {
                object returnItem = value.GetType().InvokeMember("Player", System.Reflection.BindingFlags.InvokeMethod, null, value, paramArray, null, null, null);
                if (returnItem != null)
                    return new Player(returnItem);
                else
                    return null;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    // A new Application wrapper is allocated on each read, so wrappers from two
                    // reads are not reference-equal.
                    object returnItem = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
        public int Zoom
        {
            get
            {
                try
                {
                    // Only a getter is forwarded, so Zoom can be read but not changed through this
                    // class.
                    return (int)value.GetType().InvokeMember("Zoom", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Slide Slide
        {
            get
            {
                try
                {
                    // Slide and LastSlideViewed each wrap a non-null result in a new Slide. Two
                    // reads never share a wrapper instance, even when they refer to the same
                    // target.
                    object returnItem = value.GetType().InvokeMember("Slide", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null)
                        return new Slide(returnItem);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public PpSlideShowPointerType PointerType
        {
            get
            {
                try
                {
                    // Int-then-enum conversion: a boxed 1 becomes the PpSlideShowPointerType
                    // member whose value is 1, and an integer with no named member still converts
                    // without error.
                    return (PpSlideShowPointerType)(int)value.GetType().InvokeMember("PointerType", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // Sends the enum as its int value, matching how the getter reads it back.
                    this.value.GetType().InvokeMember("PointerType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public PpSlideShowState State
        {
            get
            {
                try
                {
                    // Read and written through the same int conversion as PointerType.
                    return (PpSlideShowState)(int)value.GetType().InvokeMember("State", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("State", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int)value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState AcceleratorsEnabled
        {
            get
            {
                try
                {
                    // MsoTriState is unboxed directly, relying on the runtime allowing a boxed int
                    // to unbox to an int-based enum.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("AcceleratorsEnabled", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // Sent as the enum value itself, unlike PointerType and State, which are cast
                    // to int before sending.
                    this.value.GetType().InvokeMember("AcceleratorsEnabled", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public float PresentationElapsedTime
        {
            get
            {
                try
                {
                    // Unboxing to float needs a boxed Single: a boxed Double such as 12.5 throws
                    // InvalidCastException rather than converting.
                    return (float)value.GetType().InvokeMember("PresentationElapsedTime", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public float SlideElapsedTime
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("SlideElapsedTime", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // The float is boxed as a Single in a one-element argument array. The setter
                    // does no range check, so negative values are passed on as given.
                    this.value.GetType().InvokeMember("SlideElapsedTime", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }, null, null, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Slide LastSlideViewed
        {
            get
            {
                try
                {
                    object returnItem = value.GetType().InvokeMember("LastSlideViewed", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (returnItem != null)
                        return new Slide(returnItem);
                    else
                        return null;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read-only in this class, unlike the read-write AdvanceMode on SlideShowSettings. It uses
        /// the same int-then-enum conversion.
        /// </summary>
        public PpSlideShowAdvanceMode AdvanceMode
        {
            get
            {
                try
                {
                    return (PpSlideShowAdvanceMode)(int)value.GetType().InvokeMember("AdvanceMode", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // A new ColorFormat is created per non-null read, as on SlideShowSettings.
                    object returnItem = value.GetType().InvokeMember("PointerColor", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
        public Microsoft.Office.Core.MsoTriState IsNamedShow
        {
            get
            {
                try
                {
                    // Uses the same direct MsoTriState unboxing as AcceleratorsEnabled.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("IsNamedShow", System.Reflection.BindingFlags.GetProperty, null, value, null);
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
                    // Returns null when the target gives null. A non-string result raises
                    // InvalidCastException outside the catch.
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
        }
        public int CurrentShowPosition
        {
            get
            {
                try
                {
                    // Unboxed as int with no adjustment, so the number uses whatever base and
                    // numbering the target reports.
                    return (int)value.GetType().InvokeMember("CurrentShowPosition", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState MediaControlsVisible
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("MediaControlsVisible", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public float MediaControlsLeft
        {
            get
            {
                try
                {
                    // MediaControlsLeft, Top, Width and Height are four separate calls. Reading
                    // all four can mix values if the target changes between them.
                    return (float)value.GetType().InvokeMember("MediaControlsLeft", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public float MediaControlsTop
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("MediaControlsTop", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public float MediaControlsWidth
        {
            get
            {
                try
                {
                    return (float)value.GetType().InvokeMember("MediaControlsWidth", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public float MediaControlsHeight
        {
            get
            {
                try
                {
                    // The last of the media control bounds. Like the others it is read-only and
                    // must arrive as a boxed Single.
                    return (float)value.GetType().InvokeMember("MediaControlsHeight", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
