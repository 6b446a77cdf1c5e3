/*
 * Wraps a late-bound list-format object and forwards each property read, property write and method
 * call to it by name through reflection's InvokeMember, so callers get typed members without a
 * compile-time reference to the target's interface. The wrapped object is held in one field set by
 * the constructor, and every member reaches it the same way: build an argument array, invoke the
 * member by its string name, then convert the boxed result. Reference results are wrapped in
 * sibling wrapper types such as List, ListTemplate, Application and InlineShape, and ListTemplate
 * arguments are unwrapped back to their raw objects before the call. Exceptions raised by the
 * target arrive inside TargetInvocationException, which each member unwraps so callers see the
 * target's own exception.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ListFormat
    {
        /// <summary>
        /// The raw target that every member invokes against. It is internal rather than private so
        /// other wrappers in the assembly can unwrap it, the same way this class reads
        /// ListTemplate.value when passing a template along.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the object without checking it. If it is null, every member later throws
        /// NullReferenceException at this.value.GetType(), before any reflection call is made.
        /// </summary>
        public ListFormat(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Hands out the same reference held in the field, not a copy. The Obsolete attribute
        /// raises a compiler warning at every call site but does not block the call.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject => this.value;

        public WdContinue CanContinuePreviousList([In][MarshalAs(UnmanagedType.Struct)] ListTemplate ListTemplate)
        {
            // ListTemplate.value is read before the try block, so a null ListTemplate argument
            // throws NullReferenceException here and never reaches the target.
            object[] args = new object[1]
            {
                ListTemplate.value
            };
            try
            {
                // InvokeMember binds the args array by position, because no parameter names are
                // supplied. Reordering the array would therefore hand values to the wrong
                // parameters of the target method.
                object obj = this.value.GetType().InvokeMember("CanContinuePreviousList", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
                // A null result is handled here rather than unboxed. A non-null result must be a
                // boxed int, because unboxing needs the exact type before the conversion to the
                // enum.
                if (obj != null)
                    return (WdContinue)(int)obj;
                // default(WdContinue) is the enum's zero value, so a null reply cannot be told
                // apart from a real zero reply.
                return default(WdContinue);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Rethrows the target's own exception so callers can catch the target's exception
                // types directly instead of the reflection wrapper.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// The NumberType argument is forwarded unchanged inside a one-element array; the wrapper
        /// neither inspects nor converts it.
        /// </summary>
        public void RemoveNumbers([In][Optional][MarshalAs(UnmanagedType.Struct)] object NumberType)
        {
            object[] args = new object[1] { NumberType };
            try
            {
                this.value.GetType().InvokeMember("RemoveNumbers", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ConvertNumbersToText([In][Optional][MarshalAs(UnmanagedType.Struct)] object NumberType)
        {
            object[] args = new object[1] { NumberType };
            try
            {
                this.value.GetType().InvokeMember("ConvertNumbersToText", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Both optional arguments go through as plain objects in the order NumberType, then Level,
        /// matching the positional binding that InvokeMember uses.
        /// </summary>
        public int CountNumberedItems([In][Optional][MarshalAs(UnmanagedType.Struct)] object NumberType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Level)
        {
            object[] args = new object[2]
            {
                NumberType,
                Level
            };
            try
            {
                // The result is unboxed straight to int with no null check, so the target must
                // return a boxed int. Unlike CanContinuePreviousList, there is no default fallback
                // here.
                return (int)this.value.GetType().InvokeMember("CountNumberedItems", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Methods that take no arguments pass null as the args array, which InvokeMember treats as
        /// an empty argument list.
        /// </summary>
        public void ApplyBulletDefaultOld()
        {
            try
            {
                this.value.GetType().InvokeMember("ApplyBulletDefaultOld", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ApplyNumberDefaultOld()
        {
            try
            {
                this.value.GetType().InvokeMember("ApplyNumberDefaultOld", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ApplyOutlineNumberDefaultOld()
        {
            try
            {
                this.value.GetType().InvokeMember("ApplyOutlineNumberDefaultOld", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ApplyListTemplateOld([In][MarshalAs(UnmanagedType.Struct)] ListTemplate ListTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ContinuePreviousList, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyTo)
        {
            // Three arguments in target order: the unwrapped template first, then the two optional
            // values passed through untouched. A null ListTemplate fails here, outside the try
            // block.
            object[] args = new object[3]
            {
                ListTemplate.value,
                ContinuePreviousList,
                ApplyTo
            };
            try
            {
                this.value.GetType().InvokeMember("ApplyListTemplateOld", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ListOutdent()
        {
            try
            {
                this.value.GetType().InvokeMember("ListOutdent", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ListIndent()
        {
            try
            {
                this.value.GetType().InvokeMember("ListIndent", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Same shape as the other single-argument calls: the optional behaviour value is wrapped
        /// in a one-element array and forwarded as is.
        /// </summary>
        public void ApplyBulletDefault([In][Optional][MarshalAs(UnmanagedType.Struct)] object DefaultListBehavior)
        {
            object[] args = new object[1]
            {
                DefaultListBehavior
            };
            try
            {
                this.value.GetType().InvokeMember("ApplyBulletDefault", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ApplyNumberDefault([In][Optional][MarshalAs(UnmanagedType.Struct)] object DefaultListBehavior)
        {
            object[] args = new object[1]
            {
                DefaultListBehavior
            };
            try
            {
                this.value.GetType().InvokeMember("ApplyNumberDefault", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ApplyOutlineNumberDefault([In][Optional][MarshalAs(UnmanagedType.Struct)] object DefaultListBehavior)
        {
            object[] args = new object[1]
            {
                DefaultListBehavior
            };
            try
            {
                this.value.GetType().InvokeMember("ApplyOutlineNumberDefault", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ApplyListTemplate([In][MarshalAs(UnmanagedType.Struct)] ListTemplate ListTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ContinuePreviousList, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyTo, [In][Optional][MarshalAs(UnmanagedType.Struct)] object DefaultListBehavior)
        {
            // Four positional arguments. This has the same layout as ApplyListTemplateOld with
            // DefaultListBehavior appended, so the first three slots must keep their order.
            object[] args = new object[4]
            {
                ListTemplate.value,
                ContinuePreviousList,
                ApplyTo,
                DefaultListBehavior
            };
            try
            {
                this.value.GetType().InvokeMember("ApplyListTemplate", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public void ApplyListTemplateWithLevel([In][MarshalAs(UnmanagedType.Struct)] ListTemplate ListTemplate, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ContinuePreviousList, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyTo, [In][Optional][MarshalAs(UnmanagedType.Struct)] object DefaultListBehavior, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ApplyLevel)
        {
            // Five positional arguments, extending ApplyListTemplate with ApplyLevel in the last
            // slot. For example, index 4 always carries ApplyLevel, and index 0 carries the raw
            // template object.
            object[] args = new object[5]
            {
                ListTemplate.value,
                ContinuePreviousList,
                ApplyTo,
                DefaultListBehavior,
                ApplyLevel
            };
            try
            {
                this.value.GetType().InvokeMember("ApplyListTemplateWithLevel", System.Reflection.BindingFlags.InvokeMethod, null, this.value, args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public int ListLevelNumber
        {
            get
            {
                try
                {
                    // Unboxes the reply as int; a null or non-int reply throws
                    // InvalidCastException or NullReferenceException rather than returning a
                    // default.
                    return (int)this.value.GetType().InvokeMember("ListLevelNumber", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    // Inside this setter, the bare identifier value is the new int being assigned,
                    // while this.value is the wrapped target. The int is boxed into a one-element
                    // array for SetProperty.
                    this.value.GetType().InvokeMember("ListLevelNumber", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[1] { value });
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public List List
        {
            get
            {
                try
                {
                    // A null reply becomes a null List rather than a wrapper around null. This way
                    // callers can test for absence and never hold a wrapper whose members would
                    // all throw.
                    object obj = this.value.GetType().InvokeMember("List", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (obj != null)
                        return new List(obj);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public ListTemplate ListTemplate
        {
            get
            {
                try
                {
                    // Like List, this wraps a non-null reply in a new ListTemplate on each read.
                    // Two reads therefore yield two distinct wrapper instances.
                    object obj = this.value.GetType().InvokeMember("ListTemplate", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (obj != null)
                        return new ListTemplate(obj);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int ListValue
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("ListValue", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool SingleList
        {
            get
            {
                try
                {
                    // Direct unboxing to bool, so the reply must be a boxed bool; there is no null
                    // fallback.
                    return (bool)this.value.GetType().InvokeMember("SingleList", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public bool SingleListTemplate
        {
            get
            {
                try
                {
                    return (bool)this.value.GetType().InvokeMember("SingleListTemplate", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public WdListType ListType
        {
            get
            {
                try
                {
                    // Unboxes to int and then casts to the enum. C# enum casts do not validate, so
                    // an int outside the named WdListType values passes through unchanged.
                    return (WdListType)(int)this.value.GetType().InvokeMember("ListType", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public string ListString
        {
            get
            {
                try
                {
                    // Only a null check stands before the string cast. A non-string reply would
                    // throw InvalidCastException, which sits outside the TargetInvocationException
                    // handler and propagates as is.
                    object obj = this.value.GetType().InvokeMember("ListString", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (obj != null)
                        return (string)obj;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    // Returns a fresh Application wrapper around the reply on each read, or null
                    // when the target returns nothing.
                    object obj = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (obj != null)
                        return new Application(obj);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    // Unboxed directly as int, with the same requirement as the other value-typed
                    // getters that the reply is a boxed int.
                    return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    // Unlike the other reference getters, the reply is returned raw rather than
                    // wrapped, so callers receive the underlying object and must work with it by
                    // reflection themselves. Both branches return the same value.
                    object obj = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (obj != null)
                        return obj;
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }

        public InlineShape ListPictureBullet
        {
            get
            {
                try
                {
                    // Follows the wrap-or-null pattern: a non-null reply is wrapped in a new
                    // InlineShape, and a null reply gives null.
                    object obj = this.value.GetType().InvokeMember("ListPictureBullet", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (obj != null)
                        return new InlineShape(obj);
                    return null;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }
    }
}
