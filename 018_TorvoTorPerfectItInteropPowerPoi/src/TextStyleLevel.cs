/*
 * Wraps one late-bound text style level and exposes its application, parent, paragraph format and
 * font. Each getter reads the same-named member with Type.InvokeMember and wraps a non-null result
 * in the matching class. A null result is returned as null, and an exception from the target is
 * unwrapped from TargetInvocationException. Through ParagraphFormat, and then its Bullet property,
 * callers can reach bullet settings of the level.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class TextStyleLevel
    {
        /// <summary>
        /// The object the getters forward to. It is internal, so it is visible across the assembly.
        /// </summary>
        internal object value;
        /// <summary>
        /// No null check is made, so a null argument only fails later, at the first value.GetType()
        /// call.
        /// </summary>
        public TextStyleLevel(object value)
        {
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object returnObject = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return new Application(returnObject);
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    // Returned raw, without the wrapping used for Application.
                    object returnObject = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return returnObject;
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public ParagraphFormat ParagraphFormat
        {
            get
            {
                try
                {
                    // Wraps the result in a new ParagraphFormat, giving access to alignment,
                    // spacing and, through its Bullet property, a BulletFormat.
                    object returnObject = value.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return new ParagraphFormat(returnObject);
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Font Font
        {
            get
            {
                try
                {
                    // Returns a new Font wrapper for a non-null result and null otherwise.
                    object returnObject = value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return new Font(returnObject);
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
