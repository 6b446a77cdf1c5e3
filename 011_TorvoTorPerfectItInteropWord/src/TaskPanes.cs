namespace TorvoTor.PerfectIt.Interop.Word
{
    using System.Reflection;

    /// <summary>
    /// A collection of TaskPane objects.
    /// </summary>
    public class TaskPanes : System.Collections.Generic.IEnumerable<TaskPane>
    {
        /// <summary>
        /// Holds the host's task pane collection; members reach it only through late-bound
        /// InvokeMember calls on its runtime type.
        /// </summary>
        internal object value;

        #region IEnumerable Members
        /// <summary>
        /// Returns a reference to an enumeration object that iterates through a TaskPanes object's TaskPane elements.
        /// </summary>
        public System.Collections.Generic.IEnumerator<TaskPane> GetEnumerator()
        {
            // Each host item is wrapped as a TaskPane by the enumerator; a null value throws here
            // before the host is reached.
            return new TaskPaneEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// Forwards to the generic enumerator so non-generic callers see the same TaskPane
        /// sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the TaskPanes class.
        /// </summary>
        /// <param name="value">The underlying object to wrap.</param>
        public TaskPanes(object value)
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
        /// Gets the number of Task Panes in the list.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    // Read fresh from the host on each access; the cast requires a boxed int and
                    // throws InvalidCastException otherwise.
                    return (int)value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    // Unwrapping gives callers the host's exception rather than
                    // TargetInvocationException, at the cost of the original stack trace.
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets an Application object that represents the application (Microsoft Word) for the specified TaskPanes collection.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    // A null result stays null instead of becoming a wrapper around null.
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
        /// Gets a 32-bit integer that indicates the application in which the TaskPanes collection was created. Read-only.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    // Cast failures from a non-int result are not caught and surface directly as
                    // InvalidCastException.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the parent object for the specified TaskPanes object. Read-only.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Parent is passed through as a raw object since the container type is not
                    // fixed.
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
        /// Gets information about a Task Pane.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.TaskPane this[int i]
        {
            get
            {
                try
                {
                    // The index goes to the host's Item method as given, so range checking and the
                    // index base are decided by the host.
                    return new TorvoTor.PerfectIt.Interop.Word.TaskPane(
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
