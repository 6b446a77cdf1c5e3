/*
 * Wraps a late-bound media-format object and turns its members into typed C# methods and
 * properties. Each one calls the member of the same name on the stored object through
 * Type.InvokeMember. Arguments are packed into object arrays in the positional order the target
 * expects. Enums go in as int and come back out as enums. Returned objects are wrapped in their
 * matching class, such as Application or MediaBookmarks, and a null result stays null. An
 * exception raised inside the target reaches the caller as that inner exception, not as a
 * TargetInvocationException.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;


    /// <summary>
    /// Holds no state except the wrapped object, so every read and write goes straight to it and
    /// nothing is cached between calls.
    /// </summary>
    public class MediaFormat {

        /// <summary>
        /// Every reflective call in this class targets this object. Being internal, it can also be
        /// reached from other code in the same assembly.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the given object without checking it. A null is accepted here and only fails,
        /// with a NullReferenceException from this.value.GetType(), when a member is first used.
        /// </summary>
        public MediaFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the same reference that every call in this class acts on, so changes made
        /// through it are visible through this wrapper too.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// Passes the position to SetDisplayPicture as a single boxed int. No range check happens
        /// here, so an out-of-range value is judged by the target.
        /// </summary>
        public void SetDisplayPicture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int Position) {
            object[] aParams = new object[1];
            aParams[0] = Position;
            try {
                // InvokeMember binds by name at run time, so a misspelled member name or a wrong
                // argument count only fails when this line runs, not at compile time.
                this.value.GetType().InvokeMember("SetDisplayPicture", System.Reflection.BindingFlags.InvokeMethod, null, this.value, aParams);
            } catch (System.Reflection.TargetInvocationException ex) {
                // Rethrowing the inner exception lets callers catch the target's own exception
                // type instead of the reflection wrapper. Every reflective call in this class does
                // the same.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The path is forwarded as given, so a null or empty string reaches the target unchanged.
        /// </summary>
        public void SetDisplayPictureFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string FilePath) {
            object[] aParams = new object[1];
            aParams[0] = FilePath;
            try {
                this.value.GetType().InvokeMember("SetDisplayPictureFromFile", System.Reflection.BindingFlags.InvokeMethod, null, this.value, aParams);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The compiler fills in the C# defaults at the call site, so all six values are always
        /// sent. For example, Resample() sends false, 768, 1280, 24, 48000 and 7000000 rather than
        /// leaving any of them to the target.
        /// </summary>
        public void Resample([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] bool Trim = false, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int SampleHeight = 768, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int SampleWidth = 1280, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int VideoFrameRate = 24, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int AudioSamplingRate = 48000, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int VideoBitRate = 7000000) {
            // The slot order must match the target's parameter order, which puts height before
            // width. Swapping slots 1 and 2 would silently send 1280 as the height and 768 as the
            // width.
            object[] aParams = new object[6];
            aParams[0] = Trim;
            aParams[1] = SampleHeight;
            aParams[2] = SampleWidth;
            aParams[3] = VideoFrameRate;
            aParams[4] = AudioSamplingRate;
            aParams[5] = VideoBitRate;
            try {
                this.value.GetType().InvokeMember("Resample", System.Reflection.BindingFlags.InvokeMethod, null, this.value, aParams);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        public void ResampleFromProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] PowerPoint.PpResampleMediaProfile profile) {
            object[] aParams = new object[1];
            // The enum is converted to its underlying int before boxing, so the target receives a
            // plain integer rather than a boxed enum of this assembly's type.
            aParams[0] = (int)profile;
            try {
                this.value.GetType().InvokeMember("ResampleFromProfile", System.Reflection.BindingFlags.InvokeMethod, null, this.value, aParams);
            } catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Builds a new Application wrapper on every read, so wrappers from two reads are never the
        /// same reference. A null result gives null, not an empty wrapper.
        /// </summary>
        public Application Application
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new Application(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The parent comes back as the raw object with no wrapper, so callers must cast or wrap it
        /// themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return returnItem; } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public float Volume
        {
            get
            {
                try {
                    // The result is unboxed straight to float. A boxed value of another numeric
                    // type, such as a double, throws InvalidCastException, and a null result
                    // throws NullReferenceException. The other value-typed getters below follow
                    // the same rule.
                    return (float)this.value.GetType().InvokeMember("Volume", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            // Inside the setter, the bare name value is the assigned float, while this.value is
            // the wrapped object. The new value is sent as a single-element argument array.
            set
            {
                try {
                    this.value.GetType().InvokeMember("Volume", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Read and written as a boxed bool, with the same unboxing rules as Volume.
        /// </summary>
        public bool Muted
        {
            get
            {
                try {
                    return (bool)this.value.GetType().InvokeMember("Muted", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set
            {
                try {
                    this.value.GetType().InvokeMember("Muted", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Only a getter is exposed, so this wrapper offers no way to write the length.
        /// </summary>
        public int Length
        {
            get
            {
                try {
                    return (int)this.value.GetType().InvokeMember("Length", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// The setter forwards the integer without comparing it with EndPoint or Length, so any
        /// ordering between start, end and length is left to the target to enforce.
        /// </summary>
        public int StartPoint
        {
            get
            {
                try {
                    return (int)this.value.GetType().InvokeMember("StartPoint", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set
            {
                try {
                    this.value.GetType().InvokeMember("StartPoint", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int EndPoint
        {
            get
            {
                try {
                    return (int)this.value.GetType().InvokeMember("EndPoint", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set
            {
                try {
                    this.value.GetType().InvokeMember("EndPoint", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Both fade durations are forwarded as plain ints, with no check for zero, negatives or
        /// the span between StartPoint and EndPoint.
        /// </summary>
        public int FadeInDuration
        {
            get
            {
                try {
                    return (int)this.value.GetType().InvokeMember("FadeInDuration", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set
            {
                try {
                    this.value.GetType().InvokeMember("FadeInDuration", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int FadeOutDuration
        {
            get
            {
                try {
                    return (int)this.value.GetType().InvokeMember("FadeOutDuration", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set
            {
                try {
                    this.value.GetType().InvokeMember("FadeOutDuration", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Returns a new MediaBookmarks wrapper around the target's result on each read, or null if
        /// the target returns null.
        /// </summary>
        public MediaBookmarks MediaBookmarks
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("MediaBookmarks", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return new MediaBookmarks(returnItem); } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public PowerPoint.PpMediaTaskStatus ResamplingStatus
        {
            get
            {
                try {
                    // The int is unboxed first and then converted to the enum. An integer with no
                    // matching named member still converts without error; it simply has no name.
                    return (PowerPoint.PpMediaTaskStatus)(int)this.value.GetType().InvokeMember("ResamplingStatus", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// IsLinked and IsEmbedded are read from the target separately, and nothing here keeps them
        /// consistent with each other.
        /// </summary>
        public bool IsLinked
        {
            get
            {
                try {
                    return (bool)this.value.GetType().InvokeMember("IsLinked", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public bool IsEmbedded
        {
            get
            {
                try {
                    return (bool)this.value.GetType().InvokeMember("IsEmbedded", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int AudioSamplingRate
        {
            get
            {
                try {
                    return (int)this.value.GetType().InvokeMember("AudioSamplingRate", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int VideoFrameRate
        {
            get
            {
                try {
                    return (int)this.value.GetType().InvokeMember("VideoFrameRate", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int SampleHeight
        {
            get
            {
                try {
                    return (int)this.value.GetType().InvokeMember("SampleHeight", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public int SampleWidth
        {
            get
            {
                try {
                    return (int)this.value.GetType().InvokeMember("SampleWidth", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// A non-null result is cast to string, so a result of any other type throws
        /// InvalidCastException, while null passes through as null.
        /// </summary>
        public string VideoCompressionType
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("VideoCompressionType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return (string)returnItem; } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public string AudioCompressionType
        {
            get
            {
                try {
                    object returnItem = this.value.GetType().InvokeMember("AudioCompressionType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null) { return (string)returnItem; } else { return null; }
                } catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
