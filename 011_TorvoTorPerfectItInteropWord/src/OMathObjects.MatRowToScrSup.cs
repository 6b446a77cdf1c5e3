/*
 * Wraps several kinds of late-bound math-structure objects in thin typed classes. Each class keeps
 * the underlying object in one internal field, set once by its constructor. Every property and
 * method except VSTOObject looks up a member of the same name on that object through
 * Type.InvokeMember, then unboxes numbers and flags, wraps object results in OMath, OMathArgs,
 * OMathFunction or Application, or hands Parent back untyped. When the forwarded member itself
 * throws, reflection raises a TargetInvocationException, and each member rethrows its inner
 * exception instead. Nothing is cached, so each read reaches the wrapped object again, and the
 * only order the code needs is constructing the wrapper before using it.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
   using System;
   using System.Reflection;
   
   /// <summary>
   /// Forwards to a matrix-row object: it can delete it, read its row index and argument
   /// collection, and expose the shared Application, Creator and Parent members. The wrapper adds
   /// no state of its own.
   /// </summary>
   public class OMathMatRow
   {
      /// <summary>
      /// The wrapped object that every member forwards to. It is internal, so other code in this
      /// assembly can reach it directly without the obsolete VSTOObject property.
      /// </summary>
      internal object value;

      /// <summary>
      /// Stores the argument without checking it. If it is null, each later member fails at
      /// value.GetType() with a NullReferenceException, which the catch blocks do not handle, so it
      /// reaches the caller unchanged.
      /// </summary>
      public OMathMatRow(object value)
      {
         this.value = value;
      }
      
      /// <summary>
      /// Any caller that uses this property gets a compiler warning. It returns the same reference
      /// the wrapper forwards to, so actions taken on the result affect the object this wrapper
      /// still uses.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
         get => value;
      }
   
      /// <summary>
      /// Invokes the target's Delete with no arguments and ignores any return value. Afterwards the
      /// wrapper still holds its reference, because nothing here clears or marks it.
      /// </summary>
      public void Delete()
      {
         // Only TargetInvocationException is caught. Other exceptions, such as a failed lookup of
         // the member name, pass out as they are.
         try
         {
            // A null binder selects the default binder, and a null argument array means the member
            // is called with no arguments.
            value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
         }
         catch(TargetInvocationException e)
         {
            // Rethrows the exception raised inside the invoked member, so callers catch the real
            // error type instead of the reflection wrapper.
            throw e.InnerException;
         }
      }
      /// <summary>
      /// Each read builds a fresh Application wrapper, so two reads return different wrapper
      /// instances even when they wrap the same object.
      /// </summary>
      public Application Application
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               // A null result maps to a null wrapper rather than an Application that wraps null.
               if(res != null)
                  return new Application(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// The cast is an unboxing conversion, so the boxed result must be exactly an int. A boxed
      /// short or long would throw InvalidCastException instead of being converted.
      /// </summary>
      public int Creator
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Returned as the raw object, not wrapped in any class from this file, so callers must test
      /// its type or wrap it themselves.
      /// </summary>
      public object Parent
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               // Both branches yield the same thing as res, so a null parent reaches the caller as
               // null.
               if(res != null)
                  return res;
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps the argument collection in a new OMathArgs on each read, with null kept as null.
      /// </summary>
      public OMathArgs Args
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Args", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMathArgs(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Unboxed exactly as int, like Creator. The value is whatever the wrapped object reports and
      /// is not range-checked here.
      /// </summary>
      public int RowIndex
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("RowIndex", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
   }
   /// <summary>
   /// Forwards to a matrix-column object with the same members as OMathMatRow, plus a column index
   /// and a read-write horizontal alignment.
   /// </summary>
   public class OMathMatCol
   {
      /// <summary>
      /// Holds the wrapped column object. The getters read it as value, and the Align setter reads
      /// it as this.value.
      /// </summary>
      internal object value;

      /// <summary>
      /// Like the row constructor, it accepts null without complaint, and a null then surfaces as
      /// NullReferenceException on first use.
      /// </summary>
      public OMathMatCol(object value)
      {
         this.value = value;
      }
      
      /// <summary>
      /// Exposes the wrapped column object unchanged. Using it produces an obsolete warning at
      /// compile time.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
         get => value;
      }
   
      /// <summary>
      /// Forwards Delete with no arguments, and the wrapper keeps its now-stale reference
      /// afterwards.
      /// </summary>
      public void Delete()
      {
         try
         {
            value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, null);
         }
         catch(TargetInvocationException e)
         {
            // Reflection wraps errors from the invoked member, and this unwraps them, as elsewhere
            // in this file.
            throw e.InnerException;
         }
      }
      /// <summary>
      /// Builds a new Application wrapper on each read.
      /// </summary>
      public Application Application
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new Application(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// The boxed result must be exactly an int, or the unboxing cast throws InvalidCastException.
      /// </summary>
      public int Creator
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Returns the parent unwrapped and untyped.
      /// </summary>
      public object Parent
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return res;
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps the column's argument collection in a new OMathArgs per read.
      /// </summary>
      public OMathArgs Args
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Args", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMathArgs(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Reads the column index and unboxes it as exactly int.
      /// </summary>
      public int ColIndex
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("ColIndex", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Carries the enum across as a plain integer in both directions, so the wrapped object never
      /// sees the WdOMathHorizAlignType type itself.
      /// </summary>
      public WdOMathHorizAlignType Align
      {
         get
         {
            try
            {
               // Unboxes to int first, then casts to the enum. The enum cast does not validate, so
               // a returned 99 would yield an enum value with no named member.
               return (WdOMathHorizAlignType)(int)value.GetType().InvokeMember("Align", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Inside this setter the bare name value means the incoming enum, so the field must be
         // written as this.value. Swapping them would forward the wrong object.
         set
         {
            try
            {
               // Casting to int before boxing passes an int argument. For example, an enum member
               // whose underlying value is 2 reaches the target as the int 2.
               this.value.GetType().InvokeMember("Align", BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
   }
   /// <summary>
   /// Forwards to an n-ary operator object: three OMath sub-expressions (Sub, Sup, E), an operator
   /// character stored as a short, and four read-write flags. Every setter writes straight through
   /// to the wrapped object.
   /// </summary>
   public class OMathNary
   {
      /// <summary>
      /// The wrapped operator object. No copy of any property is kept here.
      /// </summary>
      internal object value;

      /// <summary>
      /// Stores the object without validation.
      /// </summary>
      public OMathNary(object value)
      {
         this.value = value;
      }
      
      /// <summary>
      /// Hands back the wrapped object itself and triggers an obsolete warning wherever it is used.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
         get => value;
      }
   
      /// <summary>
      /// A new Application wrapper is built per read, with null preserved as null.
      /// </summary>
      public Application Application
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new Application(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Unboxed exactly as int.
      /// </summary>
      public int Creator
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Returned untyped, as the raw object.
      /// </summary>
      public object Parent
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return res;
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Each of Sub, Sup and E wraps its result in a new OMath. Holding one of these wrappers does
      /// not track later changes unless the wrapped object itself reflects them.
      /// </summary>
      public OMath Sub
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Sub", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Same wrapping rule as Sub: a non-null result becomes a new OMath, and null stays null.
      /// </summary>
      public OMath Sup
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Sup", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps E in a new OMath per read.
      /// </summary>
      public OMath E
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// The unboxing cast requires a boxed short exactly. A boxed int or char from the target
      /// would throw InvalidCastException.
      /// </summary>
      public short Char
      {
         get
         {
            try
            {
               // The result is unboxed directly with no conversion step, unlike Align, which goes
               // through int.
               return (short)value.GetType().InvokeMember("Char", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // In this setter, value is the new short and this.value is the wrapped object.
         set
         {
            try
            {
               // Passes the short boxed as a short, so the target receives a 16-bit value, not an
               // int.
               this.value.GetType().InvokeMember("Char", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Flags are unboxed as exactly bool. Any other boxed type throws InvalidCastException.
      /// </summary>
      public bool Grow
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("Grow", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Writes the new flag straight through. Nothing here checks whether the target accepted
         // it.
         set
         {
            try
            {
               // The array holds the boxed bool setter argument, and this.value is the target
               // object.
               this.value.GetType().InvokeMember("Grow", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Read-write flag forwarded by name in the same way as Grow.
      /// </summary>
      public bool SubSupLim
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("SubSupLim", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Each set is a separate forwarded call, and setting several flags means several
         // independent calls.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("SubSupLim", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Read-write flag unboxed as bool on read.
      /// </summary>
      public bool HideSub
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("HideSub", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Writes the flag through the wrapped object, with errors unwrapped from
         // TargetInvocationException.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("HideSub", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Read-write flag, forwarded by name like the other flags.
      /// </summary>
      public bool HideSup
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("HideSup", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Inside the setter, value refers to the incoming bool.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("HideSup", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
   }
   /// <summary>
   /// Forwards to a phantom object: one OMath body E and six read-write bool flags, each passed
   /// straight through by name. Setting several flags makes separate calls, so if one fails, the
   /// ones set before it stay applied.
   /// </summary>
   public class OMathPhantom
   {
      /// <summary>
      /// The wrapped phantom object, read by every member.
      /// </summary>
      internal object value;

      /// <summary>
      /// Stores the object without any null check.
      /// </summary>
      public OMathPhantom(object value)
      {
         this.value = value;
      }
      
      /// <summary>
      /// Returns the wrapped object itself and raises an obsolete warning in callers.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
         get => value;
      }
   
      /// <summary>
      /// Wraps the Application result freshly on each read.
      /// </summary>
      public Application Application
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new Application(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// The result must be a boxed int exactly.
      /// </summary>
      public int Creator
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Gives back the parent as an untyped object.
      /// </summary>
      public object Parent
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return res;
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps the body in a new OMath, keeping null as null.
      /// </summary>
      public OMath E
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Forwards the flag read and unboxes it as exactly bool.
      /// </summary>
      public bool Show
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("Show", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // value is the incoming bool here, and this.value is the target.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("Show", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Read-write flag forwarded by name.
      /// </summary>
      public bool ZeroWid
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("ZeroWid", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Writes the flag straight through to the target.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("ZeroWid", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Read-write flag, unboxed as bool.
      /// </summary>
      public bool ZeroAsc
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("ZeroAsc", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Forwards the incoming bool as the only argument.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("ZeroAsc", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Read-write flag forwarded by name.
      /// </summary>
      public bool ZeroDesc
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("ZeroDesc", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Sets the flag on the target. Errors come back unwrapped.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("ZeroDesc", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Read-write flag unboxed as bool.
      /// </summary>
      public bool Transp
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("Transp", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Writes the flag through in a single forwarded call.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("Transp", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Read-write flag forwarded in the same way as the other phantom flags.
      /// </summary>
      public bool Smash
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("Smash", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // Setter writing the flag straight through, with value as the new bool.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("Smash", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
   }
   /// <summary>
   /// Forwards to a pre-script object that has Sub, Sup and E parts and one conversion method.
   /// </summary>
   public class OMathScrPre
   {
      /// <summary>
      /// The wrapped pre-script object.
      /// </summary>
      internal object value;

      /// <summary>
      /// Stores the object unchecked.
      /// </summary>
      public OMathScrPre(object value)
      {
         this.value = value;
      }
      
      /// <summary>
      /// Exposes the wrapped object with an obsolete warning.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
         get => value;
      }
   
      /// <summary>
      /// Calls the target's ToScrSubSup with no arguments and wraps the result as an OMathFunction,
      /// not as an OMathScrSubSup. This wrapper still refers to the original object afterwards.
      /// </summary>
      public OMathFunction ToScrSubSup()
      {
         try
         {
            object res = value.GetType().InvokeMember("ToScrSubSup", BindingFlags.InvokeMethod, null, value, null);
            // A null result from the conversion is returned as null.
            if(res != null)
               return new OMathFunction(res);
            else
               return null;
         }
         catch(TargetInvocationException e)
         {
            throw e.InnerException;
         }
      }
      /// <summary>
      /// Builds a new Application wrapper on each read.
      /// </summary>
      public Application Application
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new Application(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Unboxed exactly as int.
      /// </summary>
      public int Creator
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Returned raw and untyped.
      /// </summary>
      public object Parent
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return res;
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps Sub in a new OMath per read.
      /// </summary>
      public OMath Sub
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Sub", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps Sup in a new OMath per read.
      /// </summary>
      public OMath Sup
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Sup", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps the base E in a new OMath per read.
      /// </summary>
      public OMath E
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
   }
   /// <summary>
   /// Forwards to a radical object: an OMath degree, an OMath body E, and a read-write flag named
   /// HideDeg.
   /// </summary>
   public class OMathRad
   {
      /// <summary>
      /// The wrapped radical object.
      /// </summary>
      internal object value;

      /// <summary>
      /// Stores the object without validation.
      /// </summary>
      public OMathRad(object value)
      {
         this.value = value;
      }
      
      /// <summary>
      /// Returns the wrapped object itself, with an obsolete warning.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
         get => value;
      }
   
      /// <summary>
      /// Creates a fresh Application wrapper for each read.
      /// </summary>
      public Application Application
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new Application(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// The boxed result must be exactly an int.
      /// </summary>
      public int Creator
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Parent is returned without wrapping.
      /// </summary>
      public object Parent
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return res;
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps Deg in a new OMath. Reading it does not depend on the HideDeg flag here.
      /// </summary>
      public OMath Deg
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Deg", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps the body E in a new OMath.
      /// </summary>
      public OMath E
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Unboxed as exactly bool on read.
      /// </summary>
      public bool HideDeg
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("HideDeg", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // In this setter, value is the new flag and this.value is the wrapped radical.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("HideDeg", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
   }
   /// <summary>
   /// Forwards to a subscript object with read-only access to its base E and subscript Sub. No
   /// members change its state.
   /// </summary>
   public class OMathScrSub
   {
      /// <summary>
      /// The wrapped subscript object.
      /// </summary>
      internal object value;

      /// <summary>
      /// Stores the object without a null check.
      /// </summary>
      public OMathScrSub(object value)
      {
         this.value = value;
      }
      
      /// <summary>
      /// Exposes the wrapped object, triggering an obsolete warning.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
         get => value;
      }
   
      /// <summary>
      /// Builds a new Application wrapper per read.
      /// </summary>
      public Application Application
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new Application(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Unboxed as exactly int.
      /// </summary>
      public int Creator
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Returns the parent as an untyped object.
      /// </summary>
      public object Parent
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return res;
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps E in a new OMath.
      /// </summary>
      public OMath E
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps Sub in a new OMath, keeping null as null.
      /// </summary>
      public OMath Sub
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Sub", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
   }
   /// <summary>
   /// Forwards to a combined sub/superscript object. Three no-argument methods each return their
   /// result as an OMathFunction, and there are readable E, Sub and Sup parts and one read-write
   /// flag.
   /// </summary>
   public class OMathScrSubSup
   {
      /// <summary>
      /// The wrapped sub/superscript object.
      /// </summary>
      internal object value;

      /// <summary>
      /// Stores the object without validation.
      /// </summary>
      public OMathScrSubSup(object value)
      {
         this.value = value;
      }
      
      /// <summary>
      /// Returns the wrapped object itself, with an obsolete warning.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
         get => value;
      }
   
      /// <summary>
      /// Forwards RemoveSub and wraps its result as a new OMathFunction. This wrapper keeps
      /// pointing at the original object, so read the result rather than this instance for the new
      /// structure.
      /// </summary>
      public OMathFunction RemoveSub()
      {
         try
         {
            object res = value.GetType().InvokeMember("RemoveSub", BindingFlags.InvokeMethod, null, value, null);
            if(res != null)
               return new OMathFunction(res);
            else
               return null;
         }
         catch(TargetInvocationException e)
         {
            throw e.InnerException;
         }
      }
      /// <summary>
      /// Forwards RemoveSup in the same way, returning an OMathFunction, or null if the target
      /// returned null.
      /// </summary>
      public OMathFunction RemoveSup()
      {
         try
         {
            object res = value.GetType().InvokeMember("RemoveSup", BindingFlags.InvokeMethod, null, value, null);
            if(res != null)
               return new OMathFunction(res);
            else
               return null;
         }
         catch(TargetInvocationException e)
         {
            throw e.InnerException;
         }
      }
      /// <summary>
      /// Forwards ToScrPre and wraps the result as an OMathFunction, not as an OMathScrPre.
      /// </summary>
      public OMathFunction ToScrPre()
      {
         try
         {
            object res = value.GetType().InvokeMember("ToScrPre", BindingFlags.InvokeMethod, null, value, null);
            if(res != null)
               return new OMathFunction(res);
            else
               return null;
         }
         catch(TargetInvocationException e)
         {
            throw e.InnerException;
         }
      }
      /// <summary>
      /// Builds a fresh Application wrapper per read.
      /// </summary>
      public Application Application
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new Application(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// The result must be a boxed int exactly.
      /// </summary>
      public int Creator
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Returns the parent untyped.
      /// </summary>
      public object Parent
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return res;
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps E in a new OMath.
      /// </summary>
      public OMath E
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps Sub in a new OMath.
      /// </summary>
      public OMath Sub
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Sub", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps Sup in a new OMath.
      /// </summary>
      public OMath Sup
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Sup", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Unboxed as exactly bool.
      /// </summary>
      public bool AlignScripts
      {
         get
         {
            try
            {
               return (bool)value.GetType().InvokeMember("AlignScripts", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
         // value is the new bool here, and this.value is the wrapped object.
         set
         {
            try
            {
               this.value.GetType().InvokeMember("AlignScripts", BindingFlags.SetProperty, null, this.value, new object[]{value});
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
   }
   /// <summary>
   /// Forwards to a superscript object with read-only access to its base E and superscript Sup.
   /// </summary>
   public class OMathScrSup
   {
      /// <summary>
      /// The wrapped superscript object.
      /// </summary>
      internal object value;

      /// <summary>
      /// Stores the object without a null check.
      /// </summary>
      public OMathScrSup(object value)
      {
         this.value = value;
      }
      
      /// <summary>
      /// Exposes the wrapped object, with an obsolete warning.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
         get => value;
      }
   
      /// <summary>
      /// Builds a new Application wrapper per read.
      /// </summary>
      public Application Application
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new Application(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Unboxed as exactly int.
      /// </summary>
      public int Creator
      {
         get
         {
            try
            {
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Returns the parent as an untyped object.
      /// </summary>
      public object Parent
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return res;
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps E in a new OMath, keeping null as null.
      /// </summary>
      public OMath E
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("E", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
      /// <summary>
      /// Wraps Sup in a new OMath on each read.
      /// </summary>
      public OMath Sup
      {
         get
         {
            try
            {
               object res = value.GetType().InvokeMember("Sup", BindingFlags.GetProperty, null, value, null);
               if(res != null)
                  return new OMath(res);
               else
                  return null;
            }
            catch(TargetInvocationException e)
            {
               throw e.InnerException;
            }
         }
      }
   }
}
