using Office = Microsoft.Office.Core;
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Wraps a host co-authoring object and sends every member to it by late binding.
    /// </summary>
    public class Coauthoring
    {
        /// <summary>
        /// The live host co-authoring object. It is not checked for null.
        /// </summary>
        internal object value;

        public Coauthoring(object value)
        {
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
        /// The EndReview method ends the merge review session and shows Apply Coauthors dialogbox to user.
        /// </summary>
        public void EndReview()
        {
            object[] args = { };
            try
            {
                // Sent to the host with no arguments. The host may show a dialog, so the call can
                // block until that dialog is handled.
                this.value.GetType().InvokeMember(
                    "EndReview",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Application property returns the Application object of PowerPoint.
        /// (read-only Application)
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Application",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Wrapped anew on every read; null stays null.
                    return retVal != null ? new Application(retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Parent property returns the parent of the specified Coauthoring object.
        /// (read-only Object)
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Parent",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Returned raw, because the parent's type is not fixed here.
                    return retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The MergeMode property specifies whether the first coauthor has called the BeginReview method.
        /// (read-only bool)
        /// </summary>
        public bool MergeMode
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "MergeMode",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // A direct unbox, so a null result throws instead of reading as false.
                    return (bool)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The FavorServerEditsDuringMerge property favors the server edits where the comments show overlap/conflict between the received document and the server version document.
        /// (read-write bool)
        /// </summary>
        public bool FavorServerEditsDuringMerge
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "FavorServerEditsDuringMerge",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // The read and the write below are separate host calls, so the value read may
                    // change before it is written back.
                    return (bool)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            set
            {
                try
                {
                    // The incoming bool is boxed into a one-element array as the property value
                    // for the host.
                    this.value.GetType().InvokeMember(
                        "FavorServerEditsDuringMerge",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The PendingUpdates property shows whether there are pending changes either locally or in the server version document that were not compared in the starting of the review.
        /// (read-only bool)
        /// </summary>
        public bool PendingUpdates
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "PendingUpdates",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // A snapshot at the moment of reading; the host can change it between two
                    // reads.
                    return (bool)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The CoauthorCount property shows the number of coauthors currently reviewing the file.
        /// (read-only int)
        /// </summary>
        public int CoauthorCount
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "CoauthorCount",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxed directly, so a null or non-int result throws.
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
