/*
 * Exposes a content-control object as typed C# members by calling each member by name through
 * reflection on the object held in `value`. Every method and property works the same way. It calls
 * `GetType().InvokeMember` on the stored object with a matching member name. It converts enums to
 * and from `int` and wraps non-null object results in the namespace's wrapper classes. It unwraps
 * `TargetInvocationException` so callers see the invoked member's own exception. The only state is
 * the `value` field, set once by the constructor. Nothing is cached, so every read asks the
 * wrapped object again.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Two wrappers built around the same object share all state through that object, because the
    /// class holds nothing but the reference.
    /// </summary>
    public class ContentControl
    {
        
        /// <summary>
        /// Held as `internal` so other wrappers in this assembly can unwrap it, as
        /// `SetPlaceholderText` does with `BuildingBlock.value` and `Range.value`.
        /// </summary>
        internal object value;
        
        /// <summary>
        /// No null check is done, so a null argument is stored and the first member call fails with
        /// `NullReferenceException` from `this.value.GetType()`.
        /// </summary>
        public ContentControl(object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// Hands out the raw wrapped object, and callers using it get a compiler warning from the
        /// attribute. Members inside the class read the field directly and so raise no warning.
        /// </summary>
        [System.ObsoleteAttribute("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        /// <summary>
        /// A null argument array means the member is invoked with no parameters, so the name alone
        /// selects what runs.
        /// </summary>
        public void Copy()
        {
            try
            {
                this.value.GetType().InvokeMember("Copy", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Replaces the reflection wrapper with the exception raised inside the invoked
                // member, so callers can catch that type directly. Failures raised by
                // `InvokeMember` itself, such as an unknown member name, are not
                // `TargetInvocationException` and pass through unchanged.
                throw ex.InnerException;
            }
        }
        
        public void Cut()
        {
            try
            {
                this.value.GetType().InvokeMember("Cut", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Arguments are passed by position in an object array. The C# compiler fills in the
        /// `false` default at each call site, so the invoked member always receives an explicit
        /// boxed `bool` and never a missing argument.
        /// </summary>
        public void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] bool DeleteContents = false)
        {
            // The array is built before the `try`, so an exception thrown while building it would
            // not pass through the `catch` below.
            object[] paramArray = new object[] {
                    DeleteContents};
            try
            {
                this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Takes wrapper types but passes their `internal` `value` fields, so the invoked member
        /// receives the raw objects. A null `BuildingBlock` or `Range` argument throws
        /// `NullReferenceException` while the array is built, before any invocation.
        /// </summary>
        public void SetPlaceholderText([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] BuildingBlock BuildingBlock, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] Range Range, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Text = "")
        {
            // The order here is the positional order the invoked member receives: building block
            // first, then range, then text. Reordering the array changes which argument lands in
            // which slot.
            object[] paramArray = new object[] {
                    BuildingBlock.value,
                    Range.value,
                    Text};
            try
            {
                this.value.GetType().InvokeMember("SetPlaceholderText", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Invoked with no parameters, like `Copy` and `Cut`, and the result is discarded.
        /// </summary>
        public void Ungroup()
        {
            try
            {
                this.value.GetType().InvokeMember("Ungroup", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// The character number goes as a boxed `int` and the font as a string, both by position.
        /// When `Font` is omitted, the compiler supplies its default at the call site.
        /// </summary>
        public void SetCheckedSymbol([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int CharacterNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Font = "")
        {
            object[] paramArray = new object[] {
                    CharacterNumber,
                    Font};
            try
            {
                this.value.GetType().InvokeMember("SetCheckedSymbol", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Builds the same two-slot argument shape as `SetCheckedSymbol` and differs only in the
        /// member name that is invoked.
        /// </summary>
        public void SetUncheckedSymbol([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] int CharacterNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] string Font = "")
        {
            object[] paramArray = new object[] {
                    CharacterNumber,
                    Font};
            try
            {
                this.value.GetType().InvokeMember("SetUncheckedSymbol", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// A null result is returned as null instead of being wrapped. A wrapper around null would
        /// fail on its first member call, so the check moves that failure to a simple null test for
        /// the caller.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new Application(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The result is unboxed straight to `int`. A null result throws `NullReferenceException`,
        /// and a boxed value of any other numeric type throws `InvalidCastException`.
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                    return ((int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns the raw result without wrapping, null or not, so the caller must know or test
        /// its runtime type before using it.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return value;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Each read creates a new `Range` wrapper around whatever the object returns at that
        /// moment. Holding one wrapper does not track later changes to which range is returned.
        /// </summary>
        public Range Range
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new Range(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The getter unboxes to `bool`, so a null result throws `NullReferenceException`. The
        /// setter passes the new value as the single element of the argument array that
        /// `SetProperty` requires.
        /// </summary>
        public bool LockContentControl
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("LockContentControl", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The `bool` is boxed into a one-element array, because a property set through
                    // `InvokeMember` takes its value as the only argument.
                    this.value.GetType().InvokeMember("LockContentControl", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        public bool LockContents
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("LockContents", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LockContents", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wrapped like the other object-typed results, with null passed through as null.
        /// </summary>
        public XMLMapping XMLMapping
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("XMLMapping", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new XMLMapping(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Unboxes to `int`, then casts to the enum. A boxed 3 becomes `(WdContentControlType)3`
        /// whether or not the enum defines a member with that value. A result boxed as any type
        /// other than `int` throws `InvalidCastException` at the unbox.
        /// </summary>
        public WdContentControlType Type
        {
            get
            {
                try
                {
                    return ((WdContentControlType)((int)(this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    // The enum is converted back to a plain `int` before boxing, so the invoked
                    // member receives an integer rather than a boxed enum value.
                    this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns a new list-entries wrapper on each read, or null when the object returns null.
        /// </summary>
        public ContentControlListEntries DropdownListEntries
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("DropdownListEntries", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new ContentControlListEntries(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The returned `BuildingBlock` can be passed back to `SetPlaceholderText`, which unwraps
        /// it through its `value` field.
        /// </summary>
        public BuildingBlock PlaceholderText
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("PlaceholderText", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new BuildingBlock(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The getter casts the result to `string`, so a non-string, non-null result throws
        /// `InvalidCastException`. The setter forwards a null title unchanged.
        /// </summary>
        public string Title
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Title", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return ((string)(value));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Title", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Handled like `Title`, with the format text passed through as-is in both directions and
        /// no parsing done here.
        /// </summary>
        public string DateDisplayFormat
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("DateDisplayFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return ((string)(value));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DateDisplayFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Handled like the other `bool` properties: unboxed on read, boxed into a one-element
        /// array on write.
        /// </summary>
        public bool MultiLine
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("MultiLine", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("MultiLine", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Each read wraps the returned object in a fresh `ContentControl`. Two reads of the same
        /// parent therefore give different wrapper instances, and comparing wrappers by reference
        /// says nothing about whether they hold the same object.
        /// </summary>
        public ContentControl ParentContentControl
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("ParentContentControl", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new ContentControl(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A `bool` round trip with the same unboxing and single-argument set as `LockContents`.
        /// </summary>
        public bool Temporary
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("Temporary", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Temporary", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only through this class, since there is no setter. A null result comes back as
        /// null.
        /// </summary>
        public string ID
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("ID", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return ((string)(value));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only, and unboxed to `bool` on each read, so it reports the wrapped object's
        /// current state at call time.
        /// </summary>
        public bool ShowingPlaceholderText
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("ShowingPlaceholderText", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Converted through `int` in both directions, like `Type`. Values with no enum member pass
        /// through unchanged.
        /// </summary>
        public WdContentControlDateStorageFormat DateStorageFormat
        {
            get
            {
                try
                {
                    return ((WdContentControlDateStorageFormat)((int)(this.value.GetType().InvokeMember("DateStorageFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DateStorageFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Uses the same `int` and enum conversion as `Type`, in both the getter and the setter.
        /// </summary>
        public WdBuildingBlockTypes BuildingBlockType
        {
            get
            {
                try
                {
                    return ((WdBuildingBlockTypes)((int)(this.value.GetType().InvokeMember("BuildingBlockType", System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BuildingBlockType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Handled like `Title`: a string cast on read and a null passed through on write.
        /// </summary>
        public string BuildingBlockCategory
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("BuildingBlockCategory", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return ((string)(value));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BuildingBlockCategory", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The enum is carried as its `int` value in both directions. For example, setting
        /// `(WdLanguageID)n` passes the boxed integer `n` to the invoked member.
        /// </summary>
        public WdLanguageID DateDisplayLocale
        {
            get
            {
                try
                {
                    return ((WdLanguageID)((int)(this.value.GetType().InvokeMember("DateDisplayLocale", System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DateDisplayLocale", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Neither direction converts anything. Whatever the caller assigns is passed as-is, so a
        /// raw object must be supplied, because a wrapper from this namespace would be passed as
        /// the wrapper itself.
        /// </summary>
        public object DefaultTextStyle
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("DefaultTextStyle", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return value;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DefaultTextStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Converted through `int` like the other enum properties, with no range check on either
        /// side.
        /// </summary>
        public WdCalendarType DateCalendarType
        {
            get
            {
                try
                {
                    return ((WdCalendarType)((int)(this.value.GetType().InvokeMember("DateCalendarType", System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("DateCalendarType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Handled like `Title`, with null allowed on write and returned as null on read.
        /// </summary>
        public string Tag
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("Tag", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return ((string)(value));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Tag", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The getter unboxes to `bool`, where a null result throws `NullReferenceException`. The
        /// setter boxes the new value into a single-element argument array.
        /// </summary>
        public bool Checked
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("Checked", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Checked", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Goes through `int` both ways. A result of 255 becomes `(WdColor)255`, and setting that
        /// value sends 255 back.
        /// </summary>
        public WdColor Color
        {
            get
            {
                try
                {
                    return ((WdColor)((int)(this.value.GetType().InvokeMember("Color", System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Color", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Uses the same `int` and enum conversion as `Color`.
        /// </summary>
        public WdContentControlAppearance Appearance
        {
            get
            {
                try
                {
                    return ((WdContentControlAppearance)((int)(this.value.GetType().InvokeMember("Appearance", System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Appearance", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                ((int)(value))});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read-only here. The result is unboxed to `int` and cast to the enum, with no check that
        /// the value is a defined member.
        /// </summary>
        public WdContentControlLevel Level
        {
            get
            {
                try
                {
                    return ((WdContentControlLevel)((int)(this.value.GetType().InvokeMember("Level", System.Reflection.BindingFlags.GetProperty, null, this.value, null))));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns a new collection wrapper on each read, or null when the object returns null.
        /// </summary>
        public RepeatingSectionItemColl RepeatingSectionItems
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("RepeatingSectionItems", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return new RepeatingSectionItemColl(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Handled like `Title`, as a string passed through by name in both directions.
        /// </summary>
        public string RepeatingSectionItemTitle
        {
            get
            {
                try
                {
                    object value = this.value.GetType().InvokeMember("RepeatingSectionItemTitle", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((value != null))
                    {
                        return ((string)(value));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RepeatingSectionItemTitle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Handled like the other `bool` properties: unboxed on read, boxed into a one-element
        /// array on write.
        /// </summary>
        public bool AllowInsertDeleteSection
        {
            get
            {
                try
                {
                    return ((bool)(this.value.GetType().InvokeMember("AllowInsertDeleteSection", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AllowInsertDeleteSection", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
