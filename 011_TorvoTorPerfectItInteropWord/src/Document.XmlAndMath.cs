/*
 * Exposes more of the wrapped Word document's members as typed C# properties. Each one forwards to
 * the object held in value through late-bound reflection: it names the member as a string and
 * calls InvokeMember with GetProperty or SetProperty. The object that comes back is turned into a
 * C# type in one of four ways: unboxing for bool, int and float, an int conversion for the Wd
 * enums, a direct cast for strings and Microsoft.Office.Core interfaces, or a new wrapper from
 * this library built around the result. Every accessor catches TargetInvocationException and
 * rethrows its inner exception, so callers see the error raised by the document member rather than
 * the reflection layer. The properties share no state other than value, and none needs another to
 * be called first.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    using System;
    using System.Reflection;

    public partial class Document
    {
        /// <summary>
        /// Read-write boolean. The get/set shape here is repeated for every bool property in this
        /// part of the class; only the member name string changes.
        /// </summary>
        public bool XMLSaveDataOnly
        { 
            // Looks the member up by name on every read and caches nothing, so the result follows
            // the document's current state. The reply is unboxed straight to bool, so the invoked
            // member must return a boxed bool.
            get
            { 
                try
                {
                    // The binder and the argument array are both null, because a property get
                    // takes no arguments. The target passed in is the same object whose runtime
                    // type supplies the lookup.
                    return (System.Boolean)value.GetType().InvokeMember("XMLSaveDataOnly", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    // InvokeMember wraps any exception thrown by the invoked member in
                    // TargetInvocationException. Rethrowing the inner exception lets callers catch
                    // the underlying error type directly. Exceptions raised by the reflection
                    // lookup itself are of other types, so they are not caught here and pass
                    // through unchanged.
                    throw ex.InnerException;
                }
            } 
            // Inside a setter the keyword value means the incoming bool and hides the field of the
            // same name. That is why the target below is written this.value, and why the argument
            // array holds the plain value.
            set
            { 
                try
                {
                    // The new value travels as the only element of the argument array. With
                    // SetProperty and one argument, InvokeMember assigns the property instead of
                    // calling a method.
                    this.value.GetType().InvokeMember("XMLSaveDataOnly", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    // The setter unwraps failures the same way as the getter, so an assignment the
                    // document rejects surfaces as the member's own exception.
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean that forwards in both directions, exactly like XMLSaveDataOnly.
        /// </summary>
        public bool XMLHideNamespaces
        { 
            get
            { 
                try
                {
                    // Each read is a separate late-bound call. Reading twice can therefore give
                    // two different answers if the document changed in between.
                    return (System.Boolean)value.GetType().InvokeMember("XMLHideNamespaces", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    // The assignment takes effect only when the invoked member accepts it. This
                    // wrapper keeps no local copy to fall back on.
                    this.value.GetType().InvokeMember("XMLHideNamespaces", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean with the same forwarding as the two above. The name string must match
        /// the document member that the reflection call resolves.
        /// </summary>
        public bool XMLShowAdvancedErrors
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("XMLShowAdvancedErrors", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("XMLShowAdvancedErrors", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean. Note that it is a separate member from the string property
        /// XMLSaveThroughXSLT that follows; each forwards on its own.
        /// </summary>
        public bool XMLUseXSLTWhenSaving
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("XMLUseXSLTWhenSaving", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("XMLUseXSLTWhenSaving", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// String passthrough in both directions. The getter returns null for a null reply and
        /// otherwise casts, which throws InvalidCastException if the reply is any other type. The
        /// setter forwards whatever string it is given, null included, without checking it.
        /// </summary>
        public string XMLSaveThroughXSLT
        { 
            get
            { 
                try
                {
                    // returnValue is kept as object so that the null case can be tested before any
                    // cast is made.
                    object returnValue = value.GetType().InvokeMember("XMLSaveThroughXSLT", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (System.String)returnValue;
                    }
                    else
                    {
                        // A null reply becomes a null string rather than an error, so callers must
                        // be ready for null here.
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    // A null string is placed in the argument array as is. What a null assignment
                    // does is left entirely to the invoked member.
                    this.value.GetType().InvokeMember("XMLSaveThroughXSLT", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only. The reply is cast straight to the Office core interop interface instead of
        /// being wrapped, so callers get the interop object itself with no wrapper from this
        /// library in between.
        /// </summary>
        public Microsoft.Office.Core.DocumentLibraryVersions DocumentLibraryVersions
        { 
            get
            { 
                try
                {
                    // This property has no setter, so it cannot be assigned through this class.
                    object returnValue = value.GetType().InvokeMember("DocumentLibraryVersions", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        // A cast to an interface works only if the returned object supports that
                        // interface. Otherwise InvalidCastException is thrown, and it is not
                        // caught here, because the catch handles only TargetInvocationException.
                        return (Microsoft.Office.Core.DocumentLibraryVersions)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean, forwarded by name like the other bool properties.
        /// </summary>
        public bool ReadingModeLayoutFrozen
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("ReadingModeLayoutFrozen", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("ReadingModeLayoutFrozen", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean. Assigning it and reading it back makes two independent late-bound
        /// calls, and either one can throw.
        /// </summary>
        public bool RemoveDateAndTime
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("RemoveDateAndTime", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("RemoveDateAndTime", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only and wrapped. A non-null reply is passed to the constructor of this library's
        /// XMLChildNodeSuggestions wrapper, so the caller works with the same late-bound style one
        /// level further down.
        /// </summary>
        public XMLChildNodeSuggestions ChildNodeSuggestions
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("ChildNodeSuggestions", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        // A new wrapper is built on every read. Two reads therefore return
                        // distinct wrapper objects, even when both wrap the same underlying
                        // object.
                        return new XMLChildNodeSuggestions(returnValue);
                    }
                    else
                    {
                        // Null passes through as null, so a wrapper is never built around a
                        // missing object. Callers must test for null before using the result.
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only wrapped collection. It follows the same build-a-wrapper path as
        /// ChildNodeSuggestions, but with XMLNodes as the wrapper type.
        /// </summary>
        public XMLNodes XMLSchemaViolations
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("XMLSchemaViolations", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        // The wrapper takes the raw reply as its only constructor argument. All
                        // later calls made through it act on that same underlying object.
                        return new XMLNodes(returnValue);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write int. The getter unboxes to int, so the invoked member must return a boxed
        /// Int32. The setter boxes the int into the argument array as is; this wrapper does no
        /// range check.
        /// </summary>
        public int ReadingLayoutSizeX
        { 
            get
            { 
                try
                {
                    // Unboxing needs the exact type. A boxed short or double from the invoked
                    // member would raise InvalidCastException here instead of being converted.
                    return (System.Int32)value.GetType().InvokeMember("ReadingLayoutSizeX", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("ReadingLayoutSizeX", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// The Y counterpart of ReadingLayoutSizeX. The two forward separately, so setting both
        /// takes two calls, and the first may succeed even if the second fails.
        /// </summary>
        public int ReadingLayoutSizeY
        { 
            get
            { 
                try
                {
                    return (System.Int32)value.GetType().InvokeMember("ReadingLayoutSizeY", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("ReadingLayoutSizeY", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Enum-typed property whose value crosses the late-bound call as a plain int in both
        /// directions.
        /// </summary>
        public WdStyleSort StyleSortMethod
        { 
            get
            { 
                try
                {
                    // The reply is unboxed as int and then converted to WdStyleSort. C# enum casts
                    // accept any integer, so a number with no named member still yields a
                    // WdStyleSort value instead of an error.
                    return (WdStyleSort)(int)value.GetType().InvokeMember("StyleSortMethod", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    // (int)value sends the enum's numeric value rather than the boxed enum, so the
                    // invoked member receives a plain integer. For example, a WdStyleSort whose
                    // number is 2 goes across as the boxed int 2.
                    this.value.GetType().InvokeMember("StyleSortMethod", BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only Office core interface, returned by a direct cast just like
        /// DocumentLibraryVersions.
        /// </summary>
        public Microsoft.Office.Core.MetaProperties ContentTypeProperties
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("ContentTypeProperties", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (Microsoft.Office.Core.MetaProperties)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean, forwarded by name.
        /// </summary>
        public bool TrackMoves
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("TrackMoves", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("TrackMoves", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean. It is set separately from TrackMoves, and this wrapper does not link
        /// the two.
        /// </summary>
        public bool TrackFormatting
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("TrackFormatting", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("TrackFormatting", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only and wrapped. The property and its wrapper type share the name OMaths, but
        /// inside the getter new OMaths(...) can only name a type, so the compiler binds it to the
        /// wrapper class.
        /// </summary>
        public OMaths OMaths
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("OMaths", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        // A fresh OMaths wrapper is built around the non-null reply on every
                        // access.
                        return new OMaths(returnValue);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only Office core interface, cast directly. A reply that does not support
        /// ServerPolicy throws InvalidCastException, which is not caught here.
        /// </summary>
        public Microsoft.Office.Core.ServerPolicy ServerPolicy
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("ServerPolicy", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (Microsoft.Office.Core.ServerPolicy)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only and wrapped. The property and the type share a name here too, and the new
        /// expression picks out the type.
        /// </summary>
        public ContentControls ContentControls
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("ContentControls", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        // Each read builds its own ContentControls wrapper. Keep the result in a
                        // local variable when you need it several times, so you do not repeat the
                        // late-bound call.
                        return new ContentControls(returnValue);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only Office core interface, passed back as the interop object itself after a null
        /// check.
        /// </summary>
        public Microsoft.Office.Core.DocumentInspectors DocumentInspectors
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("DocumentInspectors", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (Microsoft.Office.Core.DocumentInspectors)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only and wrapped. It shares its name with the Bibliography type that the getter
        /// constructs.
        /// </summary>
        public Bibliography Bibliography
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("Bibliography", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return new Bibliography(returnValue);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean, forwarded by name.
        /// </summary>
        public bool LockTheme
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("LockTheme", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("LockTheme", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean. It forwards separately from LockTheme, so each lock is read and
        /// written in its own call.
        /// </summary>
        public bool LockQuickStyleSet
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("LockQuickStyleSet", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("LockQuickStyleSet", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only string. Unlike XMLSaveThroughXSLT it has no setter, so it can only be read
        /// through this wrapper.
        /// </summary>
        public string OriginalDocumentTitle
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("OriginalDocumentTitle", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        // A non-null reply of any type other than string makes this cast throw
                        // InvalidCastException.
                        return (System.String)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only string with the same null-to-null handling as OriginalDocumentTitle.
        /// </summary>
        public string RevisedDocumentTitle
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("RevisedDocumentTitle", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (System.String)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only Office core interface, cast directly without a wrapper.
        /// </summary>
        public Microsoft.Office.Core.CustomXMLParts CustomXMLParts
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("CustomXMLParts", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (Microsoft.Office.Core.CustomXMLParts)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean, forwarded by name.
        /// </summary>
        public bool FormattingShowNextLevel
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("FormattingShowNextLevel", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("FormattingShowNextLevel", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean that forwards on its own, separate from FormattingShowNextLevel.
        /// </summary>
        public bool FormattingShowUserStyleName
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("FormattingShowUserStyleName", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("FormattingShowUserStyleName", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only and wrapped. The property and the Research type share a name, and the new
        /// expression binds to the type.
        /// </summary>
        public Research Research
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("Research", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return new Research(returnValue);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean. Whether an assignment sticks is decided by the invoked member; this
        /// wrapper adds no checks.
        /// </summary>
        public bool Final
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("Final", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("Final", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Enum property that crosses the call as an int, in the same way as StyleSortMethod.
        /// </summary>
        public WdOMathBreakBin OMathBreakBin
        { 
            get
            { 
                try
                {
                    // The int-then-enum conversion lets through any integer the invoked member
                    // returns, including one that matches no named WdOMathBreakBin member.
                    return (WdOMathBreakBin)(int)value.GetType().InvokeMember("OMathBreakBin", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    // The enum is narrowed to int before boxing, so the argument array holds an
                    // Int32 and not a WdOMathBreakBin.
                    this.value.GetType().InvokeMember("OMathBreakBin", BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Enum property carried as an int. Reads and writes each go through their own late-bound
        /// call.
        /// </summary>
        public WdOMathBreakSub OMathBreakSub
        { 
            get
            { 
                try
                {
                    return (WdOMathBreakSub)(int)value.GetType().InvokeMember("OMathBreakSub", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("OMathBreakSub", BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Enum property carried as an int in both directions, with no check that the value is a
        /// defined WdOMathJc member.
        /// </summary>
        public WdOMathJc OMathJc
        { 
            get
            { 
                try
                {
                    return (WdOMathJc)(int)value.GetType().InvokeMember("OMathJc", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("OMathJc", BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write float. The getter needs a boxed Single exactly, because unboxing does not
        /// convert between numeric types; a boxed double or int reply would raise
        /// InvalidCastException here.
        /// </summary>
        public float OMathLeftMargin
        { 
            get
            { 
                try
                {
                    return (System.Single)value.GetType().InvokeMember("OMathLeftMargin", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    // The float is boxed as Single into the argument array. No range or sign check
                    // happens before the call.
                    this.value.GetType().InvokeMember("OMathLeftMargin", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write float, handled exactly like OMathLeftMargin.
        /// </summary>
        public float OMathRightMargin
        { 
            get
            { 
                try
                {
                    return (System.Single)value.GetType().InvokeMember("OMathRightMargin", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("OMathRightMargin", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write float, again unboxed as Single. The value is passed through with no unit
        /// conversion.
        /// </summary>
        public float OMathWrap
        { 
            get
            { 
                try
                {
                    return (System.Single)value.GetType().InvokeMember("OMathWrap", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("OMathWrap", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean, forwarded by name.
        /// </summary>
        public bool OMathIntSubSupLim
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("OMathIntSubSupLim", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("OMathIntSubSupLim", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean, forwarded by name.
        /// </summary>
        public bool OMathNarySupSubLim
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("OMathNarySupSubLim", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("OMathNarySupSubLim", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean. It is the last of the bool settings in this group that can be both
        /// read and written.
        /// </summary>
        public bool OMathSmallFrac
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("OMathSmallFrac", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("OMathSmallFrac", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only string. The whole value comes back in one late-bound call and is returned to
        /// the caller as a single string.
        /// </summary>
        public string WordOpenXML
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("WordOpenXML", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (System.String)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only Office core interface, cast directly after the null check.
        /// </summary>
        public Microsoft.Office.Core.OfficeTheme DocumentTheme
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("DocumentTheme", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (Microsoft.Office.Core.OfficeTheme)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only boolean. With no setter, the value can be queried here but never assigned.
        /// </summary>
        public bool HasVBProject
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("HasVBProject", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write string. The getter maps null to null, and the setter forwards null or any
        /// other string unchecked.
        /// </summary>
        public string OMathFontName
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("OMathFontName", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (System.String)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("OMathFontName", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write string with the same null handling as OMathFontName. Every read and every
        /// write is its own late-bound call.
        /// </summary>
        public string EncryptionProvider
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("EncryptionProvider", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return (System.String)returnValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("EncryptionProvider", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean, forwarded by name.
        /// </summary>
        public bool UseMathDefaults
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("UseMathDefaults", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("UseMathDefaults", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only int, unboxed directly, so the reply must be a boxed Int32.
        /// </summary>
        public int CurrentRsid
        { 
            get
            { 
                try
                {
                    return (System.Int32)value.GetType().InvokeMember("CurrentRsid", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only int, handled like CurrentRsid.
        /// </summary>
        public int DocID
        { 
            get
            { 
                try
                {
                    return (System.Int32)value.GetType().InvokeMember("DocID", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only int. It is exposed as a raw number rather than an enum, so callers compare
        /// numeric values directly.
        /// </summary>
        public int CompatibilityMode
        { 
            get
            { 
                try
                {
                    return (System.Int32)value.GetType().InvokeMember("CompatibilityMode", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only and wrapped. The property and its type share the name CoAuthoring, and the new
        /// expression binds to the type.
        /// </summary>
        public CoAuthoring CoAuthoring
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("CoAuthoring", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return new CoAuthoring(returnValue);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only and wrapped. A null reply gives null, and any other reply gives a new
        /// Broadcast wrapper.
        /// </summary>
        public Broadcast Broadcast
        { 
            get
            { 
                try
                {
                    object returnValue = value.GetType().InvokeMember("Broadcast", BindingFlags.GetProperty, null, value, null);
                    if (returnValue != null)
                    {
                        return new Broadcast(returnValue);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-write boolean, forwarded by name.
        /// </summary>
        public bool ChartDataPointTrack
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
            set
            { 
                try
                {
                    this.value.GetType().InvokeMember("ChartDataPointTrack", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

        /// <summary>
        /// Read-only boolean. Each read asks the document again, so the answer can change between
        /// two calls.
        /// </summary>
        public bool IsInAutosave
        { 
            get
            { 
                try
                {
                    return (System.Boolean)value.GetType().InvokeMember("IsInAutosave", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            } 
        }

    }
}
