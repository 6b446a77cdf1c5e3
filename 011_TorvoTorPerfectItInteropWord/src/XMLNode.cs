/*
 * Wraps one late-bound node object and forwards XPath queries, edit commands, and property reads
 * and writes to it by name through reflection. Methods pack their arguments into an object array
 * for InvokeMember with InvokeMethod, getters use GetProperty and setters use SetProperty. Results
 * come back as strings, as bools, as int-based enums, or as new wrappers such as XMLNode, XMLNodes
 * and Range. As a result, navigating to parents, siblings and children yields fresh XMLNode
 * instances over the returned objects. Nothing is cached, and each TargetInvocationException is
 * replaced by its inner exception so callers see the wrapped object's own error.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class XMLNode
    {
        /// <summary>
        /// Shared by every member; internal access is what lets RemoveChild read it from another
        /// XMLNode.
        /// </summary>
        internal System.Object value = null;

        public XMLNode(System.Object value)
        {
            // No null check is made: a null value is stored, and every later call throws
            // NullReferenceException from GetType(), outside the catch blocks.
            this.value = value;
        }
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public System.Object VSTOObject
        {
            get
            {
                // Returns the stored object itself, and calls made on it directly bypass this
                // wrapper's exception unwrapping.
                return value;
            }
        }

        #region Methods
        /// <summary>
        /// All three arguments are always sent, in this order, even when the caller omits them, so
        /// SelectSingleNode("a/b") sends "a/b", "" and true. A null result is returned as null;
        /// otherwise the result is wrapped in a new XMLNode.
        /// </summary>
        public XMLNode SelectSingleNode([In, MarshalAs(UnmanagedType.Struct)]string XPath,
            [In, MarshalAs(UnmanagedType.Struct)]string PrefixMapping = "",
            [In, MarshalAs(UnmanagedType.Struct)]bool FastSearchSkippingTextNodes = true)
        {
            object[] Parameters = new Object[3];
            Parameters[0] = XPath;
            Parameters[1] = PrefixMapping;
            // The bool is boxed into the object array, and InvokeMember passes the arguments by
            // position, so its place after PrefixMapping matters.
            Parameters[2] = FastSearchSkippingTextNodes;
            try
            {
                // InvokeMethod runs the member as a method with the packed arguments and returns
                // its result untyped, as object.
                System.Object retVal = value.GetType().InvokeMember("SelectSingleNode", BindingFlags.InvokeMethod,
                    null, value, Parameters);
                
                if (retVal != null)
                    return new XMLNode(retVal);
                else
                    return null;
            }
            catch (TargetInvocationException tie)
            {
                // Only TargetInvocationException is unwrapped; errors from the reflection lookup
                // itself, such as a missing member, propagate unchanged.
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Uses the same argument packing and defaults as SelectSingleNode. Whether an empty result
        /// arrives as null or as an empty collection depends on the wrapped object, so callers
        /// should handle both.
        /// </summary>
        public XMLNodes SelectNodes([In, MarshalAs(UnmanagedType.Struct)]string XPath,
            [In, MarshalAs(UnmanagedType.Struct)]string PrefixMapping = "",
            [In, MarshalAs(UnmanagedType.Struct)]bool FastSearchSkippingTextNodes = true)
        {
            object[] Parameters = new Object[3];
            Parameters[0] = XPath;
            Parameters[1] = PrefixMapping;
            Parameters[2] = FastSearchSkippingTextNodes;
            try
            {
                // Unlike SelectSingleNode, the result is wrapped as an XMLNodes collection, never
                // as an XMLNode.
                System.Object retVal = value.GetType().InvokeMember("SelectNodes", BindingFlags.InvokeMethod,
                    null, value, Parameters);                
                
                if (retVal != null)
                    return new XMLNodes(retVal);
                else
                    return null;
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void Delete()
        {
            // A null argument array makes InvokeMember call the member with no arguments; Copy,
            // Cut and Validate use the same form.
            object[] Parameters = null;
            try
            {
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, Parameters);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void Copy()
        {
            object[] Parameters = null;
            try
            {
                value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, value, Parameters);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Takes a wrapper but sends its underlying object, so the wrapped object receives the same
        /// kind of object it holds itself rather than this wrapper class.
        /// </summary>
        public void RemoveChild([In, MarshalAs(UnmanagedType.Struct)]XMLNode ChildElement)
        {
            object[] Parameters = new Object[1];
            // This read happens before the try, so a null ChildElement throws
            // NullReferenceException here, never a TargetInvocationException.
            Parameters[0] = ChildElement.value;
            try
            {
                value.GetType().InvokeMember("RemoveChild", BindingFlags.InvokeMethod, null, value, Parameters);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        public void Cut()
        {
            object[] Parameters = null;
            try
            {
                value.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, value, Parameters);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        /// <summary>
        /// Like Delete, Copy and Cut, this is a void call with no arguments, so only an exception
        /// reports failure.
        /// </summary>
        public void Validate()
        {
            object[] Parameters = null;
            try
            {
                value.GetType().InvokeMember("Validate", BindingFlags.InvokeMethod, null, value, Parameters);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// BaseName, NamespaceURI, NodeValue, PlaceholderText and WordOpenXML all read the same
        /// way: null stays null, and any other result must already be a string.
        /// </summary>
        public string BaseName
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("BaseName", BindingFlags.GetProperty,
                        null, value, null);
                    // A non-string result throws InvalidCastException, which is not caught here.
                    if (retVal != null)
                        return (string)retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public Application Application
        {
            get
            {
                try
                {
                    // A new Application wrapper is built around the returned object on each read.
                    System.Object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new Application(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator
        {
            get
            {
                try
                {
                    // Needs a boxed Int32; a null result throws NullReferenceException from the
                    // unboxing cast.
                    return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty,
                        null, value, null);
                    // Returned raw, while ParentNode returns an XMLNode wrapper; the two come from
                    // different members of the wrapped object.
                    if (retVal != null)
                        return retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public Range Range
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                        null, value, null);
                    // A new Range wrapper is made on each read, and null passes through.
                    if (retVal != null)
                        return new Range(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public string Text
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Text", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return (string)retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            // Inside a setter, value is the incoming string, which hides the field of the same
            // name, while this.value is the wrapped object. Dropping this. would make the call
            // look up Text on the string instead.
            set
            {
                try
                {
                    // SetProperty with a one-element array passes the new string as the sole
                    // argument, and a null string is passed as null.
                    this.value.GetType().InvokeMember("Text", BindingFlags.SetProperty,
                        null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public string NamespaceURI
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("NamespaceURI", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return (string)retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public XMLNode NextSibling
        {
            get
            {
                try
                {
                    // NextSibling, PreviousSibling, ParentNode, FirstChild and LastChild each
                    // return null when the wrapped object does, so a loop following NextSibling
                    // ends once the wrapped object returns null.
                    System.Object retVal = value.GetType().InvokeMember("NextSibling", BindingFlags.GetProperty,
                        null, value, null);
                    // Each step builds a new XMLNode, so == between two wrappers compares wrapper
                    // instances, not the nodes they wrap.
                    if (retVal != null)
                        return new XMLNode(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public XMLNode PreviousSibling
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("PreviousSibling", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new XMLNode(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public XMLNode ParentNode
        {
            get
            {
                try
                {
                    // A null from the wrapped object ends an upward walk through ParentNode.
                    System.Object retVal = value.GetType().InvokeMember("ParentNode", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new XMLNode(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public XMLNode FirstChild
        {
            get
            {
                try
                {
                    // FirstChild and LastChild follow the same null-or-new-wrapper rule as the
                    // sibling getters.
                    System.Object retVal = value.GetType().InvokeMember("FirstChild", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new XMLNode(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public XMLNode LastChild
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("LastChild", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new XMLNode(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public Document OwnerDocument
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("OwnerDocument", BindingFlags.GetProperty,
                        null, value, null);
                    // The owning object is wrapped in a fresh Document on each read.
                    if (retVal != null)
                        return new Document(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public WdXMLNodeType NodeType
        {
            get
            {
                try
                {
                    // Unboxes to int, then casts to WdXMLNodeType without checking the value
                    // against the enum's named members, so a returned 7 gives (WdXMLNodeType)7
                    // either way.
                    return (WdXMLNodeType)(int)value.GetType().InvokeMember("NodeType", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public XMLNodes ChildNodes
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("ChildNodes", BindingFlags.GetProperty,
                        null, value, null);
                    // ChildNodes and Attributes both wrap their result as XMLNodes, so the same
                    // collection class serves child nodes and attributes.
                    if (retVal != null)
                        return new XMLNodes(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public XMLNodes Attributes
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("Attributes", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new XMLNodes(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public string NodeValue
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("NodeValue", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return (string)retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            // The same shadowing applies as in the Text setter: value is the incoming string and
            // this.value is the wrapped object.
            set
            {
                try
                {
                    // Assigning null passes null as the single argument, and what happens then is
                    // up to the wrapped object.
                    this.value.GetType().InvokeMember("NodeValue", BindingFlags.SetProperty,
                        null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public bool HasChildNodes
        {
            get
            {
                try
                {
                    // Unboxes to bool; a null or non-bool result throws outside the catch, which
                    // only handles TargetInvocationException.
                    return (bool)value.GetType().InvokeMember("HasChildNodes", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public XMLChildNodeSuggestions ChildNodeSuggestions
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("ChildNodeSuggestions", BindingFlags.GetProperty,
                        null, value, null);
                    // The result is wrapped in a new XMLChildNodeSuggestions on each read, and
                    // null passes through.
                    if (retVal != null)
                        return new XMLChildNodeSuggestions(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public WdXMLNodeLevel Level
        {
            get
            {
                try
                {
                    // Level and ValidationStatus use the same int-then-enum conversion as
                    // NodeType.
                    return (WdXMLNodeLevel)(int)value.GetType().InvokeMember("Level", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public WdXMLValidationStatus ValidationStatus
        {
            get
            {
                try
                {
                    // The int is not range-checked, so a status value with no named member still
                    // converts without error.
                    return (WdXMLValidationStatus)(int)value.GetType().InvokeMember("ValidationStatus", BindingFlags.GetProperty,
                        null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public SmartTag SmartTag
        {
            get
            {
                try
                {
                    // A null result comes back as null rather than as an empty SmartTag wrapper.
                    System.Object retVal = value.GetType().InvokeMember("SmartTag", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return new SmartTag(retVal);
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public string PlaceholderText
        {
            get
            {
                try
                {
                    System.Object retVal = value.GetType().InvokeMember("PlaceholderText", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return (string)retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            // The setter uses this.value for the wrapped object, since the bare value is the
            // incoming string.
            set
            {
                try
                {
                    // new object[] { value } puts the string into a one-element argument array for
                    // SetProperty.
                    this.value.GetType().InvokeMember("PlaceholderText", BindingFlags.SetProperty,
                        null, this.value, new object[] { value });
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        public string WordOpenXML
        {
            get
            {
                try
                {
                    // Returned as the string the wrapped object produces, with no parsing or
                    // validation.
                    System.Object retVal = value.GetType().InvokeMember("WordOpenXML", BindingFlags.GetProperty,
                        null, value, null);
                    if (retVal != null)
                        return (string)retVal;
                    else
                        return null;
                }
                catch (TargetInvocationException tie)
                {
                    // As elsewhere, the inner exception is thrown in place of the reflection
                    // wrapper.
                    throw tie.InnerException;
                }
            }
        }
        #endregion
        
    }
}
