/*
 * Wraps one late-bound table column object held in value and forwards each method and property to
 * it by name through reflection InvokeMember, so no compile-time reference to the target type is
 * needed. Methods pack their arguments into an object array in the target's parameter order, with
 * enum arguments converted to int. Getters unbox or cast plain results, and wrap non-null object
 * results in new Application, Cells, Borders, Shading or Column instances. Every call catches
 * TargetInvocationException and rethrows its inner exception, so callers see the target's own
 * error. Nothing is cached, and each access calls the target again.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// The only state is the wrapped target. Next, Previous and the other object getters create a
    /// new wrapper on each call, so comparing two wrapper references does not tell whether they
    /// wrap the same column.
    /// </summary>
    public class Column
    {
        /// <summary>
        /// The late-bound target that every member calls into. It is internal so other wrappers in
        /// this assembly can read it, as the Borders setter here does with value.value.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the target without checking it. A null target makes every later member fail at
        /// value.GetType() with NullReferenceException, not at construction.
        /// </summary>
        public Column(object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// The Obsolete attribute gives each caller a compiler warning, but the getter still hands
        /// back the exact object passed to the constructor.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Calls the target's parameterless Select. The null argument array tells InvokeMember
        /// there are no arguments.
        /// </summary>
        public void Select()
        {
            try
            {
                // On a COM object, value.GetType() yields its runtime wrapper type, and
                // InvokeMember with InvokeMethod dispatches by name at run time, so a misspelled
                // name fails only when the call is made.
                value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);

                return;
            }
            catch(TargetInvocationException tie)
            {
                // Reflection wraps any exception thrown inside the target in
                // TargetInvocationException, and unwrapping it here lets callers catch the
                // target's own exception type. Exceptions raised by the binding itself are not of
                // that type and pass through unchanged.
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Forwards to the target's Delete. This wrapper keeps its reference afterwards and does
        /// not mark itself as deleted, so any later use goes straight to the target.
        /// </summary>
        public void Delete()
        {
            try
            {
                value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);

                return;
            }
            catch(TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Sends the width and ruler style as two positional arguments. The enum is cast to int so
        /// the target receives a plain integer rather than a boxed enum of this assembly's type;
        /// for example, a RulerStyle with underlying value 2 is sent as boxed int 2 after the boxed
        /// float width.
        /// </summary>
        public void SetWidth([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Single ColumnWidth,[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdRulerStyle RulerStyle)
        {
            // The order must match the target's parameter list, because InvokeMember binds these
            // by position, not by name.
            object[] parameters = new object[] {ColumnWidth,(int)RulerStyle };

            try
            {
                value.GetType().InvokeMember("SetWidth", BindingFlags.InvokeMethod, null, value, parameters);

                
                return;
            }
            catch(TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        public void AutoFit()
        {
            try
            {
                value.GetType().InvokeMember("AutoFit", BindingFlags.InvokeMethod, null, value, null);

                return;
            }
            catch(TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Forwards five optional arguments. When a C# caller omits one, the compiler supplies
        /// Type.Missing, and it is passed on in its slot so the target treats it as not given.
        /// Unlike Sort, this takes no bidirectional or ignore flags.
        /// </summary>
        public void SortOld([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object ExcludeHeader, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object SortFieldType, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object SortOrder, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object CaseSensitive, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object LanguageID)
        {
            // Every slot is filled even when an argument is omitted, which keeps later arguments
            // such as LanguageID in their correct position.
            object[] parameters = new object[] {ExcludeHeader,SortFieldType,SortOrder,CaseSensitive,LanguageID };

            try
            {
                value.GetType().InvokeMember("SortOld", BindingFlags.InvokeMethod, null, value, parameters);

                return;
            }
            catch(TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Follows the same pattern as SortOld but with ten arguments. Each is typed object, so
        /// callers can pass Type.Missing or any value the target accepts, and no conversion is done
        /// here.
        /// </summary>
        public void Sort([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object ExcludeHeader, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object SortFieldType, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object SortOrder, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object CaseSensitive, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object BidiSort, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object IgnoreThe, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object IgnoreKashida, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object IgnoreDiacritics, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object IgnoreHe, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object LanguageID)
        {
            // The order is the binding contract: swapping IgnoreThe and IgnoreKashida here would
            // silently send each value to the other parameter.
            object[] parameters = new object[] {ExcludeHeader,SortFieldType,SortOrder,CaseSensitive,BidiSort,IgnoreThe,IgnoreKashida,IgnoreDiacritics,IgnoreHe,LanguageID };

            try
            {
                value.GetType().InvokeMember("Sort", BindingFlags.InvokeMethod, null, value, parameters);

                return;
            }
            catch(TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Wraps the target's Application property in a new Application wrapper on every read, so
        /// repeated reads give distinct wrapper objects.
        /// </summary>
        public Application Application
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Application",BindingFlags.GetProperty, null, value, null);
                    
                    // A null result stays null instead of becoming a wrapper around null, whose
                    // members would all throw.
                    if(propertyValue == null)
                        return null;
                    
                    return new Application(propertyValue);
                }
                catch(TargetInvocationException tie)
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
                    // Unboxes the result straight to int. A result boxed as any other type throws
                    // InvalidCastException, which is not caught here.
                    return (int)value.GetType().InvokeMember("Creator",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Returned unwrapped because its type is not fixed here. Callers get the raw target object
        /// and must wrap or inspect it themselves.
        /// </summary>
        public object Parent
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Parent",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return propertyValue;
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public float Width
        {
            get 
            {
                try
                {
                    // Unboxing requires the result to be exactly a boxed float; a boxed double,
                    // for instance, would throw InvalidCastException.
                    return (float)value.GetType().InvokeMember("Width",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // Inside the setter, value is the new float and this.value is the target, so
                    // the explicit this keeps the two apart.
                    this.value.GetType().InvokeMember("Width",BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Reads the target's IsFirst again on each access, so the result reflects the target at
        /// the moment of the call.
        /// </summary>
        public bool IsFirst
        {
            get 
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("IsFirst",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public bool IsLast
        {
            get 
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("IsLast",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Index comes straight from the target with no adjustment, so it counts from whatever base
        /// the target uses.
        /// </summary>
        public int Index
        {
            get 
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Index",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// The Cells, Borders and Shading getters all follow the same steps: fetch the property by
        /// name, map null to null, and otherwise wrap the result in a new instance of the matching
        /// class.
        /// </summary>
        public Cells Cells
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return new Cells(propertyValue);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Borders Borders
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Borders",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return new Borders(propertyValue);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // Passes the Borders wrapper's inner target object, not the wrapper itself, so
                    // the target receives only raw objects. The argument must be non-null, because
                    // its value field is read before any call is made.
                    this.value.GetType().InvokeMember("Borders",BindingFlags.SetProperty, null, this.value, new object[] { value.value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Shading Shading
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Shading",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return new Shading(propertyValue);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Next and Previous wrap their result in a new Column, so stepping repeatedly builds a
        /// chain of independent wrappers. A null from the target comes back as null.
        /// </summary>
        public Column Next
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Next",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return new Column(propertyValue);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Column Previous
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Previous",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return new Column(propertyValue);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public int NestingLevel
        {
            get 
            {
                try
                {
                    // NestingLevel is passed through as the target's int, unboxed directly.
                    return (int)value.GetType().InvokeMember("NestingLevel",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter and setter mirror Width: the result is unboxed as a float on read, and a
        /// boxed float is sent on write.
        /// </summary>
        public float PreferredWidth
        {
            get 
            {
                try
                {
                    return (float)value.GetType().InvokeMember("PreferredWidth",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("PreferredWidth",BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public TorvoTor.PerfectIt.Interop.Word.WdPreferredWidthType PreferredWidthType
        {
            get 
            {
                try
                {
                    // The enum travels as int in both directions. The getter unboxes to int and
                    // then casts to WdPreferredWidthType, so an int not named in the enum is kept
                    // as is rather than rejected.
                    return (TorvoTor.PerfectIt.Interop.Word.WdPreferredWidthType)(int)value.GetType().InvokeMember("PreferredWidthType",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            set
            {
                try
                {
                    // Cast to int before boxing so the target receives an integer rather than a
                    // boxed enum of this assembly's type.
                    this.value.GetType().InvokeMember("PreferredWidthType",BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
