namespace TorvoTor.PerfectIt.Interop.Word
{
    using System.Reflection;

    /// <summary>
    /// A collection of SmartTagType objects.
    /// </summary>
    public class SmartTagTypes : System.Collections.Generic.IEnumerable<SmartTagType>
    {
        /// <summary>
        /// Holds the host's smart tag type collection; every member reaches it by late binding on
        /// its runtime type.
        /// </summary>
        internal object value;

        #region IEnumerable Members
        /// <summary>
        /// Returns a reference to an enumeration object that iterates through a SmartTagTypes object's SmartTagType elements.
        /// </summary>
        public System.Collections.Generic.IEnumerator<SmartTagType> GetEnumerator()
        {
            // The host enumerator is wrapped so each element is produced as a SmartTagType; a null
            // value throws before any host call.
            return new SmartTagTypeEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// Uses the generic enumerator so both interfaces walk the same sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the SmartTagTypes class.
        /// </summary>
        /// <param name="value">The underlying object to wrap.</param>
        public SmartTagTypes(object value)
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
        /// reloads all smart tags
        /// </summary>
        public void ReloadAll()
        {
            try
            {
                // The host reloads all its smart tags; wrappers taken before the call keep their
                // earlier host objects.
                value.GetType().InvokeMember("ReloadAll", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the host's exception so callers can handle it by type, losing the
                // original stack trace.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Gets the number of objects (SmartTagTypes objects) in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // Count is queried fresh each time, so it follows ReloadAll; the int cast
                    // throws if the host returns another type.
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
                    // A null Application result from the host comes back as null, not as a
                    // wrapper.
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
        /// Gets the container for the specified SmartTagTypes collection.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Returned as a raw object because the container type is not fixed.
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
        /// Gets an individual smart tag as a SmartTagType object. Read-only.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.SmartTagType this[int i]
        {
            get
            {
                try
                {
                    // The index is passed through to the host's Item method; a bad index surfaces
                    // as the host's own exception.
                    return new TorvoTor.PerfectIt.Interop.Word.SmartTagType(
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
