/*
 * Wraps one late-bound object and reaches its members by name through Type.InvokeMember, replacing
 * any TargetInvocationException with the exception the invoked member threw. Besides getters and
 * setters it has two methods: Clear, called with no arguments, and EditType, which sends four
 * positional arguments after converting its enum to Int32. Type and Format have no setters here,
 * so EditType is the only member of this class that sends a type or a format to the target.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class TextInput
    {
        /// <summary>
        /// Internal so other wrappers in this assembly can read the raw target; nothing else is
        /// stored.
        /// </summary>
        internal Object value;
        
        /// <summary>
        /// Stores the argument without a null check; a null target makes every member throw
        /// NullReferenceException from value.GetType().
        /// </summary>
        public TextInput(Object value) 
        {
            this.value = value;
        }
        
        /// <summary>
        /// Returns the target reference itself; each use raises an Obsolete compiler warning.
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
        /// Calls the target's Clear method with no arguments and discards its return value.
        /// </summary>
        public void Clear() 
        {
            try
            {
        	    Object result = value.GetType().InvokeMember("Clear", BindingFlags.InvokeMethod, null, value, null);
                }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }
        
        public void EditType([In][MarshalAs(UnmanagedType.Struct)] WdTextFormFieldType Type, [In][Optional][MarshalAs(UnmanagedType.Struct)] Object Default, [In][Optional][MarshalAs(UnmanagedType.Struct)] Object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] Object Enabled)
        {
            // InvokeMember matches these arguments by position, so the order Type, Default,
            // Format, Enabled decides which parameter of the target's EditType each fills. Type is
            // sent as its Int32 value, so (WdTextFormFieldType)2 goes as 2. The other three are
            // passed as whatever objects the caller supplied, null included.
            Object[] args = new Object[]{(Int32)Type, Default, Format, Enabled};
            try
            {
        	    value.GetType().InvokeMember("EditType", BindingFlags.InvokeMethod, null, value, args);
                }
            catch (TargetInvocationException tie)
            {
                // Unwraps to the exception the target's EditType threw, so callers see that type
                // rather than TargetInvocationException.
                throw tie.InnerException;
            }
        }
        
        public Application Application
        {
            get 
            {
                try
                {
        	        // Wrapped in a new Application on each read; null stays null.
        	        Object vsto = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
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
        	        // Unboxed directly as Int32; a null or non-Int32 result throws.
        	        return (Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Object Parent
        {
            get 
            {
                try
                {
        	        // Returned as the raw object without a wrapper; null stays null.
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
        
        public Boolean Valid
        {
            get 
            {
                try
                {
        	        // Read-only Boolean; a null or non-Boolean result throws rather than reading
        	        // as false.
        	        return (Boolean)value.GetType().InvokeMember("Valid", BindingFlags.GetProperty, null, value, null);
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public String Default
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Default", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return (String)vsto;
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
            // Here value is the new string and this.value is the target; the string is forwarded
            // unchanged, null included.
            set 
            {
                try
                {
        	        this.value.GetType().InvokeMember("Default", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public WdTextFormFieldType Type
        {
            get 
            {
                try
                {
        	        // The Int32 is unboxed and converted to WdTextFormFieldType with no range
        	        // check; EditType is the only member here that sends a new type.
        	        return (WdTextFormFieldType)(Int32)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public String Format
        {
            get 
            {
                try
                {
        	        // Getter only; a non-null result must be a string or the cast throws
        	        // InvalidCastException.
        	        Object vsto = value.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return (String)vsto;
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public Int32 Width
        {
            get 
            {
                try
                {
        	        // Unlike Frame's float Width, this one is an Int32 both ways: the getter
        	        // unboxes as Int32 and the setter boxes one.
        	        return (Int32)value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
