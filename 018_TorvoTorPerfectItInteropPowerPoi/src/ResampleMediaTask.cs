/*
 * Wraps a media resampling task object and exposes its settings as read-only properties, each read
 * late-bound by name through InvokeMember with GetProperty. Value-typed results are unboxed to
 * bool or int, and the profile goes through int to PpResampleMediaProfile. MIME-type strings pass
 * through with null kept as null, and the Shape result is wrapped in a new Shape. There are no
 * setters or action methods, so this wrapper can inspect a task but not change it.
 * TargetInvocationException is unwrapped so callers catch the target's own exception.
 */
using Office = Microsoft.Office.Core;
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Keeps no cached values: every wrapped property read makes a fresh call, so reading the same
    /// property twice can give different answers if the task changes in between.
    /// </summary>
    public class ResampleMediaTask
    {
        internal object value;

        public ResampleMediaTask(object value)
        {
            // Assigned without a null check; a null task surfaces as NullReferenceException from
            // value.GetType() in the first getter called.
            this.value = value;
        }
        
        /// <summary>
        /// Returns the wrapped object itself, so callers can reach members not wrapped here; each
        /// use raises a compiler warning from the Obsolete attribute.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        /// <summary>
        /// The profile property specifies the output profile.
        /// (read-only PpResampleMediaProfile)
        /// </summary>
        public PpResampleMediaProfile profile
        {
            get
            {
                try
                {
                    // The lookup uses the lowercase string "profile" exactly as written, matching
                    // the C# property name.
                    var retVal = value.GetType().InvokeMember(
                        "profile",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxes as int, then converts to PpResampleMediaProfile; the enum conversion
                    // checks no range, so an unnamed number comes back as an enum value with no
                    // named member.
                    return (PpResampleMediaProfile)(int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// IsLinked controls if the resampled media is linked.
        /// (read-only bool)
        /// </summary>
        public bool IsLinked
        {
            get
            {
                try
                {
                    // IsLinked and IsEmbedded are read by two separate calls, so nothing here
                    // keeps the pair consistent; each one reflects the task at the moment it is
                    // read.
                    var retVal = value.GetType().InvokeMember(
                        "IsLinked",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxing requires a boxed bool; null throws NullReferenceException and any
                    // other type throws InvalidCastException.
                    return (bool)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// IsEmbedded controls if the resampled media is embedded.
        /// (read-only bool)
        /// </summary>
        public bool IsEmbedded
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "IsEmbedded",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    return (bool)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// AudioSamplingRate specifies the output audio sampling rate.
        /// (read-only int)
        /// </summary>
        public int AudioSamplingRate
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "AudioSamplingRate",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Returned as the raw int with no unit conversion; the unit is whatever the
                    // target uses.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// VideoFrameRate specifies the output video frame rate.
        /// (read-only int)
        /// </summary>
        public int VideoFrameRate
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "VideoFrameRate",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Same int unboxing as AudioSamplingRate; a result boxed as another numeric
                    // type, such as a short or a double, throws InvalidCastException rather than
                    // converting.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// SampleHeight Specifies the output media height.
        /// (read-only int)
        /// </summary>
        public int SampleHeight
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "SampleHeight",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // SampleHeight and SampleWidth are separate int reads. Computing an aspect
                    // ratio from them, for example 1920 and 1080, needs floating-point division,
                    // because integer division of 1920 by 1080 gives 1.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// SampleWidth specifies the output media width.
        /// (read-only int)
        /// </summary>
        public int SampleWidth
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "SampleWidth",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxed as int like SampleHeight; a null result throws
                    // NullReferenceException.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// ContainerType specifies the MIME type for the output media container format.
        /// (read-only string)
        /// </summary>
        public string ContainerType
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "ContainerType",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // A null result is returned as null, so callers must handle a missing MIME
                    // type; a result that is not a string throws InvalidCastException.
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// VideoCompressionType specifies the MIME type for the output video compression format.
        /// (read-only string)
        /// </summary>
        public string VideoCompressionType
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "VideoCompressionType",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Same null pass-through as ContainerType.
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// AudioCompressionType specifies the MIME type for the output audio compression format.
        /// (read-only string)
        /// </summary>
        public string AudioCompressionType
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "AudioCompressionType",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Same null pass-through; the string is returned as the target gives it, with
                    // no parsing or validation of the MIME type.
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Shape property returns the Shape object that represents the media file being optimized.
        /// (read-only Shape)
        /// </summary>
        public Shape Shape
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Shape",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // A null result stays null; otherwise a new Shape wrapper is made on every
                    // read, so two reads give distinct wrapper instances even when they wrap the
                    // same object.
                    return retVal != null ? new Shape(retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    // Unwrapping keeps the target's own exception type for callers; exceptions
                    // raised outside the target call, such as a failed cast above, are never
                    // wrapped and need no unwrapping.
                    throw exception.InnerException;
                }
            }
        }
    }
}
