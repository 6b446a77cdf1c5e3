/*
 * Gives typed access to one late-bound object by invoking its members by name with
 * Type.InvokeMember, in the same shape as the other wrappers in this namespace. Getters unbox
 * value-type results (Int32, Boolean, float), convert Int32 results to enums, or wrap non-null
 * objects in Application, Shading, Borders or Range. Setters put the argument in a one-element
 * array, first converting enums to Int32 and, for Borders, unwrapping the wrapper to its stored
 * object. Any TargetInvocationException is replaced by its inner exception, so callers see what
 * the invoked member threw. No state is kept besides the target reference.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Holds one target and nothing else; every property read or write is a separate call on it,
    /// with no caching between calls.
    /// </summary>
    public class Frame
    {
        /// <summary>
        /// Internal so that code in the same assembly can read the raw target, just as the Borders
        /// setter below reads the one inside a Borders argument.
        /// </summary>
        internal Object value;
        /// <summary>
        /// No null check; a null target makes every member throw NullReferenceException from
        /// value.GetType(), outside what the catch blocks handle.
        /// </summary>
        public Frame(Object value) 
        {
            this.value = value;
        }

        /// <summary>
        /// Hands out the target reference itself, so work done through it affects the same object
        /// this wrapper calls. Each use raises an Obsolete compiler warning.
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
        /// Calls Delete on the target with no arguments. The wrapper keeps its reference
        /// afterwards, so later members still call that same object.
        /// </summary>
        public void Delete() 
        {
            try
            {
        	    Object result = value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
                }
            catch (TargetInvocationException tie)
            {
                // Replaces the reflection wrapper with the exception the target itself threw, so
                // callers can catch that type directly.
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Same invoke-and-unwrap steps as Delete, naming Select.
        /// </summary>
        public void Select() 
        {
            try
            {
        	    Object result = value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, null);
                }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Copy and the Cut method below differ from Select only in the member name passed to
        /// InvokeMember.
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
        /// Wraps a non-null result in a new Application on each read and returns null for a null
        /// result, so two reads yield distinct wrapper instances.
        /// </summary>
        public Application Application
        {
            get 
            {
                try
                {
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
        	        // Unboxes directly as Int32, so a null result throws NullReferenceException
        	        // and a boxed non-Int32 throws InvalidCastException.
        	        return (Int32)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returned unwrapped, leaving the caller to work out the object's runtime type; null stays
        /// null.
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
        
        public WdFrameSizeRule HeightRule
        {
            get 
            {
                try
                {
        	        // Reads an Int32 and converts it to WdFrameSizeRule without a range check: a
        	        // boxed 2 becomes (WdFrameSizeRule)2 whether or not the enum names 2.
        	        return (WdFrameSizeRule)(Int32)value.GetType().InvokeMember("HeightRule", BindingFlags.GetProperty, null, value, null);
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
        	        // Converts the enum back to Int32 before the call, so the target receives a
        	        // plain integer, the same form the getter unboxes. Any Int32 value the enum
        	        // holds is sent, named or not.
        	        this.value.GetType().InvokeMember("HeightRule", BindingFlags.SetProperty, null, this.value, new Object[]{(Int32)value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same enum get and set steps as HeightRule, naming WidthRule.
        /// </summary>
        public WdFrameSizeRule WidthRule
        {
            get 
            {
                try
                {
        	        return (WdFrameSizeRule)(Int32)value.GetType().InvokeMember("WidthRule", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("WidthRule", BindingFlags.SetProperty, null, this.value, new Object[]{(Int32)value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public float HorizontalDistanceFromText
        {
            get 
            {
                try
                {
        	        // Unboxes exactly as float (System.Single). A boxed Double or integer throws
        	        // InvalidCastException rather than being converted, and null throws
        	        // NullReferenceException.
        	        return (float)value.GetType().InvokeMember("HorizontalDistanceFromText", BindingFlags.GetProperty, null, value, null);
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
        	        // The float is boxed into a one-element array; no range or unit check happens
        	        // before it reaches the target.
        	        this.value.GetType().InvokeMember("HorizontalDistanceFromText", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same float get and set steps as HorizontalDistanceFromText, naming Height.
        /// </summary>
        public float Height
        {
            get 
            {
                try
                {
        	        return (float)value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same float pattern, naming HorizontalPosition. Nothing here links it to
        /// RelativeHorizontalPosition; each is read and written by its own separate call.
        /// </summary>
        public float HorizontalPosition
        {
            get 
            {
                try
                {
        	        return (float)value.GetType().InvokeMember("HorizontalPosition", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("HorizontalPosition", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public Boolean LockAnchor
        {
            get 
            {
                try
                {
        	        // Unboxes straight to Boolean, so a null or non-Boolean result throws instead
        	        // of reading as false.
        	        return (Boolean)value.GetType().InvokeMember("LockAnchor", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("LockAnchor", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        public WdRelativeHorizontalPosition RelativeHorizontalPosition
        {
            get 
            {
                try
                {
        	        // The Int32 is unboxed and then converted to the enum, as in HeightRule;
        	        // unnamed values pass through unchanged.
        	        return (WdRelativeHorizontalPosition)(Int32)value.GetType().InvokeMember("RelativeHorizontalPosition", BindingFlags.GetProperty, null, value, null);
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
        	        // Sent as its Int32 value, so the target gets an integer rather than the
        	        // managed enum type.
        	        this.value.GetType().InvokeMember("RelativeHorizontalPosition", BindingFlags.SetProperty, null, this.value, new Object[]{(Int32)value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same enum get and set steps as RelativeHorizontalPosition, naming
        /// RelativeVerticalPosition.
        /// </summary>
        public WdRelativeVerticalPosition RelativeVerticalPosition
        {
            get 
            {
                try
                {
        	        return (WdRelativeVerticalPosition)(Int32)value.GetType().InvokeMember("RelativeVerticalPosition", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("RelativeVerticalPosition", BindingFlags.SetProperty, null, this.value, new Object[]{(Int32)value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Same float get and set steps as HorizontalDistanceFromText, naming
        /// VerticalDistanceFromText.
        /// </summary>
        public float VerticalDistanceFromText
        {
            get 
            {
                try
                {
        	        return (float)value.GetType().InvokeMember("VerticalDistanceFromText", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("VerticalDistanceFromText", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Float pattern again, naming VerticalPosition.
        /// </summary>
        public float VerticalPosition
        {
            get 
            {
                try
                {
        	        return (float)value.GetType().InvokeMember("VerticalPosition", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("VerticalPosition", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Float pattern, naming Width; as with Height, a result that is not a boxed float throws
        /// on read.
        /// </summary>
        public float Width
        {
            get 
            {
                try
                {
        	        return (float)value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null);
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
        
        /// <summary>
        /// Same Boolean get and set steps as LockAnchor, naming TextWrap.
        /// </summary>
        public Boolean TextWrap
        {
            get 
            {
                try
                {
        	        return (Boolean)value.GetType().InvokeMember("TextWrap", BindingFlags.GetProperty, null, value, null);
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
        	        this.value.GetType().InvokeMember("TextWrap", BindingFlags.SetProperty, null, this.value, new Object[]{value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Builds a new Shading wrapper on each read around the returned object, or returns null
        /// when the target returns null.
        /// </summary>
        public Shading Shading
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Shading", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return new Shading(vsto);
        	        return null;
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The getter follows the same wrap-or-null steps as Shading, building a Borders wrapper.
        /// </summary>
        public Borders Borders
        {
            get 
            {
                try
                {
        	        Object vsto = value.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, value, null);
        	        if (vsto != null)
        	            return new Borders(vsto);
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
        	        // Here value is the incoming Borders wrapper and value.value is the object it
        	        // stores, so the target receives its own kind of object, not the wrapper. A
        	        // null argument throws NullReferenceException while the array is built, and
        	        // the TargetInvocationException handler does not catch it.
        	        this.value.GetType().InvokeMember("Borders", BindingFlags.SetProperty, null, this.value, new Object[]{value.value});
                    }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
        
        /// <summary>
        /// A new Range wrapper per read, or null when the target returns null.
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
