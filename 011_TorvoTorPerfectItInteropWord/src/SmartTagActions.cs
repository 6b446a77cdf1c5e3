namespace TorvoTor.PerfectIt.Interop.Word
{
    using System.Reflection;

    /// <summary>
    /// A collection of SmartTagAction objects.
    /// </summary>
    public class SmartTagActions : System.Collections.Generic.IEnumerable<SmartTagAction>
    {
        /// <summary>
        /// Holds the host's smart tag action collection; members use late binding on its runtime
        /// type only.
        /// </summary>
        internal object value;

        #region IEnumerable Members
        /// <summary>
        /// Returns a reference to an enumeration object that iterates through a SmartTagActions object's SmartTagAction elements.
        /// </summary>
        public System.Collections.Generic.IEnumerator<SmartTagAction> GetEnumerator()
        {
            // The host enumerator is adapted so each element is produced as a SmartTagAction; a
            // null value throws before the host call.
            return new SmartTagActionEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// Shares the generic enumerator so both interfaces yield the same sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the SmartTagActions class.
        /// </summary>
        /// <param name="value">The underlying object to wrap.</param>
        public SmartTagActions(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Gets the underlying object that is being adapted.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return value; }
        }

        /// <summary>
        /// reloads custom actions for smart tags
        /// </summary>
        public void ReloadActions()
        {
            try
            {
                // The host reloads its actions; wrappers already taken from this collection keep
                // their old host objects, so reread items afterwards.
                value.GetType().InvokeMember("ReloadActions", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException e)
            {
                // The host's own exception is rethrown so callers can handle it by type; its
                // original stack trace is not kept.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Gets the number of objects (SmartTagAction objects) in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // Count is queried each time, so after ReloadActions it reports the host's new
                    // total.
                    return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets an Application object that represents the Microsoft Word application.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    // Null from the host maps to null, never to a wrapper with a null inside.
                    var result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (result == null) return null;
                    return new TorvoTor.PerfectIt.Interop.Word.Application(result);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets a 32-bit integer that indicates the application in which this object was created. Read-only.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    // A non-int result makes the unboxing cast throw InvalidCastException, which
                    // passes through uncaught.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the container for the specified SmartTagActions collection.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Returned as a raw object because the container's type is not fixed.
                    var result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (result == null) return null;
                    return result;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets an individual action as a SmartTagAction object. Read-only.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.SmartTagAction this[int i]
        {
            get
            {
                try
                {
                    // The index is handed to the host unchanged; out-of-range values fail with the
                    // host's exception after unwrapping.
                    return new TorvoTor.PerfectIt.Interop.Word.SmartTagAction(
                        this
                            .value
                            .GetType()
                            .InvokeMember("Item", BindingFlags.InvokeMethod, null, value, new object[] {i}));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
