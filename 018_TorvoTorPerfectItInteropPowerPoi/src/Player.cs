/*
 * Wraps a media player object and drives it late-bound. Each playback method invokes the target's
 * method of the same name with an empty argument array, and the other properties read or write
 * through InvokeMember with GetProperty or SetProperty. Results are converted to C# types on the
 * way out: Application is wrapped anew, Parent is returned raw, CurrentPosition is unboxed as int,
 * and State goes through int to PpPlayerState. Any TargetInvocationException is unwrapped so
 * callers see the target's own exception. No state is kept besides the wrapped object, so every
 * read calls through again.
 */
using Office = Microsoft.Office.Core;
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class Player
    {
        internal object value;

        public Player(object value)
        {
            // Stored unchecked; passing null defers the failure to the first reflective call.
            this.value = value;
        }
        
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        /// <summary>
        /// The Play method starts playing the specified media file.
        /// </summary>
        public void Play()
        {
            object[] args = { };
            try
            {
                // Lookup is by the string "Play" at run time, so renaming the C# method does not
                // change which target member is called.
                this.value.GetType().InvokeMember(
                    "Play",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                // Only TargetInvocationException is unwrapped; lookup failures such as a missing
                // member propagate exactly as reflection raised them.
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Pause method pauses the specified media element without resetting it.
        /// </summary>
        public void Pause()
        {
            // Same empty-argument pattern as Play; Pause and Stop differ only in the member name
            // sent.
            object[] args = { };
            try
            {
                this.value.GetType().InvokeMember(
                    "Pause",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Stop method resets the specified media element.
        /// </summary>
        public void Stop()
        {
            object[] args = { };
            try
            {
                this.value.GetType().InvokeMember(
                    "Stop",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The method moves the player to the next bookmark, if there is one.
        /// </summary>
        public void GoToNextBookmark()
        {
            object[] args = { };
            try
            {
                // Whether a next bookmark exists is decided by the target alone. This wrapper adds
                // no check and returns nothing that tells the caller whether the player moved.
                this.value.GetType().InvokeMember(
                    "GoToNextBookmark",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The method moves the player to the previous bookmark, if there is one.
        /// </summary>
        public void GoToPreviousBookmark()
        {
            object[] args = { };
            try
            {
                // Mirrors GoToNextBookmark in the opposite direction; what happens at the first
                // bookmark is left to the target.
                this.value.GetType().InvokeMember(
                    "GoToPreviousBookmark",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The Application property returns the Application object.
        /// (read-only Application)
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Application",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Wraps a non-null result in a new Application on each read; null stays null.
                    return retVal != null ? new Application(retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Parent property returns the parent object of the specified Player object.
        /// (read-only Object)
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Returned as the raw object, not wrapped.
                    return value.GetType().InvokeMember(
                        "Parent",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The CurrentPosition property specifies how many seconds into the timeline the current position is.
        /// (read-write int)
        /// </summary>
        public int CurrentPosition
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "CurrentPosition",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxing requires a boxed int; a null result throws NullReferenceException
                    // and another boxed type throws InvalidCastException.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
            // Inside this setter the bare name value is the assigned int, which hides the field,
            // so the field must be reached as this.value. The getter above uses bare value for the
            // field because it has no implicit parameter.
            set
            {
                try
                {
                    // The int is boxed into a one-element array, which SetProperty passes as the
                    // new property value.
                    this.value.GetType().InvokeMember(
                        "CurrentPosition",
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        this.value,
                        new object[] { value });
                    return;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The State property returns the playback state of the player.
        /// (read-only PpPlayerState)
        /// </summary>
        public PpPlayerState State
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "State",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxed as int first and then cast to PpPlayerState; the enum cast does no
                    // range check, so a number with no named member passes through unchanged.
                    return (PpPlayerState)(int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
