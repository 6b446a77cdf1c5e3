/*
 * Wraps a late-bound collection of XML schema references, giving typed access to its items, a
 * Validate call and five boolean settings that can be read and written. Every member calls a
 * member of the same name on the stored object through reflection, so all state lives in the
 * wrapped object and nothing is cached here. Reads unbox the result to the declared type, and
 * writes pass one argument through SetProperty. Errors inside the wrapped object reach callers as
 * the original exception, after the TargetInvocationException wrapper is removed.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;

    public class XMLSchemaReferences : System.Collections.Generic.IEnumerable<TorvoTor.PerfectIt.Interop.Word.XMLSchemaReference>
    {

        /// <summary>
        /// Holds the wrapped collection. Inside the setters below, the name value means the
        /// incoming argument, so this field is always reached as this.value.
        /// </summary>
        internal object value;

        public System.Collections.Generic.IEnumerator<TorvoTor.PerfectIt.Interop.Word.XMLSchemaReference> GetEnumerator()
        {
            // XMLSchemaReferenceEnumerator receives the wrapped object's own enumerator.
            return new XMLSchemaReferenceEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration reuses the typed enumerator.
            return this.GetEnumerator();
        }

[System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]        public object VSTOObject
        {
            get
            {
                // Gives the raw object to callers that need members not wrapped here.
                return this.value;
            }
        }


        public XMLSchemaReferences(object value) {

        // The assignment needs this.value because the parameter has the same name as the field.
        this.value = value;

        }


        /// <summary>
        /// Calls the wrapped Validate with no arguments and returns nothing, so any outcome has to
        /// be read from the wrapped object or from a thrown exception.
        /// </summary>
        public void Validate()
        {
            try
            {
                this.value.GetType().InvokeMember("Validate", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException tie)
            {
                // A failure inside Validate arrives here as the wrapped object's own exception.
                throw tie.InnerException;
            }
        }
        

        public int Count
        {
            get
            {
                try
                {
                    // Unboxes the count, which must be a boxed int.
                    return ((int)(this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        public TorvoTor.PerfectIt.Interop.Word.Application Application
        {
            get
            {
                try
                {
                    object t;
                    t = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    // Null stays null; only a present Application is wrapped.
                    if ((null != t)) {
                        return new TorvoTor.PerfectIt.Interop.Word.Application(t);
                    } else {
                        return default(TorvoTor.PerfectIt.Interop.Word.Application);
                    }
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
                    return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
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
                    object t;
                    // Parent is returned as an untyped object.
                    t = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    if ((null != t)) {
                        return t;
                    } else {
                        return default(object);
                    }
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }


        /// <summary>
        /// Each read and each write goes to the wrapped object at once, with no local copy, so the
        /// value read is whatever the wrapped object holds now.
        /// </summary>
        public bool AutomaticValidation
        {
            get
            {
                try
                {
                    // Unboxed to bool; any other returned type throws InvalidCastException.
                    return ((bool)(this.value.GetType().InvokeMember("AutomaticValidation", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
            set
            {
                try
                {
                    // this.value is the target, and the bare value is the setter's incoming bool,
                    // packed as the single SetProperty argument.
                    this.value.GetType().InvokeMember("AutomaticValidation", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    // A rejected setting surfaces as the wrapped object's own exception.
                    throw tie.InnerException;
                }
            }
        }


        /// <summary>
        /// Same get-and-set pattern as AutomaticValidation, for a different flag on the wrapped
        /// object.
        /// </summary>
        public bool AllowSaveAsXMLWithoutValidation
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("AllowSaveAsXMLWithoutValidation", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
            set
            {
                try
                {
                    // The flag is written straight to the wrapped object; nothing here checks the
                    // new value against the other flags.
                    this.value.GetType().InvokeMember("AllowSaveAsXMLWithoutValidation", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }


        /// <summary>
        /// Reads and writes the matching boolean property of the wrapped object.
        /// </summary>
        public bool HideValidationErrors
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("HideValidationErrors", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
            set
            {
                try
                {
                    // As in the other setters, the bare value is the incoming bool, not the field.
                    this.value.GetType().InvokeMember("HideValidationErrors", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }


        /// <summary>
        /// Another pass-through boolean; the wrapped object decides what the flag affects.
        /// </summary>
        public bool IgnoreMixedContent
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("IgnoreMixedContent", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("IgnoreMixedContent", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }


        /// <summary>
        /// Last of the five boolean pass-throughs; reads unbox to bool, and writes send one
        /// argument.
        /// </summary>
        public bool ShowPlaceholderText
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("ShowPlaceholderText", BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
            set
            {
                try
                {
                    // SetProperty with a one-element array sets the named property to the given
                    // bool.
                    this.value.GetType().InvokeMember("ShowPlaceholderText", BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }


        public TorvoTor.PerfectIt.Interop.Word.XMLSchemaReference this[int i]
        {
            get
            {
                try
                {
                    // The index is forwarded unchanged, and a new wrapper is made on each access.
                    return new TorvoTor.PerfectIt.Interop.Word.XMLSchemaReference(this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] {
                                i}));
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            
        }

    }

}
