/*
 * Wraps one late-bound table row object and forwards each method and property to it by name
 * through reflection InvokeMember, in the same pattern as the column wrapper. Arguments are packed
 * in order with enums sent as int. Results are unboxed, or wrapped in new Range, Application,
 * Cells, Borders, Shading or Row instances, and null results come back as null. Every call
 * rethrows the inner exception of a TargetInvocationException, and each read or write calls the
 * target again with nothing cached.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// The only state is the wrapped target. Next and Previous hand out fresh Row wrappers, so
    /// identity checks between wrappers do not tell whether two rows are the same.
    /// </summary>
    public class Row
    {
        /// <summary>
        /// Internal so other wrappers in the assembly can unwrap a Row to pass its target on, as
        /// the Borders setters do with their argument.
        /// </summary>
        internal object value;

        /// <summary>
        /// There is no null check here. Constructing with null defers the failure to the first
        /// member call, which throws NullReferenceException at value.GetType().
        /// </summary>
        public Row(object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// Returns the constructor's object itself; the Obsolete attribute only adds a compiler
        /// warning at each use.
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
        /// Makes a parameterless call to the target's Select, dispatched by name at run time.
        /// </summary>
        public void Select()
        {
            try
            {
                value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);

                return;
            }
            catch(TargetInvocationException tie)
            {
                // Unwraps TargetInvocationException so a failure inside the target surfaces as its
                // own exception. Binding failures raised by InvokeMember itself are not of that
                // type and pass through.
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// After the target's Delete succeeds, this wrapper still holds its reference and does not
        /// track the deletion.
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
        /// Sends the indent as a boxed float and RulerStyle as its int value, in that order,
        /// because InvokeMember binds by position.
        /// </summary>
        public void SetLeftIndent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Single LeftIndent,[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdRulerStyle RulerStyle)
        {
            // The int cast matters: without it, a boxed enum of this assembly's type would reach
            // the target instead of a plain integer.
            object[] parameters = new object[] {LeftIndent,(int)RulerStyle };

            try
            {
                value.GetType().InvokeMember("SetLeftIndent", BindingFlags.InvokeMethod, null, value, parameters);

                
                return;
            }
            catch(TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Has the same shape as SetLeftIndent: a height of 14.5f with a HeightRule whose
        /// underlying value is 1 is sent as the array {14.5f, 1}.
        /// </summary>
        public void SetHeight([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Single RowHeight,[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdRowHeightRule HeightRule)
        {
            object[] parameters = new object[] {RowHeight,(int)HeightRule };

            try
            {
                value.GetType().InvokeMember("SetHeight", BindingFlags.InvokeMethod, null, value, parameters);

                return;
            }
            catch(TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Forwards one optional separator; an omitted C# argument arrives as Type.Missing and is
        /// passed on unchanged. The target's return value is wrapped in a new Range, or returned as
        /// null if it is null.
        /// </summary>
        public Range ConvertToTextOld([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Separator)
        {
            object[] parameters = new object[] {Separator };

            try
            {
                // The invoked method's return value is kept in rc, unlike the void methods, which
                // discard it.
                object rc = value.GetType().InvokeMember("ConvertToTextOld", BindingFlags.InvokeMethod, null, value, parameters);
                
                // Null maps to null rather than to a Range around null, whose members would all
                // throw.
                if (rc != null)
                {
                    return new Range(rc);
                }
                else
                {
                    return null;
                }
            }
            catch(TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Works like ConvertToTextOld but adds a second optional NestedTables argument after
        /// Separator. Omitting either one leaves its slot filled with Type.Missing.
        /// </summary>
        public Range ConvertToText([System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Separator, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object NestedTables)
        {
            object[] parameters = new object[] {Separator,NestedTables };

            try
            {
                object rc = value.GetType().InvokeMember("ConvertToText", BindingFlags.InvokeMethod, null, value, parameters);
                
                if (rc != null)
                {
                    return new Range(rc);
                }
                else
                {
                    return null;
                }
            }
            catch(TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Each read fetches the target's Range again and wraps it in a new Range, so repeated
        /// reads each cost a call to the target and return distinct wrappers.
        /// </summary>
        public Range Range
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Range",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return new Range(propertyValue);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same fetch, null check and wrap steps as Range, producing an Application
        /// wrapper.
        /// </summary>
        public Application Application
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Application",BindingFlags.GetProperty, null, value, null);
                    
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
                    // Unboxing to int throws InvalidCastException if the target returns any other
                    // boxed type, and that exception is not caught here.
                    return (int)value.GetType().InvokeMember("Creator",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Left unwrapped because the parent's type is not fixed here. A null result returns null
        /// explicitly, and any other result is handed back raw.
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

        /// <summary>
        /// Typed as int rather than bool, so the value is unboxed as int on read and sent as a
        /// boxed int on write with no mapping in between. HeadingFormat works the same way.
        /// </summary>
        public int AllowBreakAcrossPages
        {
            get 
            {
                try
                {
                    return (int)value.GetType().InvokeMember("AllowBreakAcrossPages",BindingFlags.GetProperty, null, value, null);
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
                    // this.value is the target, while the bare value is the setter's new int.
                    this.value.GetType().InvokeMember("AllowBreakAcrossPages",BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public TorvoTor.PerfectIt.Interop.Word.WdRowAlignment Alignment
        {
            get 
            {
                try
                {
                    // Read as int and then cast to WdRowAlignment, so an integer outside the
                    // enum's names is kept rather than rejected. It is written back as int.
                    return (TorvoTor.PerfectIt.Interop.Word.WdRowAlignment)(int)value.GetType().InvokeMember("Alignment",BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Alignment",BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public int HeadingFormat
        {
            get 
            {
                try
                {
                    return (int)value.GetType().InvokeMember("HeadingFormat",BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("HeadingFormat",BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// A float property: the target's result must be exactly a boxed float, or the unboxing
        /// cast throws.
        /// </summary>
        public float SpaceBetweenColumns
        {
            get 
            {
                try
                {
                    return (float)value.GetType().InvokeMember("SpaceBetweenColumns",BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("SpaceBetweenColumns",BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Height and HeightRule are separate properties here, and each setter makes its own call,
        /// whereas SetHeight sends both values in one call.
        /// </summary>
        public float Height
        {
            get 
            {
                try
                {
                    return (float)value.GetType().InvokeMember("Height",BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("Height",BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public TorvoTor.PerfectIt.Interop.Word.WdRowHeightRule HeightRule
        {
            get 
            {
                try
                {
                    // Unboxes to int first and then converts to the enum, matching the int form
                    // the setter sends.
                    return (TorvoTor.PerfectIt.Interop.Word.WdRowHeightRule)(int)value.GetType().InvokeMember("HeightRule",BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("HeightRule",BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// The indent is read and written directly as a float, while SetLeftIndent also passes a
        /// RulerStyle along with the value.
        /// </summary>
        public float LeftIndent
        {
            get 
            {
                try
                {
                    return (float)value.GetType().InvokeMember("LeftIndent",BindingFlags.GetProperty, null, value, null);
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
                    this.value.GetType().InvokeMember("LeftIndent",BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Read again from the target on each access. IsLast and IsFirst are independent calls, so
        /// checking both costs two calls.
        /// </summary>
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

        /// <summary>
        /// Passed through unchanged, so it counts from whatever base the target uses.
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
        /// Cells, Borders and Shading share the same steps: fetch the property, map null to null,
        /// and otherwise wrap the result in a new instance.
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
                    // Unwraps the incoming Borders to its internal target before sending, since
                    // only raw objects go to the target. The argument must be non-null, because
                    // its value field is read first.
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
        /// Next and Previous return new Row wrappers, or null when the target gives null, so a loop
        /// can walk the rows until null comes back.
        /// </summary>
        public Row Next
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Next",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return new Row(propertyValue);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Row Previous
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("Previous",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return new Row(propertyValue);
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
                    // NestingLevel is unboxed to int directly from the target's result.
                    return (int)value.GetType().InvokeMember("NestingLevel",BindingFlags.GetProperty, null, value, null);
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// The getter returns null for a null result and otherwise casts to string, which throws
        /// InvalidCastException for any non-string result. The setter sends the string as is, null
        /// included.
        /// </summary>
        public string ID
        {
            get 
            {
                try
                {
                    object propertyValue = value.GetType().InvokeMember("ID",BindingFlags.GetProperty, null, value, null);
                    
                    if(propertyValue == null)
                        return null;
                    
                    return (string)propertyValue;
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
                    this.value.GetType().InvokeMember("ID",BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch(TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
