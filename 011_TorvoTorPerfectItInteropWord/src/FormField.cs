/*
 * Wraps one late-bound object and exposes its members as typed C# properties and methods, calling
 * each member by name through Type.InvokeMember. Every member takes the same path: look the member
 * up on the stored object's runtime type and invoke it. The boxed result is then converted by
 * unboxing a value type, casting to string, converting an Int32 to an enum, or wrapping a non-null
 * object in another wrapper class such as Range or FormField. An exception raised inside the
 * invoked member arrives wrapped in TargetInvocationException and is rethrown as its inner
 * exception. No state is kept besides the stored object, so every read asks that object afresh.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Each instance holds one target for its whole life and caches nothing read from it, so two
    /// reads of the same property can return different results if the target changed in between.
    /// </summary>
    public class FormField
    {
        /// <summary>
        /// Internal rather than private, so other wrappers in this assembly can unwrap an instance
        /// and hand the raw object back to a target, as Frame's Borders setter does with the
        /// Borders it receives.
        /// </summary>
        internal Object value;
        /// <summary>
        /// Stores the argument without a null check. If null is stored, every member fails with
        /// NullReferenceException at value.GetType(), which the TargetInvocationException handlers
        /// do not catch.
        /// </summary>
        public FormField(Object value) 
        {
            this.value = value;
        }

        /// <summary>
        /// Returns the stored target itself rather than a copy, so calls made through it act on the
        /// same object this wrapper uses. The Obsolete attribute makes every use raise a compiler
        /// warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject
        {
            get 
            {
                return value;
            }
        }
        
        /// <summary>
        /// Calls the target's Select method by name; a null argument array means the method is
        /// invoked with no arguments.
        /// </summary>
        public void Select() 
        {
            try
            {
        	    Object result = value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);
                }
            catch (TargetInvocationException tie)
            {
                // Reflection reports an exception thrown inside the invoked member as a
                // TargetInvocationException, and rethrowing InnerException lets callers catch the
                // original exception type. Exceptions that reflection raises before the call are
                // of other types and pass through unchanged.
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Same invoke-and-unwrap steps as Select, against the target's Copy method.
        /// </summary>
        public void Copy() 
        {
            try
            {
        	    Object result = value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, value, null);
                }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Same steps again, naming Cut; only the member name string differs among these four
        /// methods.
        /// </summary>
        public void Cut() 
        {
            try
            {
        	    Object result = value.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, value, null);
                }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Calls Delete on the target. This wrapper keeps its reference afterwards, so later calls
        /// still go to that same object.
        /// </summary>
        public void Delete() 
        {
            try
            {
        	    Object result = value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
                }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        
        /// <summary>
        /// Builds a new Application wrapper on every read, so two reads give two distinct wrapper
        /// instances even when the target returned the same object both times.
        /// </summary>
        public Application Application
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
        	        // A null result is returned as null rather than wrapped, so callers can test
        	        // for it instead of receiving a wrapper whose every member would throw.
        	        if (vsto != null)
        	            return new Application(vsto);
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public Int32 Creator
        {
            get 
            {
                try
                {
        	        // Unboxes the result directly as Int32. A null result throws
        	        // NullReferenceException, and a boxed value of any other type, even another
        	        // integer type, throws InvalidCastException.
        	        return (Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returned as the raw object with no wrapper, so its runtime type decides what a caller
        /// can do with it; null comes back as null.
        /// </summary>
        public Object Parent
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return vsto;
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public WdFieldType Type
        {
            get 
            {
                try
                {
        	        // Unboxes the result as Int32 and then converts it to WdFieldType. Enum
        	        // conversion does no range check, so a boxed 3 becomes (WdFieldType)3 whether
        	        // or not the enum names that value.
        	        return (WdFieldType)(Int32)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public String Name
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
        	        // A non-null result must be a string or the cast throws InvalidCastException;
        	        // null is returned as null.
        	        if (vsto != null)
        	            return (String)vsto;
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            // In this setter, value is the incoming string and this.value is the target. Without
            // the this prefix, the call would be made on the string instead of the target.
            set 
            {
                try
                {
        	        // The argument goes into a one-element array and is forwarded as is, null
        	        // included; nothing here checks or trims it.
        	        this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same string round trip as Name: a null result comes back as null, and the setter
        /// forwards its argument unchanged.
        /// </summary>
        public String EntryMacro
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("EntryMacro", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return (String)vsto;
        	        return null;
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
        	        this.value.GetType().InvokeMember("EntryMacro", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Mirrors EntryMacro exactly except for the member name invoked.
        /// </summary>
        public String ExitMacro
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("ExitMacro", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return (String)vsto;
        	        return null;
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
        	        this.value.GetType().InvokeMember("ExitMacro", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public Boolean OwnHelp
        {
            get 
            {
                try
                {
        	        // Unboxes straight to Boolean, so a null or non-Boolean result throws instead
        	        // of becoming false.
        	        return (Boolean)value.GetType().InvokeMember("OwnHelp", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("OwnHelp", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same Boolean get and set steps as OwnHelp, naming OwnStatus.
        /// </summary>
        public Boolean OwnStatus
        {
            get 
            {
                try
                {
        	        return (Boolean)value.GetType().InvokeMember("OwnStatus", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("OwnStatus", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// String property following the Name pattern; no length or content rule is applied on
        /// either side of the call.
        /// </summary>
        public String HelpText
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("HelpText", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return (String)vsto;
        	        return null;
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
        	        this.value.GetType().InvokeMember("HelpText", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same string get and set steps as HelpText, naming StatusText.
        /// </summary>
        public String StatusText
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("StatusText", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return (String)vsto;
        	        return null;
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
        	        this.value.GetType().InvokeMember("StatusText", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Boolean read and write against the target's Enabled member, with the same unboxing rule
        /// as OwnHelp.
        /// </summary>
        public Boolean Enabled
        {
            get 
            {
                try
                {
        	        return (Boolean)value.GetType().InvokeMember("Enabled", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("Enabled", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read and written as a string. The setter passes its argument straight through, so no
        /// conversion or validation happens here.
        /// </summary>
        public String Result
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Result", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return (String)vsto;
        	        return null;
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
        	        this.value.GetType().InvokeMember("Result", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public TextInput TextInput
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("TextInput", BindingFlags.GetProperty, null, value, null);
        	        // A non-null result is wrapped in a new TextInput, whose members then call
        	        // that object the same way this class calls its own target.
        	        if (vsto != null)
        	            return new TextInput(vsto);
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same wrap-or-null steps as TextInput, producing a CheckBox wrapper.
        /// </summary>
        public CheckBox CheckBox
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("CheckBox", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return new CheckBox(vsto);
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same wrap-or-null steps again, producing a DropDown wrapper.
        /// </summary>
        public DropDown DropDown
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("DropDown", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return new DropDown(vsto);
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Wraps the returned object in a new FormField, so a loop that keeps reading Next stops
        /// when the getter returns null. Each step is one late-bound call.
        /// </summary>
        public FormField Next
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Next", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return new FormField(vsto);
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Counterpart of Next for walking backward, ending on the same null result.
        /// </summary>
        public FormField Previous
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Previous", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return new FormField(vsto);
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same Boolean get and set steps as Enabled, naming CalculateOnExit.
        /// </summary>
        public Boolean CalculateOnExit
        {
            get 
            {
                try
                {
        	        return (Boolean)value.GetType().InvokeMember("CalculateOnExit", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("CalculateOnExit", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A new Range wrapper is built on each read around the returned object, or null is
        /// returned when the target yields null.
        /// </summary>
        public Range Range
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return new Range(vsto);
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
