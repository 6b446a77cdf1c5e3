/*
 * Wraps a late-bound protected view window and forwards methods, property reads and property
 * writes to it by name through InvokeMember. Exceptions thrown inside the target come out as
 * themselves, not as TargetInvocationException. Document results, from Edit and from the Document
 * property, are wrapped in new Document objects, and a null result gives null. Setters box the new
 * value into a one-element argument array, and enum values are converted to int first so the
 * target receives a plain integer.
 */
using System.Runtime.InteropServices;
using System.Reflection;


namespace TorvoTor.PerfectIt.Interop.Word {

    public class  ProtectedViewWindow {
        internal  object  value;

        public ProtectedViewWindow(object value) { this.value = value; }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
        /// <summary>
        /// Passes a null argument array, so the target method is called with no arguments.
        /// </summary>
        public void Activate()
		{
			object[] args = null;
            try { value.GetType().InvokeMember("Activate", System.Reflection.BindingFlags.InvokeMethod, null, value, args); } catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

        /// <summary>
        /// The three arguments are forwarded in order as one positional array; on a non-null result
        /// a new Document wraps whatever the target returns.
        /// </summary>
        public Document Edit([In, Optional, MarshalAs(UnmanagedType.Struct)] object  PasswordTemplate, [In, Optional, MarshalAs(UnmanagedType.Struct)] object  WritePasswordDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] object  WritePasswordTemplate)
		{
			// Order matters here: the target binds these by position, not by name, so reordering
			// this array changes which value lands in which parameter.
			object[] args = new object[] { PasswordTemplate, WritePasswordDocument, WritePasswordTemplate };
            try {
							object result = value.GetType().InvokeMember("Edit", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
							if (result != null) return new Document(result);
							return null;
						} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

        /// <summary>
        /// Invokes the target's Close; the value field is left unchanged, so this wrapper keeps
        /// forwarding any later call to that same object.
        /// </summary>
        public void Close()
		{
			object[] args = null;
            try { value.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, value, args); } catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

        /// <summary>
        /// A no-argument call like Activate and Close, with the same exception unwrapping.
        /// </summary>
        public void ToggleRibbon()
		{
			object[] args = null;
            try { value.GetType().InvokeMember("ToggleRibbon", System.Reflection.BindingFlags.InvokeMethod, null, value, args); } catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

        public Application Application {
            get {
                try {
					object result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new Application(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public int Creator {
            get {
                try { return (int) value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public object Parent {
            get {
                try {
					object result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return result;
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Getter casts a non-null result to string and returns null otherwise.
        /// </summary>
        public string Caption {
            get {
                try {
					object result = value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return (string) result;
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            // Inside a setter the name value means the incoming property value, which hides the
            // field, so the field is reached as this.value and the new value is sent as the single
            // argument.
            set {
				try { this.value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (TargetInvocationException e) {
					throw e.InnerException;
				}
				
			}
        }

        /// <summary>
        /// Each read wraps the target's result in a new Document, so it is a different wrapper
        /// instance from the one Edit returns.
        /// </summary>
        public Document Document {
            get {
                try {
					object result = value.GetType().InvokeMember("Document", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return new Document(result);
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// The getter unboxes the result straight to int, so a double or null result throws; the
        /// setter boxes the int into a one-element array.
        /// </summary>
        public int Left {
            get {
                try { return (int) value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            set {
				try { this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (TargetInvocationException e) {
					throw e.InnerException;
				}
				
			}
        }

        /// <summary>
        /// Same int get and set pattern as Left, applied to the target's Top member.
        /// </summary>
        public int Top {
            get {
                try { return (int) value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            set {
				try { this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (TargetInvocationException e) {
					throw e.InnerException;
				}
				
			}
        }

        /// <summary>
        /// Same pattern as Left; a value set here is not checked locally, so any range rule is left
        /// to the target.
        /// </summary>
        public int Width {
            get {
                try { return (int) value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            set {
				try { this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (TargetInvocationException e) {
					throw e.InnerException;
				}
				
			}
        }

        /// <summary>
        /// Same int get and set pattern as Width, applied to the target's Height member.
        /// </summary>
        public int Height {
            get {
                try { return (int) value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            set {
				try { this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (TargetInvocationException e) {
					throw e.InnerException;
				}
				
			}
        }

        /// <summary>
        /// Read: the result is unboxed to int and then converted to WdWindowState. Write: the enum
        /// is cast to int so the target gets an integer, not the managed enum type.
        /// </summary>
        public WdWindowState WindowState {
            get {
                try { return (WdWindowState) (int) value.GetType().InvokeMember("WindowState", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            set {
				try { this.value.GetType().InvokeMember("WindowState", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { (int) value }); } catch (TargetInvocationException e) {
					throw e.InnerException;
				}
				
			}
        }

        /// <summary>
        /// Read-only here: there is no setter, so Activate is the way to make the window active.
        /// </summary>
        public bool Active {
            get {
                try { return (bool) value.GetType().InvokeMember("Active", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        public int Index {
            get {
                try { return (int) value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Unlike Active, this can be set; the bool is boxed into a one-element argument array.
        /// </summary>
        public bool Visible {
            get {
                try { return (bool) value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, value, null);
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            set {
				try { this.value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value }); } catch (TargetInvocationException e) {
					throw e.InnerException;
				}
				
			}
        }

        /// <summary>
        /// Cast-or-null like Caption, but read-only.
        /// </summary>
        public string SourceName {
            get {
                try {
					object result = value.GetType().InvokeMember("SourceName", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return (string) result;
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

        /// <summary>
        /// Read-only string, fetched from the target on each access.
        /// </summary>
        public string SourcePath {
            get {
                try {
					object result = value.GetType().InvokeMember("SourcePath", System.Reflection.BindingFlags.GetProperty, null, value, null);
					if (result != null) return (string) result;
					return null;
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
                
			}
            
        }

    }
}
