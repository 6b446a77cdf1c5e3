/*
 * Wraps a broadcast-session object that is held only as object and reaches all of its members
 * late-bound. Each wrapped method or property builds an argument array, calls InvokeMember on the
 * object's runtime type with the member name as a string, and converts the boxed result to the
 * declared C# type. Action methods pass their arguments straight through and return nothing.
 * Getters unbox value types, pass strings and the raw Parent through, or wrap an Application
 * result in a new wrapper. Every reflective call unwraps TargetInvocationException, so the caller
 * sees the exception the target threw.
 */
using Office = Microsoft.Office.Core;
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    /// <summary>
    /// Keeps no state besides the wrapped object, so two wrappers around the same object see the
    /// same session. Nothing is cached, and each wrapped property read makes a fresh call.
    /// </summary>
    public class Broadcast
    {
        /// <summary>
        /// The object every member calls into; it is internal, so code elsewhere in the assembly
        /// can reach it directly.
        /// </summary>
        internal object value;

        /// <summary>
        /// Stores the object without checking it; with null, each later reflective member throws
        /// NullReferenceException at value.GetType() rather than here.
        /// </summary>
        public Broadcast(object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// Hands back the same wrapped object; the Obsolete attribute makes each use of this
        /// property raise a compiler warning.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }
        
        /// <summary>
        /// The Start method begins the broadcast session.
        /// </summary>
        /// <param name="serverUrl">The server URL.</param>
        public void Start([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string serverUrl)
        {
            // InvokeMember binds arguments by position, so the array order must match the target
            // method's parameter order; a null serverUrl is passed on as a null element.
            object[] args = { serverUrl };
            try
            {
                // Late-bound call: the member is looked up by the string name on value's runtime
                // type each time this runs, so a misspelt name or missing member fails only at run
                // time, not at compile time.
                this.value.GetType().InvokeMember(
                    "Start",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    this.value,
                    args);
                return;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                // Reflection wraps any exception thrown by the target in
                // TargetInvocationException; rethrowing InnerException lets callers catch the
                // target's own exception type. Failures of the lookup itself, such as a missing
                // member, are not caught here and pass through unchanged.
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// The End method ends the broadcast session.
        /// </summary>
        public void End()
        {
            // An empty array calls the target member with no arguments; End, Pause and Resume
            // differ only in the member name sent.
            object[] args = { };
            try
            {
                this.value.GetType().InvokeMember(
                    "End",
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
        /// The Pause method pauses the broadcast session.
        /// </summary>
        public void Pause()
        {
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
        /// The Resume method resumes the broadcast session.
        /// </summary>
        public void Resume()
        {
            object[] args = { };
            try
            {
                this.value.GetType().InvokeMember(
                    "Resume",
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
        /// The AddMeetingNotes method adds meeting notes to the broadcast session.
        /// </summary>
        /// <param name="notesUrl">The URL of the SharePoint site where meeting notes are saved.</param>
        /// <param name="notesWacUrl">The URL of the Office Web Apps site where meeting notes are publicly viewable.</param>
        public void AddMeetingNotes([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string notesUrl, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string notesWacUrl)
        {
            // notesUrl goes first and notesWacUrl second, by position only; swapping the two
            // strings would not be caught by anything here.
            object[] args = { notesUrl, notesWacUrl };
            try
            {
                this.value.GetType().InvokeMember(
                    "AddMeetingNotes",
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
                    // A null argument list reads the property with no index arguments.
                    var retVal = value.GetType().InvokeMember(
                        "Application",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // A null result stays null; otherwise a new Application wrapper is created on
                    // each read, so two reads return different wrapper instances even around the
                    // same object, and comparing the wrappers by reference tells nothing.
                    return retVal != null ? new Application(retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Parent property returns the parent object of the specified Broadcast object. 
        /// (read-only Object)
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Parent comes back as the raw object with no wrapper, so callers must wrap it
                    // or reflect on it themselves.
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
        /// The AttendeeUrl property returns the web URL of the attendee site. 
        /// (read-only string)
        /// </summary>
        public string AttendeeUrl
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "AttendeeUrl",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // A null result passes through as null; any result that is not a string throws
                    // InvalidCastException at the cast.
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The IsBroadcasting property returns TRUE if the slide show is being broadcast.
        /// (read-only bool)
        /// </summary>
        public bool IsBroadcasting
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "IsBroadcasting",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Unboxing needs the result to be a boxed bool: null throws
                    // NullReferenceException and any other boxed type throws InvalidCastException.
                    return (bool)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The State property returns the state of the broadcast.
        /// (read-only MsoBroadcastState)
        /// </summary>
        public Microsoft.Office.Core.MsoBroadcastState State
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
                    // The result is unboxed straight to MsoBroadcastState, and the cast does no
                    // range check, so a number with no named member still comes back as that enum
                    // type.
                    return (Microsoft.Office.Core.MsoBroadcastState)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The Capabilities property returns the capabilities of the broadcast.
        /// (read-only int)
        /// </summary>
        public int Capabilities
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "Capabilities",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Returned as a plain int with no enum around it, so callers interpret the
                    // number themselves.
                    return (int)retVal;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The SessionID property returns the unique session ID of a broadcast.
        /// (read-only string)
        /// </summary>
        public string SessionID
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "SessionID",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    // Same null pass-through as AttendeeUrl.
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The PresenterServiceUrl property returns the web URL of the presenter site.
        /// (read-only string)
        /// </summary>
        public string PresenterServiceUrl
        {
            get
            {
                try
                {
                    var retVal = value.GetType().InvokeMember(
                        "PresenterServiceUrl",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        value,
                        null);
                    return retVal != null ? ((string)retVal) : null;
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
