/*
 * Wraps a late-bound text style object and gives read-only access to its ruler, text frame and
 * levels through the matching wrapper classes. Each getter reads the same-named member with
 * Type.InvokeMember. A non-null result is wrapped in a new instance, and a null result is returned
 * as null. When the target throws, the TargetInvocationException is unwrapped so callers see the
 * inner exception. No setters are defined, so nothing can be changed through this class.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class TextStyle
    {
        /// <summary>
        /// The object every getter forwards to. It is internal, so other code in the assembly can
        /// use it, and only the constructor assigns it.
        /// </summary>
        internal object value;
        /// <summary>
        /// Keeps the argument without a null check. With null, each getter would throw
        /// NullReferenceException at value.GetType().
        /// </summary>
        public TextStyle(object value)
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
                    // Returns the parent as the target gives it, with no wrapper applied.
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

        public Ruler Ruler
        {
            get
            {
                try
                {
                    // Wraps the ruler in a new Ruler on each non-null read, so repeated reads give
                    // distinct wrapper objects.
                    object returnObject = value.GetType().InvokeMember("Ruler", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return new Ruler(returnObject);
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public TextFrame TextFrame
        {
            get
            {
                try
                {
                    // Returns a new TextFrame wrapper around the target's TextFrame member, or
                    // null when the target gives null.
                    object returnObject = value.GetType().InvokeMember("TextFrame", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return new TextFrame(returnObject);
                    else
                        return null;
             
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public TextStyleLevels Levels
        {
            get
            {
                try
                {
                    // Hands the levels object to a new TextStyleLevels wrapper. Callers must check
                    // for null before indexing into it.
                    object returnObject = value.GetType().InvokeMember("Levels", System.Reflection.BindingFlags.GetProperty, null, value, null)
                        ;
                    if (returnObject != null)
                        return new TextStyleLevels(returnObject);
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
