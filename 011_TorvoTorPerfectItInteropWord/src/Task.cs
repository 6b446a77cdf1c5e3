/*
 * Wraps one late-bound object and forwards operations to it by name through Type.InvokeMember.
 * Activate, Close, Move, Resize and SendWindowMessage are sent as method calls. Name, Left, Top,
 * Width, Height, WindowState and Visible are sent as property reads and writes. Method arguments
 * are boxed into an object array in the order of the C# parameters, and that array order is the
 * order the wrapped method receives them. Getters unbox ints and bools directly, convert
 * WindowState through int, and wrap Application in a new instance on each read. Every member swaps
 * a TargetInvocationException for its inner exception, so the wrapped object's own error reaches
 * the caller.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// The class name matches System.Threading.Tasks.Task, so code that imports both namespaces has
    /// to qualify whichever one it means.
    /// </summary>
    public class Task
    {
        /// <summary>
        /// Internal, so other wrappers in the assembly can read the wrapped object directly.
        /// </summary>
        internal object value;

        public Task(object value)
        {
            // The reference is stored without a null check. With null, every member later fails in
            // value.GetType() with NullReferenceException, which is not caught.
            this.value = value;
        }

        /// <summary>
        /// Unstable API - this may be removed when the API layer is sufficiently complete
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
        /// Wait is always placed in the argument array, even when it is null, so the wrapped method
        /// always receives exactly one argument.
        /// </summary>
        public  void Activate([MarshalAs(UnmanagedType.Struct), In, Optional] object Wait)
        {
            object[] args = { Wait };
            
            try
            {          
                value.GetType().InvokeMember("Activate", BindingFlags.InvokeMethod, null, value, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }
        public  void Close()
        {
            
            try
            {          
                // The null argument array means the member is invoked with no arguments, and any
                // result is discarded.
                value.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }
        public  void Move([MarshalAs(UnmanagedType.Struct), In] int Left, [MarshalAs(UnmanagedType.Struct), In] int Top)
        {
            // Left goes first and Top second; swapping them in the array would swap the values the
            // wrapped method receives.
            object[] args = { Left, Top };
            
            try
            {          
                value.GetType().InvokeMember("Move", BindingFlags.InvokeMethod, null, value, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }
        public  void Resize([MarshalAs(UnmanagedType.Struct), In] int Width, [MarshalAs(UnmanagedType.Struct), In] int Height)
        {
            // Width is first and Height second, matching the parameter order of the wrapped method
            // call.
            object[] args = { Width, Height };
            
            try
            {          
                value.GetType().InvokeMember("Resize", BindingFlags.InvokeMethod, null, value, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }
        public  void SendWindowMessage([MarshalAs(UnmanagedType.Struct), In] int Message, [MarshalAs(UnmanagedType.Struct), In] int wParam, [MarshalAs(UnmanagedType.Struct), In] int lParam)
        {
            // The three ints are boxed in the order Message, wParam, lParam. Because each
            // parameter is an int, only 32-bit values can be passed through this method.
            object[] args = { Message, wParam, lParam };
            
            try
            {          
                value.GetType().InvokeMember("SendWindowMessage", BindingFlags.InvokeMethod, null, value, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
    
        }

        public  Application Application
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                
                        // A new Application wrapper is built per read, and a null result stays
                        // null.
                        return retval != null ? new Application(retval) : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  int Creator
        {
            get
            {
                
                try
                {          
                        return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
                
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  object Parent
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                
                        // Returned raw, with no wrapper.
                        return retval != null ? retval : 
                            null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  string Name
        {
            get
            {
                
                try
                {          
                        object retval = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
                
                        // The cast to string throws InvalidCastException for a non-string result,
                        // while null is returned as null.
                        return retval != null ? (string)retval : null; 
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  int Left
        {
            get
            {
                
                try
                {          
                        // Unboxing needs a boxed int exactly. Top, Width and Height below follow
                        // the same rule, and a null result throws NullReferenceException outside
                        // the catch.
                        return (int)value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, value, null);
                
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
                    // In a setter, value is the new int, so the wrapped object must be named
                    // this.value; without this., the lookup would run on the int.
                    this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  int Top
        {
            get
            {
                
                try
                {          
                        return (int)value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, value, null);
                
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
                    // Each property write is its own late-bound call. Move, by contrast, passes
                    // Left and Top together in a single call.
                    this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  int Width
        {
            get
            {
                
                try
                {          
                        return (int)value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null);
                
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
                    // Likewise, Resize sends Width and Height in one call, while this setter sends
                    // Width alone.
                    this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  int Height
        {
            get
            {
                
                try
                {          
                        return (int)value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null);
                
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
                    this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  WdWindowState WindowState
        {
            get
            {
                
                try
                {          
                        // The result is unboxed to int, then cast to WdWindowState. Enum casts do
                        // not check range, so a number with no named member comes through
                        // unchanged.
                        return (WdWindowState)(int)value.GetType().InvokeMember("WindowState", BindingFlags.GetProperty, null, value, null);
                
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
                    // The enum is cast to int before boxing, so the wrapped object receives a
                    // plain integer; an underlying value of 1, for example, is sent as the int 1.
                    this.value.GetType().InvokeMember("WindowState", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

        public  bool Visible
        {
            get
            {
                
                try
                {          
                        // Unboxing needs a boxed bool exactly; a null result throws
                        // NullReferenceException outside the catch.
                        return (bool)value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, value, null);
                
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
                    // The bool is boxed into a one-element array and set on this.value, since
                    // value here is the incoming bool.
                    this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new object[] { value });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
    
            }
        }

    }
}
