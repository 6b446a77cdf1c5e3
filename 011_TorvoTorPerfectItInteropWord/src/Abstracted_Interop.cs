/*
 * Wraps several late-bound collection objects in typed classes. Each class keeps the underlying
 * object in its value field and forwards every member by name through reflection's InvokeMember.
 * It then turns the results into the matching wrapper types, or returns ints and raw objects as
 * they come. For enumeration it asks the wrapped object for its own enumerator and hands that to a
 * per-element enumerator class. Count, Add, the indexer and the other members call the object
 * afresh on every access and cache nothing. The only state is the wrapped object, which the
 * constructor sets once; the obsolete VSTOObject property exposes it as is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Element type for this collection is OtherCorrectionsException: enumeration, the indexer and
    /// Add each hand back that wrapper. Application is the only other property that gets wrapped;
    /// Parent, Creator and Count are returned unwrapped.
    /// </summary>
    public class OtherCorrectionsExceptions : IEnumerable<OtherCorrectionsException>
    {
        /// <summary>
        /// Underlying late-bound object that every member forwards to. It is assigned once by the
        /// constructor and, being internal, can be read directly elsewhere in this assembly, the
        /// way EmailSignatureEntries.Add reads Range.value to pass the inner object on.
        /// </summary>
        internal object value;

        /// <summary>
        /// Asks the wrapped object for its own enumerator by name and wraps it so each element
        /// arrives typed. If that call returns something that is not an IEnumerator, the cast
        /// throws InvalidCastException before any wrapper exists. Unlike the other members, this
        /// call has no catch, so a TargetInvocationException from it is not unwrapped.
        /// </summary>
        public IEnumerator<OtherCorrectionsException> GetEnumerator()
        {
            return new OtherCorrectionsExceptionEnumerator(
                (IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
        /// <summary>
        /// The non-generic path casts to the generic interface, so a plain foreach over IEnumerable
        /// and a typed foreach both run through the single method above.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<OtherCorrectionsException>)this).GetEnumerator();
        }
        /// <summary>
        /// Stores the object without checking it. Passing null builds a wrapper whose members later
        /// fail with NullReferenceException at value.GetType(), not here.
        /// </summary>
        public OtherCorrectionsExceptions(object value)
        {
            this.value = value;
        }
        /// <summary>
        /// Returns the same reference held in value, not a copy, so changes made through it are
        /// seen by this wrapper too. The Obsolete attribute makes each use site raise a compiler
        /// warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Creates an element named Name by calling the wrapped object's Add with a one-element
        /// argument list, then wraps the result as an OtherCorrectionsException.
        /// </summary>
        public OtherCorrectionsException Add([In, MarshalAs(UnmanagedType.BStr)] string Name)
        {
            // The argument array is built before the try; building it cannot raise a
            // TargetInvocationException, so it needs no protection from the catch.
            object[] paramArray = new object[] { Name };
            try
            {
                // InvokeMember binds by name at run time, so a misspelt member or a wrong argument
                // count surfaces only when this line executes, never at compile time.
                object ret = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramArray);
                // A null result is handed back as null rather than as a wrapper around null, so
                // callers must check before using the returned element.
                if (ret == null) return null;
                 return new OtherCorrectionsException(ret);
            }
            catch (TargetInvocationException e)
            {
                // InvokeMember wraps whatever the target throws in TargetInvocationException;
                // rethrowing the inner exception lets callers catch the target's own exception
                // type directly. Failures that InvokeMember raises itself, without wrapping, are
                // not caught here and propagate as they are.
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Each read performs a fresh late-bound get and builds a new Application wrapper. Two
        /// reads therefore give two distinct wrapper objects even when they wrap the same
        /// underlying object, so reference equality between such wrappers is not a test of
        /// identity.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new Application(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    // Unboxing demands the exact type. If the property comes back as, say, a boxed
                    // short or long instead of a boxed int, this cast throws InvalidCastException.
                    // That exception is not a TargetInvocationException, so it passes straight
                    // through the catch.
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Parent is returned as the raw object with no wrapper, so callers have to cast or wrap it
        /// themselves; a null result simply stays null.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return ret;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// No value is cached: every read asks the wrapped object again, so a loop condition that
        /// reads Count makes one late-bound call on each test.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// The index is handed to the wrapped object's Item unchanged, so whatever numbering that
        /// object uses applies here; this wrapper adds no offset. Item is invoked as a method, with
        /// i as its only argument.
        /// </summary>
        public OtherCorrectionsException this[int i]
        {
            get
            {
                try
                {
                    // The result is wrapped directly, without the null check that Add and
                    // Application apply before wrapping.
                    return new OtherCorrectionsException(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Same forwarding pattern as OtherCorrectionsExceptions, with EmailSignatureEntry as the
    /// element type. The difference lies in Add, which takes a Range wrapper instead of plain
    /// values only.
    /// </summary>
    public class EmailSignatureEntries : IEnumerable<EmailSignatureEntry>
    {
        internal object value;

        public IEnumerator<EmailSignatureEntry> GetEnumerator()
        {
            return new EmailSignatureEntryEnumerator(
                (IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<EmailSignatureEntry>)this).GetEnumerator();
        }
        public EmailSignatureEntries(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Creates an entry from Name and Range. The Range wrapper itself is not passed on: its
        /// inner object is taken out first, so the target receives the underlying object rather
        /// than this assembly's wrapper type.
        /// </summary>
        public EmailSignatureEntry Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] Range Range)
        {
            // Range.value is read before the try block, so a null Range throws
            // NullReferenceException here, before any late-bound call is made.
            object[] paramArray = new object[] { Name, Range.value };
            try
            {
                object ret = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramArray);
                if (ret == null) return null;
                 return new EmailSignatureEntry(ret);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new Application(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return ret;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public EmailSignatureEntry this[int i]
        {
            get
            {
                try
                {
                    // Each indexed read makes a new late-bound call and a new EmailSignatureEntry
                    // wrapper, so keeping the returned entry in a local avoids repeating that work
                    // in a loop.
                    return new EmailSignatureEntry(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Wrapper for a collection of HTMLDivision elements. Besides the common members it exposes
    /// NestingLevel, and its Add takes the range as a plain object rather than a Range wrapper.
    /// </summary>
    public class HTMLDivisions : IEnumerable<HTMLDivision>
    {
        internal object value;

        public IEnumerator<HTMLDivision> GetEnumerator()
        {
            return new HTMLDivisionEnumerator(
                (IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<HTMLDivision>)this).GetEnumerator();
        }
        public HTMLDivisions(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Range is declared as object, marked Optional and placed in the argument array exactly as
        /// received, with no unwrapping. So, unlike EmailSignatureEntries.Add, a Range wrapper
        /// passed here reaches the target as the wrapper object itself, not its inner object.
        /// </summary>
        public HTMLDivision Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Range)
        {
            object[] paramArray = new object[] { Range };
            try
            {
                object ret = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramArray);
                if (ret == null) return null;
                 return new HTMLDivision(ret);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new Application(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return ret;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// NestingLevel is read fresh on each access and unboxed to int under the same exact-type
        /// rule as Count; the wrapper passes the number on without interpreting it.
        /// </summary>
        public int NestingLevel
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("NestingLevel", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public HTMLDivision this[int i]
        {
            get
            {
                try
                {
                    // Wraps the Item result as an HTMLDivision. An index the target rejects
                    // surfaces as the target's own exception once the catch below unwraps it.
                    return new HTMLDivision(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Collection wrapper whose elements are DiagramNode wrappers. It adds SelectAll and the
    /// FirstChild and LastChild shortcuts, and it enumerates through the same DiagramNodeEnumerator
    /// that DiagramNodes uses.
    /// </summary>
    public class DiagramNodeChildren : IEnumerable<DiagramNode>
    {
        internal object value;

        public IEnumerator<DiagramNode> GetEnumerator()
        {
            return new DiagramNodeEnumerator(
                (IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<DiagramNode>)this).GetEnumerator();
        }
        public DiagramNodeChildren(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Calls the target's SelectAll with no arguments and discards any return value; only
        /// exceptions reach the caller.
        /// </summary>
        public void SelectAll()
        {
            try
            {
                this.value.GetType().InvokeMember("SelectAll", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new Application(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return ret;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Gets the first element through the target's own FirstChild property rather than through
        /// the indexer, so it does not depend on how the collection numbers its items. A null
        /// answer is returned as null.
        /// </summary>
        public DiagramNode FirstChild
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("FirstChild", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new DiagramNode(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Mirror of FirstChild for the last element; reading it does not consult Count or the
        /// indexer.
        /// </summary>
        public DiagramNode LastChild
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("LastChild", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new DiagramNode(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public DiagramNode this[int i]
        {
            get
            {
                try
                {
                    return new DiagramNode(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Holds the same DiagramNode element type and enumerator class as DiagramNodeChildren and
    /// shares its SelectAll, Count and indexer, but has no FirstChild or LastChild.
    /// </summary>
    public class DiagramNodes : IEnumerable<DiagramNode>
    {
        internal object value;

        public IEnumerator<DiagramNode> GetEnumerator()
        {
            return new DiagramNodeEnumerator(
                (IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<DiagramNode>)this).GetEnumerator();
        }
        public DiagramNodes(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Late-bound SelectAll with no arguments. It returns nothing, so success is signalled only
        /// by the absence of an exception.
        /// </summary>
        public void SelectAll()
        {
            try
            {
                this.value.GetType().InvokeMember("SelectAll", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new Application(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return ret;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public DiagramNode this[int i]
        {
            get
            {
                try
                {
                    return new DiagramNode(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Wrapper for a collection of CustomProperty elements, each created from a name and a string
    /// value through Add.
    /// </summary>
    public class CustomProperties : IEnumerable<CustomProperty>
    {
        internal object value;

        public IEnumerator<CustomProperty> GetEnumerator()
        {
            return new CustomPropertyEnumerator(
                (IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<CustomProperty>)this).GetEnumerator();
        }
        public CustomProperties(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Name and Value travel to the target as strings, in that order; this wrapper performs no
        /// conversion on Value.
        /// </summary>
        public CustomProperty Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value)
        {
            object[] paramArray = new object[] { Name, Value };
            try
            {
                object ret = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramArray);
                // As in the other Add methods, null from the target yields null here, not a
                // wrapper around null.
                if (ret == null) return null;
                 return new CustomProperty(ret);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Count is declared before Application here, unlike in the other wrappers; declaration
        /// order has no effect on behaviour.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new Application(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return ret;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public CustomProperty this[int i]
        {
            get
            {
                try
                {
                    return new CustomProperty(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Wrapper for SmartTag elements. Besides Add it offers SmartTagsByType, which returns a
    /// further SmartTags wrapper, so filtered results support the same enumeration, Count and
    /// indexer.
    /// </summary>
    public class SmartTags : IEnumerable<SmartTag>
    {
        internal object value;

        public IEnumerator<SmartTag> GetEnumerator()
        {
            return new SmartTagEnumerator(
                (IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<SmartTag>)this).GetEnumerator();
        }
        public SmartTags(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Adds an element named Name. Range and Properties are optional objects passed through as
        /// received, in that positional order, with Name always first.
        /// </summary>
        public SmartTag Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Properties)
        {
            // All three slots are always filled, so the target is called with three arguments even
            // when the caller left out the optional ones. Whatever value C# supplies for an
            // omitted Optional object parameter is what the target receives.
            object[] paramArray = new object[] { Name, Range, Properties };
            try
            {
                object ret = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramArray);
                if (ret == null) return null;
                 return new SmartTag(ret);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        /// <summary>
        /// Asks the target for the subset matching Name and wraps it in a new SmartTags. That
        /// result is a separate wrapper with its own value field, and calling this method again
        /// queries the target again.
        /// </summary>
        public SmartTags SmartTagsByType([In, MarshalAs(UnmanagedType.BStr)] string Name)
        {
            object[] paramArray = new object[] { Name };
            try
            {
                object ret = this.value.GetType().InvokeMember("SmartTagsByType", BindingFlags.InvokeMethod, null, this.value, paramArray);
                if (ret == null) return null;
                 return new SmartTags(ret);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new Application(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return ret;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public SmartTag this[int i]
        {
            get
            {
                try
                {
                    return new SmartTag(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Wrapper for StyleSheet elements, whose Add takes a file name, a title and two enum settings.
    /// </summary>
    public class StyleSheets : IEnumerable<StyleSheet>
    {
        internal object value;

        public IEnumerator<StyleSheet> GetEnumerator()
        {
            return new StyleSheetEnumerator(
                (IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<StyleSheet>)this).GetEnumerator();
        }
        public StyleSheets(object value)
        {
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get { return this.value; }
        }
        /// <summary>
        /// Adds a style sheet from FileName and Title together with a link type and a precedence.
        /// The arguments go to the target positionally as FileName, LinkType, Title, Precedence.
        /// </summary>
        public StyleSheet Add([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.I4)] WdStyleSheetLinkType LinkType, [In, MarshalAs(UnmanagedType.BStr)] string Title, [In, MarshalAs(UnmanagedType.I4)] WdStyleSheetPrecedence Precedence)
        {
            // Each enum is cast to its int value before boxing, so the target receives plain
            // integers rather than managed enum objects. For example, an enum member whose
            // underlying value is 2 arrives as the int 2. A value outside the defined members is
            // not rejected and passes through as its number.
            object[] paramArray = new object[] { FileName, (int)LinkType, Title, (int)Precedence };
            try
            {
                object ret = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramArray);
                if (ret == null) return null;
                 return new StyleSheet(ret);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new Application(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return ret;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public StyleSheet this[int i]
        {
            get
            {
                try
                {
                    return new StyleSheet(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Read-only wrapper for MappedDataField elements. There is no Add, so elements are reached
    /// only through enumeration and the indexer.
    /// </summary>
    public class MappedDataFields : IEnumerable<MappedDataField>
    {
        internal object value;

        public IEnumerator<MappedDataField> GetEnumerator()
        {
            return new MappedDataFieldEnumerator(
                (IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<MappedDataField>)this).GetEnumerator();
        }
        public MappedDataFields(object value)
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
                    object ret = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return new Application(ret);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    object ret = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if (ret == null) return null;
                    return ret;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Read fresh on every access and unboxed to int, like Count in the other wrappers; a
        /// non-int result throws InvalidCastException past the catch.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
        /// <summary>
        /// Indexing forwards i unchanged to the target's Item. An index the target rejects comes
        /// back as the target's own exception after the catch unwraps it.
        /// </summary>
        public MappedDataField this[int i]
        {
            get
            {
                try
                {
                    return new MappedDataField(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i }));
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
