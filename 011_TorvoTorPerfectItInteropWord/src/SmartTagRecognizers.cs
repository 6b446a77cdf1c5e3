namespace TorvoTor.PerfectIt.Interop.Word
{
    using System.Reflection;

    /// <summary>
    /// A collection of SmartTagRecognizer objects.
    /// </summary>
    public class SmartTagRecognizers : System.Collections.Generic.IEnumerable<SmartTagRecognizer>
    {
        /// <summary>
        /// Holds the host's smart tag recognizer collection, reached only through InvokeMember on
        /// its runtime type.
        /// </summary>
        internal object value;

        #region IEnumerable Members
        /// <summary>
        /// Returns a reference to an enumeration object that iterates through a SmartTagRecognizers object's SmartTagRecognizer elements.
        /// </summary>
        public System.Collections.Generic.IEnumerator<SmartTagRecognizer> GetEnumerator()
        {
            // Each host item is wrapped as a SmartTagRecognizer; a null value makes this throw
            // before the host is reached.
            return new SmartTagRecognizerEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// Forwards to the generic enumerator so non-generic callers see the same recognizers.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the SmartTagRecognizers class.
        /// </summary>
        /// <param name="value">The underlying object to wrap.</param>
        public SmartTagRecognizers(object value)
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
        /// Reloads smart tag recognizers.
        /// </summary>
        public void ReloadRecognizers()
        {
            try
            {
                // The host reloads its recognizers; items fetched earlier still wrap their old
                // host objects and should be read again.
                value.GetType().InvokeMember("ReloadRecognizers", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException e)
            {
                // Callers get the host's exception rather than the reflection wrapper, without the
                // original stack trace.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Gets the number of objects (SmartTagRecognizers objects) in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // Count is read from the host each time, so it follows a ReloadRecognizers
                    // call; a non-int result throws on the cast.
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
                    // A null Application result is returned as null instead of being wrapped.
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
                    // The cast assumes a boxed int; anything else throws InvalidCastException,
                    // which is not unwrapped here.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the container for the specified SmartTagRecognizers collection.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Parent is left unwrapped since its type depends on the container.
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
        /// Gets a specified recognizer. Read-only.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.SmartTagRecognizer this[int i]
        {
            get
            {
                try
                {
                    // The index is forwarded unchanged to Item, so its base and bounds are
                    // whatever the host enforces.
                    return new TorvoTor.PerfectIt.Interop.Word.SmartTagRecognizer(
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
