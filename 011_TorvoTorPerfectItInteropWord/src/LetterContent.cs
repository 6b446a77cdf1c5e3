/*
 * Wraps a late-bound letter-content object and exposes its properties as typed C# members,
 * forwarding every read and write by name through reflection. The only state is the wrapped object
 * held in the value field, set once by the constructor. Each getter calls InvokeMember with
 * GetProperty on that object's runtime type and converts the returned object to the declared type.
 * Each setter calls InvokeMember with SetProperty and a one-element argument array. Enum
 * properties travel as int in both directions, and some object results come back wrapped in
 * Application or LetterContent. When the invoked member itself throws, reflection wraps the
 * failure in TargetInvocationException, and every member unwraps it so callers see the inner
 * exception.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Nothing is cached: every property access makes a fresh reflective call on the wrapped
    /// object. Two wrappers built around the same object therefore read and write the same
    /// underlying properties, and a change made through one shows up when the other is read.
    /// </summary>
    public class LetterContent
    {
        /// <summary>
        /// Internal, so other code in the same assembly can reach the wrapped object directly.
        /// Nothing in this class reassigns it after the constructor. Every member reads it on each
        /// call, so it must stay non-null for the wrapper to work.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the argument without checking it. A null is only noticed when a property is first
        /// used: value.GetType() then throws NullReferenceException, and the
        /// TargetInvocationException handlers in each member do not catch it.
        /// </summary>
        public LetterContent(Object value)
        {
            this.value = value;
        }

        // Properties and methods

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public Object VSTOObject
        {
            // Returns the wrapped object itself, not a copy or another wrapper, so changes made
            // through it are visible through every property of this instance. Because of the
            // Obsolete attribute, each compile-time use of this property raises a warning.
            get
            {
                return value;
            }
        }
        
        /// <summary>
        /// Reads the member named Application and passes a non-null result to the Application
        /// wrapper's constructor. A null result stays null rather than becoming an empty wrapper,
        /// so callers must check before using it.
        /// </summary>
        public Application Application
        {
            get 
            {
                try
                {
                    // GetProperty with a null binder and null arguments performs a parameterless
                    // property read by name on value's runtime type. Any exception raised by the
                    // lookup itself, rather than by the invoked member, is not a
                    // TargetInvocationException, so it passes through to the caller unchanged.
                    Object result = value.GetType().InvokeMember("Application",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return new Application(result);
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    // Rethrowing the inner exception gives callers the failure raised by the
                    // wrapped member, so they can catch its own type rather than the reflection
                    // wrapper. Every member below handles errors the same way.
                    throw e.InnerException;
                }
            }            
        }

        /// <summary>
        /// The result is unboxed straight to int, so the read only succeeds when the property
        /// returns a boxed Int32. A null result throws NullReferenceException. A boxed value of
        /// another numeric type, for example a long 5, throws InvalidCastException. Neither is a
        /// TargetInvocationException, so both escape the handler below.
        /// </summary>
        public int Creator
        {
            get 
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }            
        }

        /// <summary>
        /// Unlike Application and Duplicate, the result is returned as a plain object with no
        /// wrapper. The caller decides which wrapper, if any, to build around it.
        /// </summary>
        public Object Parent
        {
            get 
            {
                try
                {
                    Object result = value.GetType().InvokeMember("Parent",BindingFlags.GetProperty,null,value,null);
                    // Both branches return the same thing: a null result yields null, and anything
                    // else is returned unchanged.
                    if(result != null)
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }            
        }

        /// <summary>
        /// Each read makes a new reflective call and wraps any non-null result in a fresh
        /// LetterContent. Reading the property twice gives two distinct wrapper instances.
        /// LetterContent keeps default reference equality, so comparing the wrappers cannot show
        /// whether both reads returned the same underlying object.
        /// </summary>
        public LetterContent Duplicate
        {
            get 
            {
                try
                {
                    Object result = value.GetType().InvokeMember("Duplicate",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return new LetterContent(result);
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }            
        }

        /// <summary>
        /// String getters share one shape. A null result is returned as null, and any other result
        /// is cast to string. That cast throws InvalidCastException if the member returns a
        /// non-string, such as a boxed number.
        /// </summary>
        public string DateFormat
        {
            get 
            {
                try
                {
                    Object result = value.GetType().InvokeMember("DateFormat",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            // Inside a setter, the keyword value names the incoming argument and hides the field,
            // which is why the target is written as this.value. Without the this. prefix, the
            // member would be looked up on the incoming string instead of the wrapped object, and
            // a null argument would fail on GetType.
            set 
            {
                try
                {
                    // The argument array holds exactly one element, the new value. A null string
                    // is not rejected here; it is forwarded as a null argument, and the wrapped
                    // object decides what happens.
                    this.value.GetType().InvokeMember("DateFormat",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Booleans are unboxed directly, so the getter needs a boxed Boolean back. A null result
        /// or a value of another type fails with NullReferenceException or InvalidCastException,
        /// and neither is caught here.
        /// </summary>
        public bool IncludeHeaderFooter
        {
            get 
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("IncludeHeaderFooter",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // The bool is boxed into the argument array unchanged, unlike the enum
                    // setters, which send an int.
                    this.value.GetType().InvokeMember("IncludeHeaderFooter",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Follows the same string pattern as DateFormat, passing the text through unchanged in
        /// both directions.
        /// </summary>
        public string PageDesign
        {
            get 
            {
                try
                {
                    Object result = value.GetType().InvokeMember("PageDesign",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("PageDesign",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Enum properties cross the reflection boundary as int. The getter unboxes the result to
        /// int and then casts it to WdLetterStyle; the setter casts back to int before boxing.
        /// </summary>
        public WdLetterStyle LetterStyle
        {
            get 
            {
                try
                {
                    // Unboxing to int first requires the result to be a boxed Int32. The following
                    // enum cast performs no range check, so an integer with no named WdLetterStyle
                    // member still comes back holding that raw number.
                    return (WdLetterStyle)(int)value.GetType().InvokeMember("LetterStyle",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // Casting to int means the argument array carries a boxed Int32 rather than a
                    // boxed WdLetterStyle. The wrapped object therefore receives a plain integer.
                    this.value.GetType().InvokeMember("LetterStyle",BindingFlags.SetProperty,null,this.value,new Object[] { (int)value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Uses the same direct bool unboxing as IncludeHeaderFooter, so a null or non-Boolean
        /// result escapes as an uncaught cast or null-reference exception.
        /// </summary>
        public bool Letterhead
        {
            get 
            {
                try
                {
                    return (bool)value.GetType().InvokeMember("Letterhead",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // Writes through this.value because the setter's value keyword is the new
                    // bool, not the wrapped object.
                    this.value.GetType().InvokeMember("Letterhead",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public WdLetterheadLocation LetterheadLocation
        {
            get 
            {
                try
                {
                    // Follows the same int round trip as LetterStyle. For example, a returned
                    // boxed 2 becomes (WdLetterheadLocation)2, whether or not that number has a
                    // named member.
                    return (WdLetterheadLocation)(int)value.GetType().InvokeMember("LetterheadLocation",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // The enum is narrowed to its int value before boxing, matching the int the
                    // getter expects back.
                    this.value.GetType().InvokeMember("LetterheadLocation",BindingFlags.SetProperty,null,this.value,new Object[] { (int)value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>
        /// Unboxing requires an exact boxed Single. If the wrapped object returns a boxed Double,
        /// for instance 72.0, the (float) cast throws InvalidCastException instead of narrowing the
        /// value, and that exception is not caught here.
        /// </summary>
        public float LetterheadSize
        {
            get 
            {
                try
                {
                    return (float)value.GetType().InvokeMember("LetterheadSize",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // The float is boxed as a Single in the argument array. No widening to double
                    // happens in this wrapper; any further conversion is left to InvokeMember and
                    // the wrapped object.
                    this.value.GetType().InvokeMember("LetterheadSize",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string RecipientName
        {
            get 
            {
                try
                {
                    Object result = value.GetType().InvokeMember("RecipientName",BindingFlags.GetProperty,null,value,null);
                    // Checking for null before the cast gives the same result as the cast alone,
                    // since casting null to string also yields null. The branch only makes the
                    // null case explicit.
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // Sends the new name, or null, as the single argument. Reading the property
                    // afterwards makes a new call and returns whatever the wrapped object now
                    // holds, which need not be identical text.
                    this.value.GetType().InvokeMember("RecipientName",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string RecipientAddress
        {
            get 
            {
                try
                {
                    // Passes the address text through unchanged. Line breaks or other formatting
                    // inside the string are not inspected or altered by this wrapper.
                    Object result = value.GetType().InvokeMember("RecipientAddress",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("RecipientAddress",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Salutation
        {
            get 
            {
                try
                {
                    // Reads the greeting text by name. It is separate from SalutationType, and
                    // this wrapper does not keep the two consistent: each setter forwards only its
                    // own value.
                    Object result = value.GetType().InvokeMember("Salutation",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("Salutation",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public WdSalutationType SalutationType
        {
            get 
            {
                try
                {
                    // Follows the same int round trip as the other enum getters. A non-Int32
                    // result throws InvalidCastException before the enum cast is reached.
                    return (WdSalutationType)(int)value.GetType().InvokeMember("SalutationType",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // The int cast forwards whatever number the enum holds, including values
                    // outside its named members. Any validation happens in the wrapped object, not
                    // here.
                    this.value.GetType().InvokeMember("SalutationType",BindingFlags.SetProperty,null,this.value,new Object[] { (int)value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string RecipientReference
        {
            get 
            {
                try
                {
                    // Follows the string getter pattern: null passes through, and a non-string
                    // result throws InvalidCastException, which is not caught.
                    Object result = value.GetType().InvokeMember("RecipientReference",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("RecipientReference",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string MailingInstructions
        {
            get 
            {
                try
                {
                    // Returns the text as the wrapped object stores it. This wrapper applies no
                    // trimming or empty-string handling, so an empty string and null stay
                    // distinct.
                    Object result = value.GetType().InvokeMember("MailingInstructions",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // The single-element argument array carries the string reference as given,
                    // with no copying or normalisation.
                    this.value.GetType().InvokeMember("MailingInstructions",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string AttentionLine
        {
            get 
            {
                try
                {
                    // Reads by the exact member name AttentionLine. Renaming the string literal
                    // without matching the wrapped object's member would turn every access into a
                    // lookup failure raised outside the TargetInvocationException handler.
                    Object result = value.GetType().InvokeMember("AttentionLine",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("AttentionLine",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Subject
        {
            get 
            {
                try
                {
                    // Passes null or text through unchanged, like the other string getters.
                    Object result = value.GetType().InvokeMember("Subject",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("Subject",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public int EnclosureNumber
        {
            get 
            {
                try
                {
                    // Unboxes to int like Creator, so a result of any other boxed type fails.
                    // Unlike Creator, this property is also writable.
                    return (int)value.GetType().InvokeMember("EnclosureNumber",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // The int is boxed as is, so zero or negative counts are forwarded without any
                    // check here. Whether they are accepted is up to the wrapped object.
                    this.value.GetType().InvokeMember("EnclosureNumber",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string CCList
        {
            get 
            {
                try
                {
                    // The list travels as one string. This wrapper does not split it into separate
                    // recipients or join it back together.
                    Object result = value.GetType().InvokeMember("CCList",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("CCList",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string ReturnAddress
        {
            get 
            {
                try
                {
                    // Independent of ReturnAddressShortForm: reading or writing this member never
                    // touches that one through this wrapper.
                    Object result = value.GetType().InvokeMember("ReturnAddress",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("ReturnAddress",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string SenderName
        {
            get 
            {
                try
                {
                    // Follows the string getter pattern, returning null unchanged and casting any
                    // other result to string.
                    Object result = value.GetType().InvokeMember("SenderName",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // Writes through this.value; the setter's value keyword here is the new sender
                    // name string.
                    this.value.GetType().InvokeMember("SenderName",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string Closing
        {
            get 
            {
                try
                {
                    // Returns the closing text as stored by the wrapped object, with null passed
                    // through.
                    Object result = value.GetType().InvokeMember("Closing",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("Closing",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string SenderCompany
        {
            get 
            {
                try
                {
                    // Like the other Sender properties, this maps to exactly one same-named member
                    // of the wrapped object and never reads or writes another.
                    Object result = value.GetType().InvokeMember("SenderCompany",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("SenderCompany",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string SenderJobTitle
        {
            get 
            {
                try
                {
                    // Follows the string getter pattern. A non-string result throws
                    // InvalidCastException, which escapes the handler.
                    Object result = value.GetType().InvokeMember("SenderJobTitle",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("SenderJobTitle",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string SenderInitials
        {
            get 
            {
                try
                {
                    // Reads the initials as plain text. The wrapper does not derive them from
                    // SenderName or check them against it.
                    Object result = value.GetType().InvokeMember("SenderInitials",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("SenderInitials",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public bool InfoBlock
        {
            get 
            {
                try
                {
                    // Unboxes directly to bool, so only a boxed Boolean succeeds. A null result
                    // escapes as NullReferenceException.
                    return (bool)value.GetType().InvokeMember("InfoBlock",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // Forwards the boxed bool as the single argument, exactly as the other bool
                    // setters do.
                    this.value.GetType().InvokeMember("InfoBlock",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string RecipientCode
        {
            get 
            {
                try
                {
                    // Follows the same null-preserving string read as the other text properties.
                    Object result = value.GetType().InvokeMember("RecipientCode",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("RecipientCode",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public WdSalutationGender RecipientGender
        {
            get 
            {
                try
                {
                    // Shares WdSalutationGender with SenderGender. Both convert through int the
                    // same way, so a value read from one can be assigned directly to the other.
                    return (WdSalutationGender)(int)value.GetType().InvokeMember("RecipientGender",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // The enum is cast to int before boxing, matching what the getter unboxes. No
                    // range check is made on the number.
                    this.value.GetType().InvokeMember("RecipientGender",BindingFlags.SetProperty,null,this.value,new Object[] { (int)value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string ReturnAddressShortForm
        {
            get 
            {
                try
                {
                    // A separate member from ReturnAddress; writing one through this wrapper
                    // leaves the other unchanged.
                    Object result = value.GetType().InvokeMember("ReturnAddressShortForm",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("ReturnAddressShortForm",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string SenderCity
        {
            get 
            {
                try
                {
                    // Passes the city text through in both directions without any formatting.
                    Object result = value.GetType().InvokeMember("SenderCity",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("SenderCity",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string SenderCode
        {
            get 
            {
                try
                {
                    // Returns the code as text, casting any non-null result to string.
                    Object result = value.GetType().InvokeMember("SenderCode",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("SenderCode",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public WdSalutationGender SenderGender
        {
            get 
            {
                try
                {
                    // Follows the same int-to-enum conversion as RecipientGender. An unnamed
                    // integer comes back as a raw enum value rather than an error.
                    return (WdSalutationGender)(int)value.GetType().InvokeMember("SenderGender",BindingFlags.GetProperty,null,value,null);
                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    this.value.GetType().InvokeMember("SenderGender",BindingFlags.SetProperty,null,this.value,new Object[] { (int)value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        public string SenderReference
        {
            get 
            {
                try
                {
                    // Follows the string getter pattern shared by every text property in this
                    // class.
                    Object result = value.GetType().InvokeMember("SenderReference",BindingFlags.GetProperty,null,value,null);
                    if(result != null)
                    {
                        return (string)result;
                    }
                    else
                    {
                        return null;
                    }

                 }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }                            
            set 
            {
                try
                {
                    // Like every other setter, this sends one argument to the same-named member. A
                    // failure inside the wrapped member surfaces as its inner exception, not as
                    // TargetInvocationException.
                    this.value.GetType().InvokeMember("SenderReference",BindingFlags.SetProperty,null,this.value,new Object[] { value });
                }
                catch(TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
