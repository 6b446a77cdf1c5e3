/*
 * Wraps one media-bookmark object and reaches it only through late-bound reflection calls by
 * member name. Delete invokes the target's method, while the getters read a property and unbox or
 * cast the result. A TargetInvocationException is unwrapped so callers receive the target's own
 * exception.
 */
using Office = Microsoft.Office.Core;
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class MediaBookmark
    {
        internal object value;

        public MediaBookmark(object value)
        {
            // No null check here; a null object makes every reflective member fail with
            // NullReferenceException on first use.
            this.value = value;
        }
        
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        /// <summary>
        /// The Delete method deletes the specified media bookmark.
        /// </summary>
        public void Delete()
        {
            object[] args = { };
            try
            {
                // After Delete succeeds, this wrapper still holds the same object and nothing
                // marks it as deleted, so what later reads do depends wholly on the target.
                this.value.GetType().InvokeMember(
                    "Delete",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                // Unwraps the reflection wrapper so callers can catch the target's own exception
                // type.
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Index property returns the index of the specified media bookmark within a slide timeline.
        /// (read-only int)
        /// </summary>
        public int Index
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Index",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxing requires a boxed int; a null or differently typed result throws
                    // instead of converting.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Name property returns the name of a media bookmark.
        /// (read-only string)
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Name",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Null passes through as null; a result that is not a string throws
                    // InvalidCastException.
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Position property specifies the position within the timeline of a media bookmark (in seconds).
        /// (read-only int)
        /// </summary>
        public int Position
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Position",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // There is no setter, so a bookmark's position cannot be changed through this
                    // wrapper.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
