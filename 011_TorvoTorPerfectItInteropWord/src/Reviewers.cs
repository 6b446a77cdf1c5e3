namespace TorvoTor.PerfectIt.Interop.Word
{
    using System.Reflection;

    /// <summary>
    /// A collection of Reviewer objects.
    /// </summary>
    public class Reviewers : System.Collections.Generic.IEnumerable<Reviewer>
    {
        /// <summary>
        /// Holds the host's collection object; every member reaches it through InvokeMember on its
        /// runtime type, so nothing here depends on a compile-time interop type.
        /// </summary>
        internal object value;

        #region IEnumerable Members
        /// <summary>
        /// Returns a reference to an enumeration object that iterates through a Reviewers object's Reviewer elements.
        /// </summary>
        public System.Collections.Generic.IEnumerator<Reviewer> GetEnumerator()
        {
            // The host enumerator is wrapped so each element comes out as a Reviewer; a null value
            // makes this throw before any host call.
            return new ReviewerEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// The non-generic interface forwards to the generic enumerator so both walk the same host
        /// sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the Reviewers class.
        /// </summary>
        /// <param name="value">The underlying object to wrap.</param>
        public Reviewers(object value)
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
        /// Gets an Application object that represents the Microsoft Word application.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    // A null Application from the host comes back as null rather than as a wrapper
                    // around null.
                    var result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (result == null) return null;
                    return new TorvoTor.PerfectIt.Interop.Word.Application(result);
                }
                catch (TargetInvocationException e)
                {
                    // Rethrowing the inner exception hands callers the host's own error instead of
                    // the reflection wrapper, though the original stack trace is lost.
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
                    // The unboxing cast assumes the host returns a boxed int; any other type
                    // throws InvalidCastException, which is not unwrapped.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the container for the specified Reviewers collection.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Parent is returned unwrapped because its type varies with the container.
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
        /// Gets the number of objects (Reviewer objects) in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // Count is read from the host on every access and is not cached, so it
                    // reflects items added or removed since the last read.
                    return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets an individual reviewer as a Reviewer object. Read-only.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Reviewer this[int i]
        {
            get
            {
                try
                {
                    // The index is passed to the host's Item method unchanged; its base and range
                    // are the host's to enforce, and a bad index surfaces as the host's exception.
                    return new TorvoTor.PerfectIt.Interop.Word.Reviewer(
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
